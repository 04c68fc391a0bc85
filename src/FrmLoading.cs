/*
 * Startup form: a borderless 500×300 window with a waiting label which, once first shown, copies
 * six appSettings into the static SysPara fields, shows FrmUpMsg modally with the product version,
 * then hides itself and opens FrmbatchUpData without waiting. The order matters: SysPara is filled
 * before any screen or BLL call reads it, and the batch screen opens only after the update dialog
 * has closed.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using MILELOR.Cloud.POS.ControlEx;
using MILELOR.Cloud.POS.Model;

namespace MILELOR.Cloud.POS
{
    /// <summary>
    /// 加载界面：读取POS参数，显示更新说明，然后打开批量上传界面
    /// </summary>
    public class FrmLoading : Form
    {
        public FrmLoading()
        {
            // Background.BackImage is set only by Background.SetBackground for
            // PosTrade.SelfWeight; until that runs it is null and this form shows no background
            // image.
            BackgroundImage = Background.BackImage;
            BackgroundImageLayout = ImageLayout.Stretch;
            ClientSize = new Size(500, 300);
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "正在加载";
            Controls.Add(new Label { Text = "正在加载数据，请稍候...", AutoSize = true, BackColor = Color.Transparent, Location = new Point(180, 140) });
            Shown += FrmLoading_Shown;
        }

        private void FrmLoading_Shown(object sender, EventArgs e)
        {
            // Paints the window now, because the rest of this handler runs on the UI thread and
            // holds the message loop until the dialog below opens.
            Update();
            // A key missing from appSettings gives null, so the matching SysPara field is left
            // null.
            NameValueCollection settings = ConfigurationManager.AppSettings;
            SysPara.ServerUrl = settings["ServerUrl"];
            SysPara.softid = settings["softid"];
            SysPara.StockNo = settings["StockNo"];
            SysPara.DealNo = settings["DealNo"];
            SysPara.Jh = settings["Jh"];
            SysPara.operId = settings["operId"];
            using (FrmUpMsg frmUpMsg = new FrmUpMsg(Application.ProductVersion))
            {
                frmUpMsg.ShowDialog(this);
            }
            Hide();
            new FrmbatchUpData().Show();
        }
    }
}
