/*
 * One sale line, sent in the details list with property names as the JSON keys. BatchTests expect
 * each line's real_amt to be its item's catalogue price and the lines' sum to be the master's
 * totals. org_amt alone may be null, which is sent as JSON null.
 */
namespace MILELOR.Cloud.POS.Model
{
    public class pos_detail
    {
        public decimal sub_qty { get; set; }

        public string input_bar { get; set; }

        public string item_id { get; set; }

        public string item_name { get; set; }

        public string item_subno { get; set; }

        public decimal ml_amt { get; set; }

        public decimal org_prc { get; set; }

        public decimal? org_amt { get; set; }

        public decimal real_amt { get; set; }

        public decimal real_prc { get; set; }

        public string sell_way { get; set; }

        public string sheet_no { get; set; }

        public int sheet_sort { get; set; }

        public string softid { get; set; }

        public string unit_no { get; set; }

        public decimal unit_pack { get; set; }

        public string unit_type { get; set; }

        public decimal vip_integral { get; set; }

        public string oper_date { get; set; }
    }
}
