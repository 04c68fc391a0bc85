/*
 * Uploads one sale as a single JSON body to the "sale" action through the shared Instance. Any
 * failure, whether a refusal or no connection, is logged and reported only as Result.bResult
 * false.
 */
using System;
using System.Collections.Generic;
using MILELOR.Cloud.POS.Model;
using MILELOR.Utility;

namespace MILELOR.Cloud.POS.BLL
{
    public class BizUpdata
    {
        public static readonly BizUpdata Instance = new BizUpdata();

        /// <summary>
        /// 上传销售单，云端保存时bResult为true；被拒绝或连不上时记日志，bResult为false
        /// </summary>
        public Result UpdataSale(pos_master master, List<pos_detail> details, List<pos_pay> pays, List<pos_detail_pc> detailPcs, bool isUp)
        {
            try
            {
                // The member names become the JSON keys master, details, pays and detailPcs, and a
                // null list is sent as JSON null.
                BizCommon.Post("sale", new { master, details, pays, detailPcs });
                return new Result { bResult = true };
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(BizUpdata), ex);
                return new Result { bResult = false };
            }
        }
    }
}
