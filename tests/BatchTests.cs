/*
 * UI tests that open FrmLoading as the program does, then drive the FrmbatchUpData window it
 * opens. They read controls by name, click btnStart and call the window's private methods by
 * reflection. The tests treat lblNum as uploaded receipts, lblerrNum as failed ones and lblSheetNo
 * as the latest sheet number, all starting at "0". Each test gets a new instance, so the
 * constructor opens a fresh window and Dispose disposes every open form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MILELOR.Cloud.POS.Model;
using Xunit;

namespace MILELOR.Cloud.POS.Tests
{
    /// <summary>
    /// The batch upload screen, opened through FrmLoading as the program opens it, against the
    /// cloud stand-in that the test command starts.
    /// </summary>
    public class BatchTests : IDisposable
    {
        private FrmbatchUpData form;

        public BatchTests()
        {
            // Show, not ShowDialog, lets the constructor go on. FrmLoading's Shown handler, which
            // fills SysPara and opens FrmbatchUpData, runs only after window messages are
            // processed.
            new FrmLoading().Show();
            // The condition also stores the window in form once it appears, for the helpers below;
            // the test fails if it never appears.
            Assert.True(Ui.Pump(() => (form = Application.OpenForms.OfType<FrmbatchUpData>().FirstOrDefault()) != null, 20));
        }

        public void Dispose()
        {
            // OpenForms is copied first because disposing a form removes it from that collection
            // during the loop. This also disposes the hidden FrmLoading.
            foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
            {
                open.Dispose();
            }
            // The upload loops end at their next call on the disposed form; let them, so that none
            // is still uploading when the runner unloads the tests.
            Thread.Sleep(300);
        }

        private string Text(string name)
        {
            // First control with that name anywhere in the window's control tree; if there is
            // none, [0] throws IndexOutOfRangeException.
            return form.Controls.Find(name, true)[0].Text;
        }

        private void Start(string pageSize)
        {
            // PerformClick raises Click only when the button can be selected, so a hidden or
            // disabled btnStart makes this do nothing.
            form.Controls.Find("txtPageSize", true)[0].Text = pageSize;
            ((Button)form.Controls.Find("btnStart", true)[0]).PerformClick();
        }

        private object Call(string method, params object[] args)
        {
            // A wrong name makes GetMethod return null and Invoke throw. Out and ref results come
            // back in the args array.
            return typeof(FrmbatchUpData).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        [Fact]
        public void Opens_WithEnterpriseCatalogueCountAndToday()
        {
            // Expected: enterprise 1001, its item count, and today's date with no time part in
            // dtDate.
            Assert.Equal("1001", Text("lblSortId"));
            Assert.Equal(Ui.Catalogue.Count.ToString(), Text("lblitemCount"));
            Assert.Equal(DateTime.Today, ((DateTimePicker)form.Controls.Find("dtDate", true)[0]).Value);
        }

        [Fact]
        public void Start_UploadsReceiptsOfCatalogueItemsWithTheirTotal()
        {
            Start("5");
            // Page size 5; at least three receipts must be uploaded with no failures, and a sheet
            // number must have replaced "0".
            Assert.True(Ui.Pump(() => int.Parse(Text("lblNum")) >= 3, 20));
            Assert.Equal("0", Text("lblerrNum"));
            Assert.NotEqual("0", Text("lblSheetNo"));

            // The array is passed whole so GetSaleDetail's second argument, written back into
            // args[1], can be read as the receipt total.
            object[] args = { "S1", 0m };
            List<pos_detail> lines = (List<pos_detail>)Call("GetSaleDetail", args);
            decimal total = (decimal)args[1];
            // The test expects one line per item of the page size set by Start("5").
            Assert.Equal(5, lines.Count);
            // Each line must match an entry of Ui.Catalogue by item_id (field 1), with real_amt
            // equal to its field 5.
            Assert.All(lines, l => Assert.Contains(Ui.Catalogue, f => f[1] == l.item_id && decimal.Parse(f[5]) == l.real_amt));
            Assert.Equal(lines.Sum(l => l.real_amt), total);
            pos_master master = (pos_master)Call("GetMaster", "S1", total);
            // The master's original, real and paid amounts must all equal the line total, and the
            // next assertion requires a single payment of that total.
            Assert.Equal(new[] { total, total, total }, new[] { master.org_amt, master.real_amt, master.pay_amt });
            Assert.Equal(total, Assert.Single((List<pos_pay>)Call("GetPay", "S1", total)).pay_amt);
        }

        [Fact]
        public void StartClickedAgain_EachLoopsReceiptsKeepOneTime()
        {
            // Three clicks, possibly while earlier loops still run. The server these tests call
            // refuses a repeated sheet number and any line or payment whose sheet_no or oper_date
            // differs from the master's. So 4000 receipts with no error show the loops never
            // collide on either.
            Start("5");
            Start("5");
            Start("5");
            Assert.True(Ui.Pump(() => int.Parse(Text("lblNum")) >= 4000, 60));
            Assert.Equal("0", Text("lblerrNum"));
        }

        /// <summary>
        /// Two failures: softid 9999 has no catalogue items, so a sale would have no lines and be
        /// refused, and port 1 has no listener, so the connection fails.
        /// </summary>
        [Theory]
        [InlineData("9999", null)]
        [InlineData(null, "http://127.0.0.1:1/")]
        public void Start_CountsErrors_WhileCloudRefusesOrIsUnreachable_ThenResumes(string softid, string serverUrl)
        {
            string oldSoftid = SysPara.softid, oldUrl = SysPara.ServerUrl;
            SysPara.softid = softid ?? oldSoftid;
            SysPara.ServerUrl = serverUrl ?? oldUrl;
            Start("5");
            Assert.True(Ui.Pump(() => int.Parse(Text("lblerrNum")) >= 2, 20));
            Assert.Equal("0", Text("lblNum"));

            // Restoring the fields while the loop runs must let uploads succeed again, so the loop
            // is expected to read SysPara for each receipt, not once at Start.
            SysPara.softid = oldSoftid;
            SysPara.ServerUrl = oldUrl;
            Assert.True(Ui.Pump(() => int.Parse(Text("lblNum")) >= 2, 20));
        }

        [Fact]
        public void Start_WithPageSizeZero_EndsLoopAndLogsIt()
        {
            // Page size 0 is expected to make the loop throw DivideByZeroException, log it under
            // FrmbatchUpData and stop. All counters stay "0" and the wait picture and text end
            // hidden.
            Start("0");
            Ui.Pump(() => false, 2);
            Assert.Equal(new[] { "0", "0", "0" }, new[] { Text("lblSheetNo"), Text("lblNum"), Text("lblerrNum") });
            Assert.False(form.Controls.Find("picWait", true)[0].Visible || form.Controls.Find("lblwaitWz", true)[0].Visible);
            // Same path and file name as Log.WriteLog uses.
            string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log", DateTime.Now.ToString("yyyyMMdd") + ".log");
            Assert.Contains("[FrmbatchUpData] System.DivideByZeroException", File.ReadAllText(log));
        }
    }
}
