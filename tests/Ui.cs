using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MILELOR.Cloud.POS.Tests
{
    /// <summary>
    /// Windows on the X display (xwininfo, xdotool) and the program's output folder.
    /// </summary>
    static class Ui
    {
        public static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));

        /// <summary>Enterprise 1001's rows of the stand-in's catalogue, in its order.</summary>
        public static readonly List<string[]> Catalogue = File.ReadAllLines(Path.Combine(Root, "stubs", "CloudServer", "items.csv"))
            .Skip(1).Select(l => l.Split(',')).Where(f => f[0] == "1001").ToList();

        /// <summary>Pumps this thread's messages until the condition holds or the seconds run out.</summary>
        public static bool Pump(Func<bool> done, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done())
            {
                if (DateTime.Now > end)
                {
                    return false;
                }
                Application.DoEvents();
                Thread.Sleep(0);
            }
            return true;
        }

        public static string Run(string file, string args)
        {
            ProcessStartInfo info = new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, StandardOutputEncoding = Encoding.UTF8 };
            using (Process p = Process.Start(info))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }

        /// <summary>The X window id of a shown window or control whose text is name, or null.</summary>
        public static string Window(string name)
        {
            return Run("xwininfo", "-root -tree").Split('\n').Where(l => l.Contains("\"" + name + "\":"))
                .Select(l => l.Trim().Split(' ')[0]).FirstOrDefault(id => Run("xwininfo", "-id " + id).Contains("IsViewable"));
        }

        public static string WaitWindow(string name)
        {
            string id = null;
            Pump(() => (id = Window(name)) != null, 30);
            return id;
        }

        public static void Click(string id)
        {
            Run("xdotool", "mousemove --window " + id + " 5 5 click 1");
        }

        /// <summary>A copy of the program's output folder, as the installer leaves it.</summary>
        public static string CopyApp()
        {
            string from = Path.Combine(Root, "src", "bin", "Debug", "net48");
            string to = Path.Combine(Path.GetTempPath(), "pos-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from).Where(f => !Path.GetFileName(f).StartsWith("upInfo")))
            {
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            }
            return to;
        }

        public static Process Start(string dir)
        {
            return Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(dir, "MILELOR.Cloud.POS.exe") + "\"") { UseShellExecute = false, WorkingDirectory = Path.GetTempPath() });
        }
    }
}
