/*
 * Holds the background image shared by forms such as FrmLoading. It stays null until SetBackground
 * runs, and is then set only for SelfWeight.
 */
using System.Drawing;
using MILELOR.Cloud.POS.Model;
using MILELOR.Cloud.POS.ResourcesEx.Properties;

namespace MILELOR.Cloud.POS.ControlEx
{
    public static class Background
    {
        public static Image BackImage { get; private set; }

        public static void SetBackground(PosTrade trade)
        {
            if (trade == PosTrade.SelfWeight)
            {
                BackImage = Resources.LoginBy;
            }
        }
    }
}
