/*
 * One payment of a sale, sent in the pays list. BatchTests expect one payment whose pay_amt is the
 * sale total.
 */
namespace MILELOR.Cloud.POS.Model
{
    public class pos_pay
    {
        public decimal pay_amt { get; set; }

        public string pay_type { get; set; }

        public string pay_way { get; set; }

        public string sheet_no { get; set; }

        public int sheet_sort { get; set; }

        public string softid { get; set; }

        public string oper_date { get; set; }
    }
}
