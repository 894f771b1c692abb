/*
 * Tests the PeldaRix shell: the subject list, a subject's catalogue and the lesson views that its
 * tiles open. Three facts hand a ShellJobs job to ShellJobs.InBin by name, and the fourth runs in
 * place. ShellJobs creates view factories by type name through reflection, opens the 语文 catalogue
 * from the subject list, clicks the edition cover, and finds tiles by the id in their Catalog row.
 * Jobs that need a version server or lesson server start it before a try block and stop it in
 * finally, where the subject row they inserted is also deleted.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BaseView;
using DBLib;
using LessonService;
using PeldaRix.MainView;
using PeldaRix.UC;
using Tests.DBLib;
using UpdateServer;
using Xunit;
using static Tests.Recorder.RecorderTests;
using static Tests.Recorder.SoundTests;

namespace Tests.PeldaRix
{
    /// <summary>
    /// The shell as PeldaRix.exe shows it: the subject list, a subject's catalogue (ViewDir) and the
    /// lessons it opens by type.
    /// </summary>
    [Collection("DataLayer")]
    public class CatalogueTests
    {
        [Fact]
        public void CatalogueOpensFromTheSubjectList()
        {
            // nameof keeps the job name passed to InBin tied to the method it names.
            ShellJobs.InBin(nameof(ShellJobs.CatalogueOpensFromTheSubjectList));
        }

        [Fact]
        public void EveryLessonTypeOpensAndClosesBackToTheCatalogue()
        {
            ShellJobs.InBin(nameof(ShellJobs.EveryLessonTypeOpensAndClosesBackToTheCatalogue));
        }

        [Fact]
        public void LessonOpensEachColumnByItsResType()
        {
            ShellJobs.InBin(nameof(ShellJobs.LessonOpensEachColumnByItsResType));
        }

        /// <summary>
        /// A subject with no block installed opens none and offers the editions dialog for a block; the mouse wheel scrolls the
        /// catalogue its way and no further than the end; the block shown keeps its highlight.
        /// </summary>
        [Fact]
        public void CatalogueWithoutBlocksWheelAndCurrentBlock()
        {
            FormMain main = ShellJobs.ShowMain();
            V_Screen sx = (V_Screen)ShellJobs.Factory("ViewDirFactory").CreateView("sx");
            main.ShowScreen(sx);
            // The 数学 subject has no block installed, so its catalogue shows nothing.
            Assert.Empty(Field<FlowLayoutPanel>(sx, "flpmain").Controls);
            Assert.Equal(new[] { "学科【数学】尚未安装此模块，请进入版本管理选择相应版本进行安装！" }, Answering(null, () => Click(Field<Label>(sx, "lbmain1"))));
            // Clicking the block opens the editions dialog on top of the main form; its _parent is
            // the subject screen it came from.
            VersionListView dialog = (VersionListView)main.Controls[0];
            Assert.Same(sx, dialog._parent);
            dialog.CloseMe();
            sx.CloseMe();

            ViewDir dir = ShellJobs.OpenCatalogue(main);
            Label block = Field<Label>(dir, "lbmain1");
            // Clicking the block that is already shown leaves it the very same Image object.
            Image selected = block.Image;
            Click(block);
            Assert.Same(selected, block.Image);

            ShellJobs.ClickCover(dir);
            FlowLayoutPanel flpmain = Field<FlowLayoutPanel>(dir, "flpmain");
            // Calls the private wheel handler directly with a chosen delta; -120 is one notch
            // down.
            Action<int> wheel = delta => dir.GetType().GetMethod("flpmain_MouseWheel", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(dir, new object[] { flpmain, new MouseEventArgs(MouseButtons.None, 0, 0, 0, delta) });
            Assert.True(flpmain.VerticalScroll.Visible);
            wheel(-120);
            // One notch down scrolls by 10, and one notch up goes back to 0.
            Assert.Equal(10, flpmain.VerticalScroll.Value);
            wheel(120);
            Assert.Equal(0, flpmain.VerticalScroll.Value);
            // 200 notches are more than enough to reach the end, which shows that scrolling stops
            // there.
            for (int i = 0; i < 200; i++)
            {
                wheel(-120);
            }
            // In WinForms the largest value a user can scroll to is Maximum - LargeChange + 1, and
            // this is where the wheel stops.
            Assert.Equal(flpmain.VerticalScroll.Maximum - flpmain.VerticalScroll.LargeChange + 1, flpmain.VerticalScroll.Value);
            main.Close();
        }
    }

    public static partial class ShellJobs
    {
        internal static IViewFactory Factory(string name)
        {
            // The true argument lets Activator use a non-public constructor. An unknown name makes
            // GetType return null, and CreateInstance then throws.
            return (IViewFactory)Activator.CreateInstance(typeof(ViewDir).Assembly.GetType("PeldaRix.MainView." + name), true);
        }

        /// <summary>
        /// The subject list as PeldaRix.exe starts with it, and 语文 clicked in it
        /// </summary>
        internal static ViewDir OpenCatalogue(FormMain main)
        {
            // The subject list factory takes an empty id.
            V_Screen list = (V_Screen)Factory("ViewSbjFactory").CreateView("");
            main.ShowScreen(list);
            Pump(50);
            // Pump gives the list time to load before the click, and the catalogue time to replace
            // it after; the catalogue is then main.Controls[0].
            Click(Field<FlowLayoutPanel>(list, "flpsbj").Controls["lbsbjyw"]);
            Pump(50);
            return (ViewDir)main.Controls[0];
        }

        /// <summary>
        /// The cover of 人教版必修一 in block 01: the edition's units, each with its lesson tiles
        /// </summary>
        internal static void ClickCover(ViewDir dir)
        {
            // Single throws unless the catalogue shows exactly one cover.
            Click(Field<FlowLayoutPanel>(dir, "flpmain").Controls.OfType<UCCover>().Single().Controls["lbname"]);
        }

        private static IEnumerable<Control> Tiles(ViewDir dir)
        {
            // Each unit panel in flpmain holds its tiles in flowLayoutPanelmain; these are
            // flattened in unit order.
            return Field<FlowLayoutPanel>(dir, "flpmain").Controls.Cast<Control>()
                .SelectMany(show => Field<FlowLayoutPanel>(show, "flowLayoutPanelmain").Controls.Cast<Control>());
        }

        private static string Id(Control tile)
        {
            // Reads the tile's Catalog property by reflection, so any tile type that has one
            // works; its id column names the lesson.
            return ((System.Data.DataRowView)tile.GetType().GetProperty("Catalog").GetValue(tile))["id"].ToString();
        }

        /// <summary>
        /// A left click on a lesson tile's title, answering the messages it shows; returns them
        /// </summary>
        private static List<string> Open(ViewDir dir, string id)
        {
            // First throws if no tile has that id. The click is raised through OnMouseClick with
            // the left button, and its messages are gathered by Answering.
            Control title = Field<Label>(Tiles(dir).First(t => Id(t) == id), "lbtitle");
            return Answering(null, () => typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(title, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) }));
        }

        private static string[] Texts(Control panel)
        {
            return panel.Controls.Cast<Control>().Select(c => c.Text).ToArray();
        }

        /// <summary>
        /// 语文 with its comprehensive package registered: blocks named by it, block 01 with the
        /// edition's cover, the edition's units and tiles, breadcrumb and back; the last study is
        /// shown and continued; a lesson not installed is downloaded when opened, then opens.
        /// </summary>
        public static void CatalogueOpensFromTheSubjectList()
        {
            // Registers the 语文 comprehensive package with an empty BookEditCode; the finally block
            // deletes exactly that row.
            DataBaseUtil.ExeSQL("insert into InstalledSubject(SubjectCode,SubjectName,BookEditCode,BookEditName,[section],SectionName,[version],RunAtHD) values('yw','语文','','综合','gz','高中','1',1)");
            // With LearnInfo emptied there is no last study, so lbcontinue starts hidden.
            DataBaseUtil.ExeSQL("delete from LearnInfo");
            // The server offers the two packages named for lesson yw01rj0501, which the download
            // at the end of the test fetches.
            VersionServer server = new VersionServer(ServerRoot("yw01rj0501@1", "yw01rj0501@2-up"));
            server.Start();
            try
            {
                FormMain main = ShowMain();
                ViewDir dir = OpenCatalogue(main);
                Assert.Equal("吃透教材", Field<Label>(dir, "lbmain1").Text);
                Assert.False(Field<Label>(dir, "lbcontinue").Visible);
                Assert.Equal(new[] { "人教版必修一" }, Field<FlowLayoutPanel>(dir, "flpmain").Controls.OfType<UCCover>().Select(c => c.Catalogname));

                ClickCover(dir);
                FlowLayoutPanel crumbs = Field<FlowLayoutPanel>(dir, "flpPosition");
                Assert.Equal(new[] { ">>吃透教材", ">>人教版必修一" }, Texts(crumbs));
                Assert.Equal(new[] { "第一单元", "第二单元", "第三单元", "第四单元", "第五单元" },
                    Field<FlowLayoutPanel>(dir, "flpmain").Controls.Cast<Control>().Select(s => Field<Label>(s, "lbtitle").Text));
                Assert.Equal(new[] { "荷塘月色", "词语积累", "课外书库", "中国地形图", "中国地形图（PDF）", "荷塘月色（网页）" },
                    Tiles(dir).Where(t => Id(t).StartsWith("yw01rj05")).Select(t => Field<Label>(t, "lbtitle").Text));
                // lbback drops the last crumb and shows the cover again.
                Click(Field<Label>(dir, "lbback"));
                Assert.Equal(new[] { ">>吃透教材" }, Texts(crumbs));
                Assert.Single(Field<FlowLayoutPanel>(dir, "flpmain").Controls.OfType<UCCover>());

                Click(Field<Label>(dir, "lbmain2"));
                Assert.Equal(new[] { ">>完善体系" }, Texts(crumbs));
                Assert.Equal("现代文阅读", Field<Label>(Field<FlowLayoutPanel>(dir, "flpmain").Controls[0], "lbtitle").Text);
                // Clicking the first crumb, then block 1 and the cover, returns to the units for
                // the lesson steps below.
                Click(crumbs.Controls[0]);
                Click(Field<Label>(dir, "lbmain1"));
                ClickCover(dir);

                // A lesson of HTML columns, left after a while: its study is the subject's last one.
                Assert.Empty(Open(dir, "yw01rj0506"));
                ViewLesson lesson = (ViewLesson)main.Controls[0];
                Pump(1100);
                // The lesson is closed through the lbclose label inside its title, as a user
                // closes it.
                Click(Field<Label>(lesson, "lbtitle").Controls["lbclose"]);
                dir.CloseMe();
                dir = OpenCatalogue(main);
                // After the catalogue is reopened, the last study is shown with its full path and
                // today's date, and it can be continued.
                Assert.True(Field<Label>(dir, "lbcontinue").Visible);
                Assert.Equal("学习位置：吃透教材>>人教版必修一>>第五单元>>荷塘月色（网页）>>课文网页", Field<Label>(dir, "lb_lastposition").Text);
                Assert.StartsWith("学习时间：" + DateTime.Today.ToString("d"), Field<Label>(dir, "lb_laststarttime").Text);
                Click(Field<Label>(dir, "lbcontinue"));
                lesson = (ViewLesson)main.Controls[0];
                Assert.Equal("荷塘月色（网页）", Field<Label>(lesson, "lbtitle").Text);
                lesson.CloseMe();

                ClickCover(dir);
                // Opening the lesson that is not installed only shows the message and starts its
                // download.
                Assert.Equal(new[] { "本课尚未安装,稍后尝试为您下载本课！" }, Open(dir, "yw01rj0501"));
                Control tile = Tiles(dir).First(t => Id(t) == "yw01rj0501");
                bool shown = false;
                // shown |= keeps true once the tile's update control has been visible at any poll
                // during the downloads.
                WaitDownloads(() => shown |= Field<Control>(tile, "updateControler1").Visible);
                Assert.True(shown);
                // Once downloaded, the same tile opens the lesson with its two columns.
                Assert.Empty(Open(dir, "yw01rj0501"));
                lesson = (ViewLesson)main.Controls[0];
                Assert.Equal(new[] { "课文", "练习" }, Texts(Field<FlowLayoutPanel>(lesson, "flpcolumns")));
                lesson.CloseMe();
                // The messages raised by the first item of the tile's context menu are answered
                // and not checked.
                Answering(null, () => Field<Label>(tile, "lbtitle").ContextMenuStrip.Items[0].PerformClick());
                main.Close();
            }
            finally
            {
                server.Stop();
                DataBaseUtil.ExeSQL("delete from InstalledSubject where SubjectCode='yw' and BookEditCode=''");
            }
        }

        /// <summary>
        /// Each lesson type opens what ViewDir.dealCatalog names for it, and closing it shows the
        /// catalogue again.
        /// </summary>
        public static void EveryLessonTypeOpensAndClosesBackToTheCatalogue()
        {
            // Serves the ZalteVia srv folder, which the online lesson list opened below reads.
            LessonServer lessons = new LessonServer(Path.Combine(TestPackage.Root, "ZalteVia", "srv"));
            lessons.Start();
            try
            {
                FormMain main = ShowMain();
                ViewDir dir = OpenCatalogue(main);
                ClickCover(dir);
                // Each pair holds a lesson id and the name of the view type that opening it should
                // show.
                foreach (string[] lesson in new[] { new[] { "yw01rj0506", "ViewLesson" }, new[] { "yw01rj0502", "GlobleLearn" },
                    new[] { "yw01rj0102", "QuesPaperList1600" }, new[] { "yw01rj0301", "FormCWordMain" }, new[] { "yw01rj0103", "FormReread" },
                    new[] { "yw01rj0504", "FormMap" }, new[] { "yw01rj0505", "FormMap" }, new[] { "yw01rj0203", "QuesScreen" },
                    new[] { "yw01rj0401", "Screen_LessonList" } })
                {
                    Assert.Empty(Open(dir, lesson[0]));
                    V_View view = (V_View)main.Controls[0];
                    Assert.Equal(lesson[1], view.GetType().Name);
                    // Every view except the lesson list sets F_Context.NowLessonid to its own
                    // lesson.
                    Assert.True(lesson[1] == "Screen_LessonList" || lesson[0] == F_Context.NowLessonid);
                    if (lesson[0] == "yw01rj0505")
                    {
                        Assert.EndsWith("map.pdf", Field<Label>(view, "lbfile").Text);
                    }
                    if (lesson[0] == "yw01rj0401")
                    {
                        // An online lesson of the list opens its page.
                        Click(((global::ZalteVia.UC.UCLessonRow)Field<FlowLayoutPanel>(view, "flpLessons").Controls[1]).lblEnter);
                        Assert.Equal("gk0101", ((ChromeUC.UC.ViewGFEntry)main.Controls[0]).YunID);
                        ((V_View)main.Controls[0]).CloseMe();
                    }
                    view.CloseMe();
                    // Closing a lesson view always brings back the same catalogue instance.
                    Assert.Same(dir, main.Controls[0]);
                }

                // The library is a dialog of its own.
                string[] books = null;
                // The library opens as a FormLib dialog, not as a view; its book control types are
                // read, and the dialog is closed from inside WhenShown.
                WhenShown(f => f is ToolLib.Library.FormLib, form =>
                {
                    books = Field<FlowLayoutPanel>(form, "flpbooks").Controls.Cast<Control>().Select(c => c.GetType().Name).ToArray();
                    form.Close();
                }, () => Assert.Empty(Open(dir, "yw01rj0503")));
                Assert.NotNull(books);
                Assert.Same(dir, main.Controls[0]);
                main.Close();
            }
            finally
            {
                lessons.Stop();
            }
        }

        /// <summary>
        /// The interactive lesson lists its columns and opens each with the view its restype names,
        /// closing the column it leaves.
        /// </summary>
        public static void LessonOpensEachColumnByItsResType()
        {
            FormMain main = ShowMain();
            ViewDir dir = OpenCatalogue(main);
            ClickCover(dir);
            // Each array holds a lesson id, followed by the expected column view type for each
            // tab, in tab order.
            foreach (string[] lesson in new[] { new[] { "yw01rj0201", "FormJLForYW", "FormBOKTest", "FormLessQues", "FormLessQues", "FormLessQues" },
                new[] { "yw01rj0101", "FormFollowRead", "FormFollowRead" }, new[] { "yw01rj0302", "JCMain" }, new[] { "yw01rj0506", "ColumnViewBrowserColumn" } })
            {
                Assert.Empty(Open(dir, lesson[0]));
                ViewLesson view = (ViewLesson)main.Controls[0];
                Panel pncolumn = Field<Panel>(view, "pncolumn");
                Control[] tabs = Field<FlowLayoutPanel>(view, "flpcolumns").Controls.Cast<Control>().ToArray();
                // There is one tab for each expected column type.
                Assert.Equal(lesson.Length - 1, tabs.Length);
                V_ClomunView last = null;
                for (int i = 0; i < tabs.Length; i++)
                {
                    Assert.Empty(Answering(null, () => Click(tabs[i])));
                    V_ClomunView column = (V_ClomunView)pncolumn.Controls.Cast<Control>().Single();
                    Assert.Equal(lesson[i + 1], column.GetType().Name);
                    // Opening a tab disposes the column that was shown before, so pncolumn always
                    // holds a single column.
                    Assert.True(last == null || last.IsDisposed);
                    last = column;
                }
                // Closing the lesson disposes its last column and shows the catalogue again.
                Click(Field<Label>(view, "lbtitle").Controls["lbclose"]);
                Assert.True(last.IsDisposed);
                Assert.Same(dir, main.Controls[0]);
            }
            main.Close();
        }
    }
}
