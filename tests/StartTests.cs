/*
 * Starts the built program as its own process from a fresh copy of its output folder, then checks
 * which windows appear by caption. The tests expect three things: a normal start unpacks PosData
 * and opens "批量上传数据", a missing or wrong BWTrustLib.dll stops at a "提示" message, and an upInfo
 * page shows update notes before the batch screen.
 */
using System.Diagnostics;
using System.IO;
using Xunit;

namespace MILELOR.Cloud.POS.Tests
{
    /// <summary>
    /// The exe, started from a copy of its output folder as a user starts it.
    /// </summary>
    public class StartTests
    {
        [Fact]
        public void Start_UnpacksPosData_OpensBatchScreen_AndCancelEndsProgramAndDriver()
        {
            string dir = Ui.CopyApp();
            Directory.CreateDirectory(Path.Combine(dir, "PosData"));
            // An old Down.pos with content; the start is expected to empty it and create Up.pos.
            File.WriteAllText(Path.Combine(dir, "PosData", "Down.pos"), "old");
            string driverFile = Path.Combine(dir, "bwWebDriveSrv");
            // Copies /bin/sleep to bwWebDriveSrv in the app folder and runs it for 120 seconds.
            // exec makes the started bash process become that program, so driver's exit is its
            // exit.
            Process driver = Process.Start(new ProcessStartInfo("bash", "-c \"cp /bin/sleep '" + driverFile + "' && exec '" + driverFile + "' 120\"") { UseShellExecute = false });
            Process app = Ui.Start(dir);
            try
            {
                Assert.NotNull(Ui.WaitWindow("批量上传数据"));
                // This copy has no upInfo page, so no "取消(Esc)" window is expected.
                Assert.Null(Ui.Window("取消(Esc)"));
                Assert.True(File.Exists(Path.Combine(dir, "PosData", "Up.pos")));
                Assert.Equal("", File.ReadAllText(Path.Combine(dir, "PosData", "Down.pos")));

                // Clicking "编辑(F2)" must end the program within 15 s, and then the bwWebDriveSrv
                // process within 5 s more.
                Ui.Click(Ui.Window("编辑(F2)"));
                Assert.True(app.WaitForExit(15000));
                Assert.True(driver.WaitForExit(5000));
            }
            finally
            {
                // Anything still running is killed so a failed assertion leaves no processes
                // behind.
                if (!app.HasExited) app.Kill();
                if (!driver.HasExited) driver.Kill();
            }
        }

        [Theory]
        [InlineData(null)]
        [InlineData("not an assembly")]
        [InlineData("Newtonsoft.Json.dll")]
        public void Start_StopsAtMessage_WhenTrustLibIsMissingOrNotIt(string replacement)
        {
            // Three ways to fail CheckTrustDLL: no file, a text file that is not an assembly, and
            // a real assembly whose name is Newtonsoft.Json.
            string dir = Ui.CopyApp();
            string trustLib = Path.Combine(dir, "BWTrustLib.dll");
            File.Delete(trustLib);
            if (replacement == "Newtonsoft.Json.dll")
            {
                File.Copy(Path.Combine(dir, replacement), trustLib);
            }
            else if (replacement != null)
            {
                File.WriteAllText(trustLib, replacement);
            }
            Process app = Ui.Start(dir);
            try
            {
                Assert.NotNull(Ui.WaitWindow("提示"));
                Assert.Null(Ui.Window("批量上传数据"));
                // No PosData folder shows the program stopped before unpacking.
                Assert.False(Directory.Exists(Path.Combine(dir, "PosData")));
            }
            finally
            {
                app.Kill();
            }
        }

        [Fact]
        public void UpdateNotes_ShowBeforeBatchScreen_FromAnotherFolder_AndOkDeletesPage()
        {
            string dir = Ui.CopyApp();
            string page = Path.Combine(dir, "upInfo1.0.0.0.html");
            File.WriteAllText(page, "<html><body>更新说明</body></html>");
            Process app = Ui.Start(dir);
            try
            {
                string ok = Ui.WaitWindow("取消(Esc)");
                Assert.NotNull(ok);
                Assert.Null(Ui.Window("批量上传数据"));

                // Closing the notes must lead to the batch screen, and the page must be deleted so
                // it shows only once.
                Ui.Click(ok);
                Assert.NotNull(Ui.WaitWindow("批量上传数据"));
                Assert.False(File.Exists(page));
            }
            finally
            {
                app.Kill();
            }
        }
    }
}
