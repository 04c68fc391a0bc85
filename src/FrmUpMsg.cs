/*
 * Shows a per-version HTML page from the application's startup folder in an embedded browser, and
 * deletes that file when the user clicks the button or presses a key in the browser. The version
 * passed to the constructor is stored so that the Load handler and DeleteUpMsgFile build the same
 * file name. If the file is missing at load, the form closes at once. Errors in construction,
 * loading or deletion are logged and also close the form.
 */
using System;
using System.Windows.Forms;
using System.IO;
using MILELOR.Utility;

namespace MILELOR.Cloud.POS
{
    public partial class FrmUpMsg : Form
    {
        private string ver = string.Empty;
        public FrmUpMsg(string _ver)
        {
            try
            {
                // This static setting turns off cross-thread checks for every control in the
                // process, not only this form.
                Control.CheckForIllegalCrossThreadCalls = false;
                ver = _ver;
                InitializeComponent();
            }
            catch (Exception ex)
            {
                this.Close();
                Log.WriteLog(typeof(FrmUpMsg), ex);
            }
        }

        private void FrmUpMsg_Load(object sender, EventArgs e)
        {
            // The page is looked for, loaded and deleted in the startup folder. For ver "1.2" the
            // name is "upInfo1.2.html".
            string filename = "upInfo" + ver + ".html";
            if (File.Exists(Path.Combine(Application.StartupPath, filename)))
            {
                try
                {
                    LoadData(filename);
                }
                catch (Exception ex)
                {
                    this.Close();
                    Log.WriteLog(typeof(FrmUpMsg), ex);
                }
            }
            else
            {
                this.Close();               
            }
        }

        private void LoadData(string filename)
        {
            string startupPath = Application.StartupPath;
            string urlFilePath = string.Format("file:///{0}/{1}", startupPath, filename);

            if (webBwsUpMsg.InvokeRequired)
            {
                webBwsUpMsg.Invoke(new System.Threading.ThreadStart(delegate
                {
                    webBwsUpMsg.Url = new Uri(urlFilePath);
                    webBwsUpMsg.Update();
                }));
            }
            else
            {
                webBwsUpMsg.Url = new Uri(urlFilePath);
                webBwsUpMsg.Update();
            }
        }

        /// <summary>
        /// Any key pressed while the browser has focus deletes the file and closes the form.
        /// </summary>
        private void webBwsUpMsg_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            DeleteUpMsgFile();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DeleteUpMsgFile();
        }

        private void DeleteUpMsgFile()
        {
            try
            {
                string filename = Path.Combine(Application.StartupPath, "upInfo" + ver + ".html");
                if (File.Exists(filename))
                {
                    File.Delete(filename);
                }
                // Runs whether or not the file existed, so a second trigger still just closes the
                // form.
                this.Close();
            }
            catch (Exception ex)
            {
                this.Close();
                Log.WriteLog(typeof(FrmUpMsg), ex);
            }
        }
    }
}
