/*
 * Header of a sale, sent as "master" by UpdataSale. softid and sheet_no identify the sale, so an
 * upload that repeats them is refused. BatchTests expect org_amt, real_amt and pay_amt each to
 * equal the sum of the lines' real_amt.
 */
namespace MILELOR.Cloud.POS.Model
{
    public class pos_master
    {
        public string appr_flag { get; set; }

        public string branch_no { get; set; }

        public string deal_no { get; set; }

        public string jh_no { get; set; }

        public decimal ml_amt { get; set; }

        public string oper_id { get; set; }

        public string oper_txt { get; set; }

        public decimal pay_amt { get; set; }

        public string sheet_no { get; set; }

        public string softid { get; set; }

        public string oper_date { get; set; }

        public decimal org_amt { get; set; }

        public string sheet_type { get; set; }

        public decimal real_amt { get; set; }

        public string pos_memo { get; set; }
    }
}
