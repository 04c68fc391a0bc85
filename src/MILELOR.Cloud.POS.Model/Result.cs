/*
 * Outcome of an upload; bResult is true only when UpdataSale's post succeeded.
 */
namespace MILELOR.Cloud.POS.Model
{
    public class Result
    {
        public bool bResult { get; set; }
    }
}
