/*
 * True only when BWTrustLib.dll beside the executable exists and is a .NET assembly whose simple
 * name is BWTrustLib. GetAssemblyName reads only the file's metadata, and throws for a file that
 * is not an assembly; every such exception gives false.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace MILELOR.Cloud.POS.Pay.WPay
{
    public class CheckTrustDLL
    {
        /// <summary>
        /// 程序目录下的BWTrustLib.dll存在且是名为BWTrustLib的程序集
        /// </summary>
        public bool IsBWTrustLib()
        {
            string path = Path.Combine(Application.StartupPath, "BWTrustLib.dll");
            try
            {
                return File.Exists(path) && AssemblyName.GetAssemblyName(path).Name == "BWTrustLib";
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
