/*
 * Sends every cloud call as a blocking JSON POST through one shared HttpClient, and fetches new
 * sheet numbers with it. Post throws on any failure, and each caller decides what that becomes:
 * GetSheetNo returns "" with the reason in msg, while BizBatchUp and BizUpdata log the failure and
 * return empty or false results.
 */
using System;
using System.Net.Http;
using System.Text;
using MILELOR.Cloud.POS.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MILELOR.Cloud.POS.BLL
{
    public class BizCommon
    {
        private static readonly HttpClient client = new HttpClient();

        /// <summary>
        /// 从云端取新单号，失败时返回空单号，原因放在msg
        /// </summary>
        public static string GetSheetNo(out string msg)
        {
            msg = string.Empty;
            try
            {
                // Sends softid, StockNo as branch_no and Jh as jh_no, and returns the answer's
                // "sheet_no" unchanged.
                return (string)Post("sheetno", new { softid = SysPara.softid, branch_no = SysPara.StockNo, jh_no = SysPara.Jh })["sheet_no"];
            }
            catch (Exception ex)
            {
                // GetBaseException gives the innermost cause, so a connection failure that .Result
                // wraps in an AggregateException reports the socket or HTTP error itself.
                msg = ex.GetBaseException().Message;
                return string.Empty;
            }
        }

        /// <summary>
        /// 以JSON POST到云端SysPara.ServerUrl/action，云端拒绝或连不上时抛出异常
        /// </summary>
        internal static JToken Post(string action, object body)
        {
            StringContent content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
            // TrimEnd means a ServerUrl with or without a trailing "/" gives exactly one slash
            // before the action. A null ServerUrl throws here. .Result blocks this thread, and any
            // failure surfaces as an AggregateException.
            HttpResponseMessage response = client.PostAsync(SysPara.ServerUrl.TrimEnd('/') + "/" + action, content).Result;
            string text = response.Content.ReadAsStringAsync().Result;
            // The body is read before the status check, so a refused call passes the server's own
            // text, such as its reason, on as the exception message.
            if (!response.IsSuccessStatusCode)
            {
                throw new InvalidOperationException(text);
            }
            return JToken.Parse(text);
        }
    }
}
