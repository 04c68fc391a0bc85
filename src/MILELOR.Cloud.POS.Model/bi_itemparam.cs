/*
 * Page request for GetitemInfo. pageIndex counts from 0: index 1 with size 4 gives items 5 to 8.
 */
namespace MILELOR.Cloud.POS.Model
{
    public class bi_itemparam
    {
        public string sortid { get; set; }

        public int pageSize { get; set; }

        public int pageIndex { get; set; }
    }
}
