using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using BaseView;
using DBLib;
using CefSharp.WinForms;
using ICSharpCode.SharpZipLib.Zip;
using Package;
using PeldaRix.MainEntity;
using PeldaRix.MainView;
using PeldaRix.UC;
using Tests.DBLib;
using ToolLib.Library;
using UtilControl.Page;
using UpdateServer;
using Xunit;
using static Tests.Recorder.SoundTests;

namespace Tests.PeldaRix
{
    /// <summary>
    /// Jobs that run in a process started from bin/tests (the InBin helper), because the code reads
    /// and writes its files under Application.StartupPath. Each starts the update server stand-in
    /// with the packages it names, built from tests/PeldaRix/server.
    /// </summary>
    public static partial class ShellJobs
    {
        private static readonly string Sys = Path.Combine(TestPackage.Root, "sys");

        /// <summary>
        /// Runs a job of this class, or of the class jobs, in a process started from bin/tests and fails with its output.
        /// </summary>
        internal static void InBin(string job, Type jobs = null)
        {
            ProcessStartInfo psi = new ProcessStartInfo("mono", "InBin.exe " + (jobs ?? typeof(ShellJobs)).FullName + " " + job);
            psi.WorkingDirectory = TestPackage.Root;
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            // A temporary folder of its own, which the jobs may look into.
            string tmp = Path.Combine(Path.GetTempPath(), "inbin-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(tmp);
            psi.EnvironmentVariables["TMPDIR"] = tmp;
            Process p = Process.Start(psi);
            Task<string> output = p.StandardOutput.ReadToEndAsync();
            if (!p.WaitForExit(60000))
            {
                // A job that waits for ever (on a box it does not answer): Mono writes the stack of
                // every thread to the output on SIGQUIT, then the job is ended and fails.
                Process.Start("kill", "-QUIT " + p.Id).WaitForExit();
                p.WaitForExit(5000);
                p.Kill();
            }
            p.WaitForExit();
            Directory.Delete(tmp, true);
            Assert.True(p.ExitCode == 0, output.Result);
        }

        #region --- packages and screens ---

        /// <summary>
        /// A folder for the stand-in holding editions.txt and the named packages: each package
        /// folder zipped, after its &lt;key&gt;/&lt;lessonid&gt;/ folders were zipped into lesson packages
        /// &lt;lessonid&gt;.data and its &lt;key&gt;.mdb.sql made into the database &lt;key&gt;.mdb.
        /// </summary>
        internal static string ServerRoot(params string[] packages)
        {
            string src = Path.Combine(TestPackage.Root, "PeldaRix", "server");
            string root = Path.Combine(Path.GetTempPath(), "server-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            File.Copy(Path.Combine(src, "editions.txt"), Path.Combine(root, "editions.txt"));
            foreach (string name in packages)
            {
                AddPackage(root, name);
            }
            return root;
        }

        internal static void AddPackage(string root, string name)
        {
            string work = Path.Combine(Path.GetTempPath(), "work-" + Guid.NewGuid().ToString("N"));
            foreach (string file in Directory.GetFiles(Path.Combine(TestPackage.Root, "PeldaRix", "server", name), "*", SearchOption.AllDirectories))
            {
                string dest = work + file.Substring(Path.Combine(TestPackage.Root, "PeldaRix", "server", name).Length);
                Directory.CreateDirectory(Path.GetDirectoryName(dest));
                File.Copy(file, dest);
            }
            foreach (string key in Directory.GetDirectories(work))
            {
                foreach (string lesson in Directory.GetDirectories(key))
                {
                    new FastZip().CreateZip(lesson + ".data", lesson, true, null);
                    Directory.Delete(lesson, true);
                }
            }
            foreach (string sql in Directory.GetFiles(work, "*.mdb.sql"))
            {
                TestPackage.MakeDatabase(sql.Substring(0, sql.Length - 4), Path.Combine(TestPackage.Root, "DBLib", "subject.sql"), sql);
                File.Delete(sql);
            }
            new FastZip().CreateZip(Path.Combine(root, name + ".zip"), work, true, null);
            Directory.Delete(work, true);
        }

        internal static FormMain ShowMain()
        {
            F_Context.SizeMode = ESizeMode.Size1024;
            FormMain main = new FormMain();
            F_Context.FormRoot = main;
            main.Show();
            return main;
        }

        /// <summary>
        /// The tiles of unit yw01rj05 in a UCShow, as ViewDir shows a level of lessons
        /// </summary>
        private static Control ShowUnit(FormMain main)
        {
            Control show = (Control)Activator.CreateInstance(typeof(F_Context).Assembly.GetType("PeldaRix.UC.UCShow"), true);
            show.GetType().GetProperty("Catalogid").SetValue(show, "yw01rj05");
            main.Controls.Add(show);
            show.GetType().GetMethod("LoadAll").Invoke(show, null);
            Pump(200);
            return show;
        }

        /// <summary>
        /// Pumps messages until the download tasks have ended
        /// </summary>
        internal static void WaitDownloads(Action whilst)
        {
            DateTime end = DateTime.Now.AddSeconds(60);
            while (CataThreadsModel.ThreadDownList.Count > 0 && DateTime.Now < end)
            {
                whilst();
                Pump(20);
            }
            Assert.Empty(CataThreadsModel.ThreadDownList);
        }

        private static string[] Ids(DataView dv)
        {
            return dv.Cast<DataRowView>().Select(r => r["id"].ToString()).ToArray();
        }

        #endregion

        /// <summary>
        /// A lesson tile of a lesson not installed offers its download; the download runs with
        /// progress, installs the full package and the update after it, and the lesson's content
        /// can then be deleted from its context menu, which offers the download again.
        /// </summary>
        public static void LessonDownloadsAndItsContentIsDeleted()
        {
            VersionServer server = new VersionServer(ServerRoot("yw01rj0501@1", "yw01rj0501@2-up"));
            server.Start();
            try
            {
                FormMain main = ShowMain();
                Control show = ShowUnit(main);
                Control tile = Field<FlowLayoutPanel>(show, "flowLayoutPanelmain").Controls[0];
                Label lbdown = Field<Label>(tile, "lbdown");
                Control progress = Field<Control>(tile, "updateControler1");
                Assert.True(lbdown.Visible);

                Click(lbdown);
                bool shown = false;
                WaitDownloads(() => shown |= progress.Visible);
                Assert.True(shown);
                Assert.Equal(100.0, ((DownTaskModel)progress.GetType().GetField("DM").GetValue(progress)).percentage);
                Assert.False(progress.Visible);
                Assert.False(lbdown.Visible);
                Assert.True(File.Exists(Path.Combine(Sys, "ywrj", "yw01rj0501.data")));
                Assert.Equal(new[] { "yw01rj050101", "yw01rj050102" }, Ids(CatalogUtil.GetSubCataObjByID("yw01rj0501")));
                Assert.Equal("曲曲折折的荷塘上面，弥望的是田田的叶子。\r\n", PkgGeter.GetFileContent("r501", "yw01rj050101", "hetang.txt"));
                Assert.Empty(Directory.GetFileSystemEntries(Path.Combine(Sys, "DownLoadTmp")));

                ContextMenuStrip menu = Field<Label>(tile, "lbtitle").ContextMenuStrip;
                Assert.Equal(new[] { "将删除课程已下载内容，删除成功后改课将无法使用，是否确定？" }, Answering(null, () => menu.Items[0].PerformClick()));
                Assert.False(File.Exists(Path.Combine(Sys, "ywrj", "yw01rj0501.data")));
                Assert.Equal(new[] { "yw01rj0501" }, Ids(DataBaseUtil.GetDataView("ywrj", "select id from [catalog] where id like 'yw01rj0501%'")));
                Assert.True(lbdown.Visible);
                main.Close();
            }
            finally
            {
                server.Stop();
            }
        }
    
        private class Screen : V_Screen
        {
            public int Inits;

            public override void InitUIMain()
            {
                Inits++;
            }
        }

        private static VersionListView OpenEditions(V_Screen parent)
        {
            VersionListView dialog = new VersionListView();
            dialog._parent = parent;
            dialog.NowSbjCode = "yw";
            F_Context.FormRoot.ShowDialog(dialog);
            Pump(100);
            return dialog;
        }

        private static T Row<T>(VersionListView dialog, string panel, string label, string text) where T : Control
        {
            return Field<FlowLayoutPanel>(dialog, panel).Controls.OfType<T>().First(r => Field<Label>(r, label).Text.Contains(text));
        }

        private static string InstalledVersion(string edition)
        {
            DataView dv = DataBaseUtil.GetDataView("select [version] from InstalledSubject where SubjectCode='yw' and BookEditCode='" + edition + "'");
            return dv.Count > 0 ? dv[0][0].ToString() : null;
        }

        /// <summary>
        /// The editions dialog lists the server's editions of the subject: one is installed, a third
        /// one is refused, the installed one is updated once the server has a newer version, and it is
        /// uninstalled again.
        /// </summary>
        public static void EditionIsInstalledUpdatedAndUninstalled()
        {
            string root = ServerRoot("ywsj@1");
            VersionServer server = new VersionServer(root);
            server.Start();
            try
            {
                FormMain main = ShowMain();
                Screen parent = new Screen();
                main.ShowScreen(parent);
                VersionListView dialog = OpenEditions(parent);
                Assert.Equal(new[] { "人教版", "苏教版", "北师大版" }, Field<FlowLayoutPanel>(dialog, "flpversion").Controls.Cast<Control>().Select(r => Field<Label>(r, "lblname").Text));
                Assert.True(Field<Label>(Row<UCSbjVersionItem>(dialog, "flpversion", "lblname", "人教版"), "lbdelete").Visible);

                Click(Field<Label>(Row<UCSbjVersionItem>(dialog, "flpversion", "lblname", "苏教版"), "lblredowload"));
                WaitDownloads(() => { });
                Assert.Equal(1, parent.Inits);
                Assert.Equal("1", InstalledVersion("sj"));
                Assert.True(File.Exists(Path.Combine(Sys, "ywsj", "yw01sj0101.data")));
                Assert.Equal("苏教版必修一", CatalogUtil.GetCatalogNameByID("yw01sj"));
                Assert.True(Field<Label>(Row<UCSbjVersionItem>(dialog, "flpversion", "lblname", "苏教版"), "lbdelete").Visible);
                Assert.Equal(new[] { "该学科已经安装了两个版本，不能继续安装新版本！" },
                    Answering(null, () => Click(Field<Label>(Row<UCSbjVersionItem>(dialog, "flpversion", "lblname", "北师大版"), "lblredowload"))));
                dialog.CloseMe();

                AddPackage(root, "ywsj@2-up");
                dialog = OpenEditions(parent);
                VersionUpdate update = Row<VersionUpdate>(dialog, "flpupdate", "lbtitle", "苏教版");
                Assert.True(Field<Label>(Row<VersionUpdate>(dialog, "flpupdate", "lbtitle", "人教版"), "lbtitle").Text.EndsWith("已是最新"));
                Click(Field<Label>(update, "lbupdatebtn"));
                WaitDownloads(() => { });
                Assert.Equal("2", InstalledVersion("sj"));
                Assert.Equal("语文苏教版----已是最新", Field<Label>(update, "lbtitle").Text);
                Assert.Equal("第二专题", CatalogUtil.GetCatalogNameByID("yw01sj02"));

                Assert.Equal(new[] { "将删除该版本基础数据及已下载所有课程数据，确定要删除么？", "卸载版本完成！" },
                    Answering(null, () => Click(Field<Label>(Row<UCSbjVersionItem>(dialog, "flpversion", "lblname", "苏教版"), "lbdelete"))));
                Assert.Equal(2, parent.Inits);
                Assert.Null(InstalledVersion("sj"));
                Assert.False(File.Exists(Path.Combine(Sys, "ywsj.mdb")));
                Assert.False(Directory.Exists(Path.Combine(Sys, "ywsj")));
                Assert.Equal("", CatalogUtil.GetCatalogNameByID("yw01sj"));
                main.Close();
            }
            finally
            {
                server.Stop();
            }
        }
    
        /// <summary>
        /// A tall cover is scaled to the tile's height in memory, writing no temporary file.
        /// </summary>
        public static void TallCoverIsScaledWithoutTempFiles()
        {
            string cover = Path.Combine(Sys, "ywrj", "yw01rj0502.jpg");
            using (Bitmap bmp = new Bitmap(100, 200))
            {
                bmp.Save(cover, ImageFormat.Jpeg);
            }
            try
            {
                FormMain main = ShowMain();
                Control show = ShowUnit(main);
                Control tile = Field<FlowLayoutPanel>(show, "flowLayoutPanelmain").Controls[1];
                Assert.Equal(new Size(25, 50), Field<Label>(tile, "lbicon").Image.Size);
                Assert.Empty(Directory.GetFiles(Path.GetTempPath(), "*.tmp"));
                main.Close();
            }
            finally
            {
                File.Delete(cover);
            }
        }

        /// <summary>
        /// The library lists the books of its lesson: a favourite is marked and unmarked, a book not
        /// downloaded does not open, its download can be cancelled and then runs, and the book opens.
        /// </summary>
        public static void LibraryBooksAreMarkedDownloadedAndOpened()
        {
            DataBaseUtil.ExeSQL("insert into LibBook(id,Name,Descript,IsEnjoy) values('yw01rj050301','唐诗选读','唐诗三百首选','0'),('yw01rj050302','宋词选读','宋词选','1')");
            VersionServer server = new VersionServer(ServerRoot("yw01rj050302@1"));
            server.Start();
            try
            {
                FormMain main = ShowMain();
                FormLib lib = new FormLib();
                lib.Subject = "yw01rj0503";
                lib.Show();
                Pump(100);
                UCLibBookVersionItem[] books = Field<FlowLayoutPanel>(lib, "flpbooks").Controls.OfType<UCLibBookVersionItem>().ToArray();
                Assert.Equal(new[] { "唐诗选读", "宋词选读" }, books.Select(b => b.BookName));
                Assert.False(Field<Label>(books[0], "lbldown").Visible);
                Assert.True(Field<Label>(books[1], "lbldown").Visible);

                Click(Field<PictureBox>(books[0], "pbfav"));
                Assert.Equal("1", DataBaseUtil.GetDataView("select IsEnjoy from LibBook where id='yw01rj050301'")[0][0]);
                Click(Field<PictureBox>(books[0], "pbfav"));
                Assert.Equal("0", DataBaseUtil.GetDataView("select IsEnjoy from LibBook where id='yw01rj050301'")[0][0]);

                Assert.Equal(new[] { "本图书未下载,请下载后使用！" }, Answering(null, () => Click(Field<Label>(books[1], "lbltitle"))));
                Control progress = Field<Control>(books[1], "updateControler1");
                Click(Field<Label>(books[1], "lbldown"));
                Click(Field<Label>(progress, "lbldelete"));
                WaitDownloads(() => { });
                Assert.True(Field<Label>(books[1], "lbldown").Visible);
                Assert.False(File.Exists(Path.Combine(Sys, "ywrj", "yw01rj050302.data")));

                Click(Field<Label>(books[1], "lbldown"));
                WaitDownloads(() => { });
                Assert.False(Field<Label>(books[1], "lbldown").Visible);
                Click(Field<Label>(books[1], "lbltitle"));
                string text = Field<TextBox>(lib, "txtbook").Text;
                Assert.StartsWith("《宋词选读》", text);
                Assert.Contains("poems.txt", text);
                Assert.Contains("宋词选读：明月几时有", text);
                lib.Close();
                main.Close();
            }
            finally
            {
                server.Stop();
                DataBaseUtil.ExeSQL("delete from LibBook where id like 'yw01rj0503%'");
            }
        }

        /// <summary>
        /// An HTML column shows its first page wrapped in the column template (index.html when the
        /// resource has more pages), turns to the next resource, and closes its browser.
        /// </summary>
        public static void ColumnPageIsWrappedAndPaged()
        {
            FormMain main = ShowMain();
            F_Context.NowLessonid = "yw01rj0506";
            ColumnViewBrowserColumn column = new ColumnViewBrowserColumn();
            column.ColumnID = "yw01rj050601";
            main.ShowView(column);
            column.initBok(column.ColumnID);
            ChromiumWebBrowser browser = Field<ChromiumWebBrowser>(column, "browser");
            string page = Path.Combine(PkgUtil.GetTempDirectory(), "r506", "index.html");
            Assert.Equal(page, browser.Address);
            Assert.Contains("<body><p>荷塘月色</p></body>", File.ReadAllText(page));

            Click(Field<UCForBackButton>(column, "ucForBackButton1").Controls["lblFor"]);
            page = Path.Combine(PkgUtil.GetTempDirectory(), "r507", "index.html");
            Assert.Equal(page, browser.Address);
            Assert.Contains("<body><p>第二页</p></body>", File.ReadAllText(page));

            column.BeforeClose();
            Assert.Equal("", browser.Address);
            Assert.True(browser.IsDisposed);
            main.Close();
        }
    }
}
