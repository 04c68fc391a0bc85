/*
 * Reads the product catalogue through BizCommon.Post: a count for SysPara.softid, or one page for
 * the given parameters. Both catch every failure, log it and return an empty answer (0 or an empty
 * list), so a caller cannot tell a failure from an empty catalogue.
 */
using System;
using System.Collections.Generic;
using MILELOR.Cloud.POS.Model;
using MILELOR.Utility;

namespace MILELOR.Cloud.POS.BLL
{
    public class BizBatchUp
    {
        /// <summary>
        /// 云端企业SysPara.softid的商品档案数，失败时为0
        /// </summary>
        public static int GetItemCount()
        {
            try
            {
                return (int)BizCommon.Post("itemcount", new { softid = SysPara.softid })["count"];
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(BizBatchUp), ex);
                return 0;
            }
        }

        /// <summary>
        /// 云端商品档案的一页，失败时为空
        /// </summary>
        public List<bi_item> GetitemInfo(bi_itemparam param)
        {
            try
            {
                // Json.NET maps the JSON array onto bi_item by property name.
                return BizCommon.Post("items", param).ToObject<List<bi_item>>();
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(BizBatchUp), ex);
                return new List<bi_item>();
            }
        }
    }
}
