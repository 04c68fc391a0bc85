/*
 * One catalogue item as the "items" call returns it. Json.NET fills it by property name, so these
 * names must match the JSON keys.
 */
namespace MILELOR.Cloud.POS.Model
{
    public class bi_item
    {
        public string item_barcode { get; set; }

        public string item_id { get; set; }

        public string item_name { get; set; }

        public string item_subno { get; set; }

        public decimal sale_prc { get; set; }

        public string unit_no { get; set; }

        public string maxunit_no { get; set; }

        public decimal unit_factor { get; set; }
    }
}
