/*
 * Every read of LoginBy creates a new 500×405 Bitmap, so two reads never give the same object.
 */
using System.Drawing;

namespace MILELOR.Cloud.POS.ResourcesEx.Properties
{
    public static class Resources
    {
        /// <summary>
        /// 登录背景图（空白占位图）
        /// </summary>
        public static Bitmap LoginBy
        {
            get { return new Bitmap(500, 405); }
        }
    }
}
