/*
 * Starts a single-instance Windows Forms point-of-sale client in the SelfWeight trade mode. Main
 * claims a named mutex, checks the BWTrustLib library, attaches the exit and exception handlers,
 * extracts the local data files if either is missing, then runs the loading form. The exit handler
 * and both exception handlers end any running process named bwWebDriveSrv, and only the exit
 * handler releases the mutex.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.IO;
using System.Windows.Forms;
using MILELOR.Utility;
using MILELOR.Cloud.ControlEx;
using MILELOR.Cloud.POS.Model;
using MILELOR.Cloud.POS.ControlEx;
using MILELOR.Cloud.POS.Pay.WPay;

namespace MILELOR.Cloud.POS
{
    static class Program
    {
        /// <summary>
        /// Kept for the whole run so a second launch finds the name already taken. It is set to
        /// null when this instance does not own it, so the exit handler skips it.
        /// </summary>
        private static Mutex appMutex;

        [STAThread]
        static void Main(string[] args)
        {
            bool createdNew;
            // With initiallyOwned true, createdNew comes back false when another process already
            // created this name, and this copy then closes its handle and quits.
            appMutex = new Mutex(true, "MILELOR.Cloud.POS.SelfWeight", out createdNew);
            if (!createdNew)
            {
                appMutex.Close();
                appMutex = null;
                MessageBoxEx.Show("警告:程序正在运行中, 请不要重复打开程序!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            CheckTrustDLL isCheckTrustDLL = new CheckTrustDLL();
            // This check runs before any handler is attached, so returning here raises no exit
            // handler.
            if (!isCheckTrustDLL.IsBWTrustLib())
            {
                MessageBoxEx.Show("程序目录BWTrustLib.dll文件不存在或非法，请用安装程序修复！", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);// 异常捕获机制增强，任何未捕获的异常都能捕获得到
            Application.ThreadException += Application_ThreadException;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            Application.ApplicationExit += Application_ApplicationExit;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The trade mode is set before the background and the first form, so both see
            // SelfWeight.
            SysPara.Trade = PosTrade.SelfWeight;
            Background.SetBackground(PosTrade.SelfWeight);
            CreateLocalDB();
            Application.Run(new FrmLoading());
        }

        public static void Application_ApplicationExit(object sender, EventArgs e)
        {
            if (appMutex != null)
            {
                appMutex.Close();
            }
            KillPro("bwWebDriveSrv");
        }
        /// <summary>
        /// Application 异常找捕获（严重异常--程序崩溃）
        /// </summary>
        public static void Application_ThreadException(object sender, EventArgs e)
        {
            Log.WriteLog(typeof(Program), "程序出现异常退出，异常信息为ThreadException：" + e.ToStringEx());
            KillPro("bwWebDriveSrv");
        }
        /// <summary>
        /// 生成本地POSdB
        /// </summary>
        public static void CreateLocalDB()
        {
            string RootPath = Path.GetDirectoryName(Application.ExecutablePath);
            try
            {
                // If either file is missing, the whole archive is extracted. Any failure, such as
                // a missing archive, is only logged and startup goes on.
                if (!File.Exists(Path.Combine(RootPath, "PosData", "Down.pos")) || !File.Exists(Path.Combine(RootPath, "PosData", "Up.pos")))
                {
                    Zip.UnZip(Path.Combine(RootPath, "PosData.rar"), Path.Combine(RootPath, "PosData"));
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(Program), ex);
            }
        }

        private static bool KillPro(string proname)
        {
            bool killed = false;
            // Each matching process is tried. A failed Kill is logged and does not stop the rest,
            // and the result is true if at least one was killed.
            foreach (Process process in Process.GetProcessesByName(proname))
            {
                try
                {
                    process.Kill();
                    killed = true;
                }
                catch (Exception ex)
                {
                    Log.WriteLog(typeof(Program), ex);
                }
            }
            return killed;
        }
        /// <summary>
        /// 处理非主线程UI未捕获异常(一般异常--程序不会崩溃，Application.CurrentDomain)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Log.WriteLog(typeof(Program), "程序出现异常退出，异常信息为UnhandledException：" + e.ToStringEx());
            KillPro("bwWebDriveSrv");
        }
    }
}
