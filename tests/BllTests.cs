/*
 * Calls the BLL directly against the server at ServerUrl from appSettings. The constructor sets
 * enterprise 1001, branch 0002 and POS 09 in SysPara. xUnit creates a new instance for each test,
 * so a test that changes ServerUrl does not carry into the next.
 */
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using MILELOR.Cloud.POS.BLL;
using MILELOR.Cloud.POS.Model;
using Xunit;

namespace MILELOR.Cloud.POS.Tests
{
    /// <summary>
    /// The BLL's calls against the cloud stand-in, and the cloud's rules that the upload loop rests on.
    /// </summary>
    public class BllTests
    {
        public BllTests()
        {
            SysPara.ServerUrl = ConfigurationManager.AppSettings["ServerUrl"];
            SysPara.softid = "1001";
            SysPara.StockNo = "0002";
            SysPara.Jh = "09";
        }

        private static bool Upload(string sheetNo, List<pos_detail> lines)
        {
            // Every line gets the master's sheet number, because a line whose sheet_no differs
            // from the master's is refused. oper_date is left null on both, so they match. The
            // list itself is changed, so reusing it restamps it.
            lines.ForEach(l => l.sheet_no = sheetNo);
            // detailPcs is null here and is sent as JSON null.
            return BizUpdata.Instance.UpdataSale(new pos_master { sheet_no = sheetNo, softid = "1001" }, lines, new List<pos_pay>(), null, true).bResult;
        }

        [Fact]
        public void Cloud_GivesNewSheetNumbers_AndRefusesEmptyRepeatedOrLinelessSales()
        {
            string msg;
            string first = BizCommon.GetSheetNo(out msg);
            // Two requests for the same enterprise, branch and POS must give different numbers.
            string second = BizCommon.GetSheetNo(out msg);
            Assert.NotEqual("", first);
            Assert.NotEqual(first, second);
            List<pos_detail> lines = new List<pos_detail> { new pos_detail { item_id = "100001" } };

            // The first upload of a number succeeds. The same number again, an empty number, and a
            // sale with no lines are refused. second was not used by the refused upload, so the
            // last upload succeeds.
            Assert.True(Upload(first, lines));
            Assert.False(Upload(first, lines));
            Assert.False(Upload("", lines));
            Assert.False(Upload(second, new List<pos_detail>()));
            Assert.True(Upload(second, lines));
        }

        [Fact]
        public void GetitemInfo_ReturnsThePageInCatalogueOrder()
        {
            List<bi_item> page = new BizBatchUp().GetitemInfo(new bi_itemparam { sortid = "1001", pageIndex = 1, pageSize = 4 });
            // Page index 1 of size 4 must be catalogue entries 5 to 8 in order, compared by id,
            // name and price, with the price formatted to two decimals.
            Assert.Equal(Ui.Catalogue.Skip(4).Take(4).Select(f => f[1] + f[4] + f[5]), page.Select(i => i.item_id + i.item_name + i.sale_prc.ToString("0.00")));
        }

        [Fact]
        public void Calls_WhenCloudIsUnreachable_GiveEmptyAnswersAndTheReason()
        {
            // Nothing is expected to listen on port 1. GetSheetNo must return "" with a reason in
            // msg, and GetItemCount must return 0 rather than throw.
            SysPara.ServerUrl = "http://127.0.0.1:1/";
            string msg;
            Assert.Equal("", BizCommon.GetSheetNo(out msg));
            Assert.NotEqual("", msg);
            Assert.Equal(0, BizBatchUp.GetItemCount());
        }
    }
}
