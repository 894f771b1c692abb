using System;
using System.Windows.Forms;
using BaseView;
using CefSharp.WinForms;
using Lib.Utils;

namespace ChromeUC.UC
{
    /// <summary>
    /// 在线课程：在浏览器中打开课程列表所点课程（YunID）的页面，地址为配置项 GFEntryUrl（其中 {0} 换为 YunID）
    /// </summary>
    public class ViewGFEntry : V_Screen
    {
        /// <summary>
        /// 在线课程的ID
        /// </summary>
        public string YunID { get; set; }

        public ViewGFEntry()
        {
            InitializeComponent();
        }

        private void ViewGFEntry_Load(object sender, EventArgs e)
        {
            lbtitle.Text = YunID;
            string url = ConfigHelper.GetAppSetting("GFEntryUrl");
            if (url != "")
            {
                browser.Load(string.Format(url, YunID));
            }
        }

        private void lbclose_Click(object sender, EventArgs e)
        {
            browser.GetBrowser().CloseBrowser(false);
            this.CloseMe();
        }

        #region --- Windows Form Designer generated code ---

        private Label lbtitle;
        private Label lbclose;
        private ChromiumWebBrowser browser;

        private void InitializeComponent()
        {
            this.lbtitle = new System.Windows.Forms.Label();
            this.lbclose = new System.Windows.Forms.Label();
            this.browser = new CefSharp.WinForms.ChromiumWebBrowser("");
            this.SuspendLayout();
            //
            // lbtitle
            //
            this.lbtitle.Controls.Add(this.lbclose);
            this.lbtitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbtitle.Name = "lbtitle";
            this.lbtitle.Size = new System.Drawing.Size(1024, 40);
            this.lbtitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // lbclose
            //
            this.lbclose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbclose.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbclose.Name = "lbclose";
            this.lbclose.Size = new System.Drawing.Size(60, 40);
            this.lbclose.Text = "关闭";
            this.lbclose.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbclose.Click += new System.EventHandler(this.lbclose_Click);
            //
            // browser
            //
            this.browser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.browser.Name = "browser";
            //
            // ViewGFEntry
            //
            this.Controls.Add(this.browser);
            this.Controls.Add(this.lbtitle);
            this.Name = "ViewGFEntry";
            this.Load += new System.EventHandler(this.ViewGFEntry_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
