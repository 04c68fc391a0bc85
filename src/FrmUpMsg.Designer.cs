namespace MILELOR.Cloud.POS
{
    partial class FrmUpMsg
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnOK = new MILELOR.Cloud.POS.ControlEx.Bntex();
            this.lbltitle = new System.Windows.Forms.Label();
            this.webBwsUpMsg = new System.Windows.Forms.WebBrowser();
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.BorderColor = System.Drawing.Color.Transparent;
            this.btnOK.BorderType = System.Windows.Forms.DockStyle.None;
            this.btnOK.BtnStyle = MILELOR.Cloud.POS.ControlEx.Bntex.ButtonStyle.Style5;
            this.btnOK.ButtonGotColor = System.Drawing.Color.FromArgb(10, 230, 250);
            this.btnOK.ButtonLostColor = System.Drawing.Color.FromArgb(13, 202, 220);
            this.btnOK.ButtonText = "确定(Y)";
            this.btnOK.CornerRadius = 8;
            this.btnOK.EnterColor = System.Drawing.Color.Green;
            this.btnOK.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnOK.ForeFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.Grp = 2;
            this.btnOK.Location = new System.Drawing.Point(408, 365);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(82, 32);
            this.btnOK.TabIndex = 41;
            this.btnOK.TabStop = false;
            this.btnOK.Tag = "Y";
            this.btnOK.Text = "取消(Esc)";
            this.btnOK.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lbltitle
            // 
            this.lbltitle.AutoSize = true;
            this.lbltitle.BackColor = System.Drawing.Color.Transparent;
            this.lbltitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbltitle.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lbltitle.Location = new System.Drawing.Point(214, 8);
            this.lbltitle.Name = "lbltitle";
            this.lbltitle.Size = new System.Drawing.Size(63, 14);
            this.lbltitle.TabIndex = 42;
            this.lbltitle.Text = "更新说明";
            // 
            // webBwsUpMsg
            // 
            this.webBwsUpMsg.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.webBwsUpMsg.AllowNavigation = false;
            this.webBwsUpMsg.AllowWebBrowserDrop = false;
            this.webBwsUpMsg.CausesValidation = false;
            this.webBwsUpMsg.Location = new System.Drawing.Point(10, 27);
            this.webBwsUpMsg.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBwsUpMsg.Name = "webBwsUpMsg";
            this.webBwsUpMsg.Size = new System.Drawing.Size(480, 334);
            this.webBwsUpMsg.TabIndex = 43;
            this.webBwsUpMsg.WebBrowserShortcutsEnabled = false;
            this.webBwsUpMsg.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.webBwsUpMsg_PreviewKeyDown);
            // 
            // FrmUpMsg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = MILELOR.Cloud.POS.ResourcesEx.Properties.Resources.LoginBy;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(500, 405);
            this.Controls.Add(this.webBwsUpMsg);
            this.Controls.Add(this.lbltitle);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmUpMsg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.FrmUpMsg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private MILELOR.Cloud.POS.ControlEx.Bntex btnOK;
        private System.Windows.Forms.Label lbltitle;
        private System.Windows.Forms.WebBrowser webBwsUpMsg;
    }
}
