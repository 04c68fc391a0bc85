// Stand-in for the cloud POS server, which can't be had here. It keeps a sheet-number counter per
// enterprise, branch and POS number, serves each enterprise's catalogue from items.csv, and keeps
// the sales that it takes in memory, printing one line for each. Start it with --urls http://127.0.0.1:5080
using System.Globalization;
using System.Text.Json.Nodes;

var items = File.ReadLines(Path.Combine(AppContext.BaseDirectory, "items.csv")).Skip(1)
    .Select(line => line.Split(','))
    .Select(f => new
    {
        softid = f[0], item_id = f[1], item_subno = f[2], item_barcode = f[3], item_name = f[4],
        sale_prc = decimal.Parse(f[5], CultureInfo.InvariantCulture), unit_no = f[6], maxunit_no = f[7],
        unit_factor = decimal.Parse(f[8], CultureInfo.InvariantCulture)
    })
    .ToList();
var counters = new Dictionary<string, long>();
var sales = new Dictionary<string, JsonObject>();
var gate = new object();
var builder = WebApplication.CreateBuilder(args);
builder.Logging.SetMinimumLevel(LogLevel.Warning);
var app = builder.Build();

app.MapPost("/sheetno", (JsonObject r) =>
{
    lock (gate)
    {
        string key = $"{r["softid"]}|{r["branch_no"]}|{r["jh_no"]}";
        counters[key] = counters.GetValueOrDefault(key) + 1;
        return new { sheet_no = $"{r["branch_no"]}{r["jh_no"]}{counters[key]:D8}" };
    }
});

app.MapPost("/itemcount", (JsonObject r) => new { count = items.Count(i => i.softid == (string?)r["softid"]) });

app.MapPost("/items", (JsonObject r) =>
{
    int size = (int)r["pageSize"]!, index = (int)r["pageIndex"]!;
    return items.Where(i => i.softid == (string?)r["sortid"]).Skip(index * size).Take(size);
});

app.MapPost("/sale", (JsonObject r) =>
{
    JsonObject master = r["master"]!.AsObject();
    string sheetNo = (string?)master["sheet_no"] ?? "";
    JsonArray details = r["details"]?.AsArray() ?? new JsonArray();
    int lines = details.Count;
    bool apart = details.Concat(r["pays"]?.AsArray() ?? new JsonArray())
        .Any(part => (string?)part!["sheet_no"] != sheetNo || (string?)part["oper_date"] != (string?)master["oper_date"]);
    string key = $"{master["softid"]}|{sheetNo}";
    lock (gate)
    {
        string? refusal = sheetNo == "" ? "单号为空" : sales.ContainsKey(key) ? "单号已上传：" + sheetNo : lines == 0 ? "没有销售明细"
            : apart ? "明细或付款与主单的单号、时间不符" : null;
        if (refusal != null)
        {
            return Results.Text(refusal, "text/plain; charset=utf-8", statusCode: 400);
        }
        sales[key] = r;
        Console.WriteLine($"{sheetNo} {lines} {master["real_amt"]} {master["oper_date"]}");
        return Results.Ok(new { sheet_no = sheetNo });
    }
});

app.Run();
