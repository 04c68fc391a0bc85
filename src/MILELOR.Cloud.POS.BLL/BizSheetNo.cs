namespace MILELOR.Cloud.POS.BLL
{
    /// <summary>
    /// 单号业务（单号由BizCommon.GetSheetNo向云端取）
    /// </summary>
    public class BizSheetNo
    {
    }
}
