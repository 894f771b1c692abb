/*
 * Shows a column's resources one at a time in an embedded Chromium browser, with a pager bar to
 * move between them, and records the time spent on each. initBok reads the rows and opens the
 * first. The pager's click handler passes the chosen position to initContent. initContent first
 * saves the time for the item being left, then loads a cached index.html or takes the body of a
 * resource HTML file from Package.PkgGeter's directory, wraps it in a shared template, rewrites
 * the file and loads it. BeforeClose saves the last item's time and tears the browser down.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using BaseView;
using DBLib;
using UtilControl.Page;
using ChromeUC.UC;
using CefSharp.WinForms;
using CefSharp;

namespace PeldaRix.UC
{
    public partial class ColumnViewBrowserColumn : V_ClomunView      
    {
        /// <summary>
        /// Resource rows for the column; pager positions 1..Count map to row indices 0..Count-1.
        /// </summary>
        DataView dtbok;
        ChromiumWebBrowser browser;
        /// <summary>
        /// starttime and _contentid describe the item now shown, and SaveUseTime reads both before
        /// initContent replaces them.
        /// </summary>
        DateTime starttime;
        private string _contentid = "";
        public ColumnViewBrowserColumn()
        {
            InitializeComponent();
            // Created with an empty address; initContent supplies each page later.
            browser = new ChromiumWebBrowser("");

            browser.IsBrowserInitializedChanged += Browser_IsBrowserInitializedChanged;
            browser.FrameLoadEnd += Browser_FrameLoadEnd;
            browser.LifeSpanHandler = new ChromeUC.ChromeVar.LifeSpanHandlerNoNew();     //是否放外部浏览器
            browser.RequestHandler = new ChromeUC.ChromeVar.RequestHandlerNew();    //URL过滤

            browser.MenuHandler = new ChromeUC.ChromeVar.MenuHanderNew();
            LibBoundObject jsobject = new LibBoundObject();
            // Scripts in loaded pages reach jsobject under the name "boundObj".
            browser.RegisterAsyncJsObject("boundObj", jsobject, false);
            browser.Dock = DockStyle.Fill;
            this.panelmain.Controls.Add(browser);
            browser.BringToFront();
        }
        
        private void ColumnViewBrowserBBK_Load(object sender, EventArgs e)
        {
           
        }

        private void Browser_FrameLoadEnd(object sender, FrameLoadEndEventArgs e)
        {
           
        }

        private void Browser_IsBrowserInitializedChanged(object sender, CefSharp.IsBrowserInitializedChangedEventArgs e)
        {

        }
        public void initBok(string colid)
        {
            // Rows are read for the ColumnID property.
            dtbok = DBUtil.GetCata_Res(ColumnID);
            // With zero or one row the pager is not needed, so its bar is collapsed to zero
            // height.
            if (dtbok.Count > 1)
            {
                ucForBackButton1.Show();
            }
            else panel1.Height = 0;
            ucForBackButton1.Allcount = dtbok.Count;
            ucForBackButton1.Nowno = 1;
            ucForBackButton1.InitAll();

            // An empty list loads nothing and the browser keeps its empty address.
            if (dtbok.Count > 0)
            {
                initContent(1, true);
            }
        }

        private void initContent(int num, bool isfirst)
        {
            // Runs before the fields change so the elapsed time is charged to the previous item;
            // on the first call _contentid is empty and nothing is saved.
            SaveUseTime();

            // num is 1-based: pager position 3 reads row index 2.
            DataRowView dr = dtbok[num - 1];
            _contentid = dr["resid"].ToString();
            starttime = DateTime.Now;
            var dir = Path.Combine(Package.PkgUtil.GetTempDirectory(), _contentid);
            var page = Path.Combine(dir, "index.html");
            // A cached index.html is loaded as it is, without wrapping it in the template again.
            if (Directory.Exists(dir) && File.Exists(page))
            {
                browser.Load(page);
                return;
            }

            string tempdir = Package.PkgGeter.GetDiredResFiles(_contentid, BaseView.F_Context.NowLessonid);
            // A null result becomes "", so Directory.Exists is false and no files are found.
            if (tempdir == null) tempdir = "";
            string fullname = "";
            var files = Directory.Exists(tempdir) ? Directory.GetFiles(tempdir, "*.html") : new string[0];
            if (files.Length > 0)
            {
                var fileInfo = new FileInfo(files[0]);
                // The first .html file found is used unless there is an index.html. It is renamed so
                // that the rest of the method and the browser always open index.html.
                if (fileInfo.Name.ToLower() != "index.html" && !File.Exists(Path.Combine(tempdir, "index.html")))
                {
                    File.Move(files[0], Path.Combine(tempdir, "index.html"));
                }
                fullname = Path.Combine(tempdir, "index.html");
                ///替换内容
                StreamReader read = new StreamReader(fullname, Encoding.UTF8);
                string content = read.ReadToEnd();
                read.Close();
                content = GetContentCore(content);
                StreamWriter write = new StreamWriter(fullname, false, Encoding.UTF8);
                write.Write(content);
                write.Close();
            }
            // No HTML file was found, so the error page is shown instead.
            if (string.IsNullOrEmpty(fullname))
            {
                fullname = Path.Combine(ChromeUC.ChromeVar.ChromeCommon.errpage);
            }
            browser.Load(fullname);


        }

        private string GetContentCore(string content)
        {
            string appdir = Application.StartupPath;
            string body = "";
            // The match is case-sensitive and needs a bare "<body>" tag. A tag with attributes or
            // in upper case makes the whole file count as the body. For "<body>ab</body>", bodyStart =
            // 0 and bodyEnd = 8, so the length taken is 8 - 0 - 6 = 2, giving "ab".
            if (content.IndexOf("<body>") != -1 && content.IndexOf("</body>") > content.IndexOf("<body>"))
            {
                int bodyStart = content.IndexOf("<body>");
                int bodyEnd = content.IndexOf("</body>");
                body = content.Substring(bodyStart + "<body>".Length, bodyEnd - bodyStart - "<body>".Length);

            }
            else
            {
                body = content;
            }
            // The template is read from other/tmpcolumn/tempcolumn.html under the application
            // folder on every call.
            StreamReader read = new StreamReader(Path.Combine(appdir, "other", "tmpcolumn", "tempcolumn.html"), Encoding.UTF8);
            string supercontent = read.ReadToEnd();
            read.Close();
            // ${appdir}$ is replaced before the body is inserted, so that placeholder inside the
            // body text is left unchanged.
            body = supercontent.Replace("${appdir}$", appdir).Replace("${content}$", body);
            return body;
        }

        /// <summary>
        /// 保存使用时间
        /// </summary>
        private int SaveUseTime()
        {
            if (_contentid == null || _contentid == "") return 0;
            int ss = 0;
            // Truncated to whole seconds, so 59.9 seconds counts as 59.
            ss = (int)(DateTime.Now - starttime).TotalSeconds;
            // The record stores ColumnID and the start time, not the resource id.
            new PeldaRix.MainDal.LearnInfoDal().SaveLearnInfo(ColumnID, starttime, ss);
            return ss;
        }

        private void ucForBackButton1_ButtonClick(object sender, EventArgs e)
        {
            UCForBackButton uc = (UCForBackButton)sender;
            // Nowno already holds the position the pager moved to.
            initContent(uc.Nowno, false);
        }

        public override void BeforeClose()
        {
            // Time is saved before teardown; browser is null afterwards, so no further content can
            // be loaded.
            SaveUseTime();
            this.panelmain.Controls.Clear();
            browser.GetBrowser().CloseBrowser(false);
            browser.Dispose();
            browser = null;
            base.BeforeClose();
        }
    }
}
