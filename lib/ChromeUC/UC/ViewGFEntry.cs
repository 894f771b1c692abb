/*
 * Screen with a title bar and a browser that loads an online course page, built from the
 * GFEntryUrl setting with YunID in place of {0}. YunID must be set before Load, and when the
 * setting is empty the browser stays blank.
 */
using System;
using BaseView;
using UtilControl.Other;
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
            // The browser is asked to close before the screen removes itself.
            browser.GetBrowser().CloseBrowser(false);
            this.CloseMe();
        }

        #region --- Windows Form Designer generated code ---

        private UCTitleBar lbtitle;
        private ChromiumWebBrowser browser;

        private void InitializeComponent()
        {
            this.lbtitle = new UtilControl.Other.UCTitleBar();
            this.browser = new CefSharp.WinForms.ChromiumWebBrowser("");
            this.SuspendLayout();
            //
            // lbtitle
            //
            this.lbtitle.Name = "lbtitle";
            this.lbtitle.CloseClick += new System.EventHandler(this.lbclose_Click);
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
