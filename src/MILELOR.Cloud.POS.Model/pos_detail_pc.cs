namespace MILELOR.Cloud.POS.Model
{
    /// <summary>
    /// 销售明细批次（批量上传时为空）
    /// </summary>
    public class pos_detail_pc
    {
    }
}
