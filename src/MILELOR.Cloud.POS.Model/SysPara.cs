/*
 * Process-wide settings shared as static fields: FrmLoading fills the string fields from
 * appSettings, the BLL reads them on every call, and tests overwrite them directly.
 */
namespace MILELOR.Cloud.POS.Model
{
    /// <summary>
    /// POS参数，由FrmLoading从App.config读取
    /// </summary>
    public static class SysPara
    {
        public static PosTrade Trade;

        public static bool Net;

        public static string ServerUrl;

        public static string softid;

        public static string StockNo;

        public static string DealNo;

        public static string Jh;

        public static string operId;
    }
}
