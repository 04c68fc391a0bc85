/*
 * Appends one timestamped line per call, tagged with the type's name, to Log/yyyyMMdd.log under
 * the application's base folder, one file per day. The folder is created when needed. The lock
 * serialises writers within the process. IO failures are not caught here, so they reach the
 * caller, including the BLL's catch blocks. The exception overload writes ex.ToString(), so a
 * logged DivideByZeroException reads "[FrmbatchUpData] System.DivideByZeroException: ...".
 */
using System;
using System.IO;

namespace MILELOR.Utility
{
    public static class Log
    {
        private static readonly object locker = new object();

        public static void WriteLog(Type type, string msg)
        {
            lock (locker)
            {
                string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
                Directory.CreateDirectory(folder);
                File.AppendAllText(Path.Combine(folder, DateTime.Now.ToString("yyyyMMdd") + ".log"),
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " [" + type.Name + "] " + msg + Environment.NewLine);
            }
        }

        public static void WriteLog(Type type, Exception ex)
        {
            WriteLog(type, ex.ToString());
        }
    }
}
