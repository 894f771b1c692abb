/*
 * Drives the main form's lesson list end to end against a class fixture that runs a throttled
 * local lesson server. Each test's constructor clears the local download folders and the global
 * download lists, swaps in a resource manager whose images carry their names, and shows a fresh
 * FormMain. Tests then click row labels through the shared Click and Field helpers. They wait on
 * the message loop with Until or Pump and check texts, icons, saved files and task files.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using AxWMPLib;
using BaseView;
using DBLib;
using LessonService;
using Tests.DBLib;
using WMPLib;
using Xunit;
using ZalteVia.Model;
using ZalteVia.UC;
using ZalteVia.Util;
using ZalteVia.View;
using static Tests.Recorder.RecorderTests;
using static Tests.Recorder.SoundTests;
using Timer = System.Windows.Forms.Timer;

namespace Tests.ZalteVia
{
    /// <summary>
    /// The lesson service and download host stand-in, serving bin/tests/ZalteVia/srv, slowed so
    /// that a download can be seen part way.
    /// </summary>
    public class LessonServerFixture : IDisposable
    {
        public readonly string Root = Path.Combine(TestPackage.Root, "ZalteVia", "srv");
        private readonly LessonServer server;

        public LessonServerFixture()
        {
            // At 64 KiB, or 65536 bytes, a second, 80000 bytes take about 1.2 s, long enough to
            // pause or cancel while the percentage is between 1 and 99.
            server = new LessonServer(Root) { BytesPerSecond = 64 * 1024 };
            server.Start();
        }

        public void Dispose()
        {
            server.Stop();
        }
    }

    /// <summary>
    /// Tests in one xUnit collection never run in parallel. These tests change static state
    /// (GlobalContext, F_Context, the Resources manager) that tests running alongside would see.
    /// </summary>
    [Collection("DataLayer")]
    public class LessonListTests : IClassFixture<LessonServerFixture>, IDisposable
    {
        /// <summary>
        /// Hands out every image as a blank bitmap tagged with its resource name, so that the
        /// icon a button shows can be told apart (all placeholders are the same blank image).
        /// </summary>
        private class NamedImages : ResourceManager
        {
            /// <summary>
            /// Each call returns a new bitmap; only its Tag matters, and Icon reads it back.
            /// </summary>
            public override object GetObject(string name, CultureInfo culture)
            {
                return new Bitmap(1, 1) { Tag = name };
            }
        }

        /// <summary>
        /// The generated Resources class keeps its ResourceManager in this static field and creates
        /// one only while the field is null. Setting it sends every image lookup through
        /// NamedImages, and Dispose sets it back to null.
        /// </summary>
        private static readonly FieldInfo resourceMan = typeof(UCLessonRow).Assembly.GetType("ZalteVia.Properties.Resources")
            .GetField("resourceMan", BindingFlags.NonPublic | BindingFlags.Static);
        /// <summary>
        /// Downloads and task files: UCLessonRow puts them under Application.StartupPath, which in
        /// the tests is the test host's folder, so each test removes them again.
        /// </summary>
        private static readonly string Local = Path.Combine(Application.StartupPath, "sys", "GT");
        private readonly string served;
        private readonly FormMain main;

        public LessonListTests(LessonServerFixture fixture)
        {
            served = Path.Combine(fixture.Root, "GT");
            // Every test starts from an empty Local that holds only the download folder.
            if (Directory.Exists(Local))
            {
                Directory.Delete(Local, true);
            }
            Directory.CreateDirectory(Path.Combine(Local, "download"));
            // Resets the shared download and thread lists; the download test later checks that
            // both are empty again.
            GlobalContext.listDownLoadModel = null;
            GlobalContext.listThreadData = null;
            // Set before FormMain is built, so the images the form and its rows load carry their
            // names.
            resourceMan.SetValue(null, new NamedImages());
            F_Context.SizeMode = ESizeMode.Size1024;
            main = new FormMain();
            F_Context.FormRoot = main;
            main.Show();
        }

        public void Dispose()
        {
            main.Close();
            resourceMan.SetValue(null, null);
            Directory.Delete(Local, true);
        }

        /// <summary>
        /// The list as the shell opens lesson type "v" (ViewDir), its rows in order.
        /// </summary>
        private Screen_LessonList Open(out UCLessonRow[] rows)
        {
            // The first two characters, "yw", are passed as the first argument; the whole id gives
            // the catalog description and name.
            string id = "yw01rj0401";
            Screen_LessonList screen = new Screen_LessonList(id.Substring(0, 2), CatalogUtil.GetCatalogDesc(id), CatalogUtil.GetCatalogNameByID(id), "GT");
            main.ShowScreen(screen);
            // Cast throws if any child of flpLessons is not a row; headings are rows too.
            rows = Field<FlowLayoutPanel>(screen, "flpLessons").Controls.Cast<UCLessonRow>().ToArray();
            return screen;
        }

        /// <summary>
        /// A file the host serves for a lesson, made here.
        /// </summary>
        private string Serve(string lessonId, string name, int size)
        {
            string file = Path.Combine(served, lessonId, name);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            byte[] data = new byte[size];
            // Seeded with the size, so files of equal size hold equal bytes; the saved copies are
            // later compared byte for byte.
            new Random(size).NextBytes(data);
            File.WriteAllBytes(file, data);
            return file;
        }

        /// <summary>
        /// Lets the message loop run until done holds, 15 s at the most.
        /// </summary>
        private static void Until(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(15);
            // On timeout it returns without failing, and the assertion that follows reports the
            // failure.
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        private static int Percent(UCLessonRow row)
        {
            string text = row.lblDownLoad.Text;
            // For example, "37%" gives 37, and any text without a trailing % gives -1, such as the
            // empty text of a row that is not downloading.
            return text.EndsWith("%") ? int.Parse(text.TrimEnd('%')) : -1;
        }

        private static string Icon(Label label)
        {
            // Tag holds the resource name that NamedImages gave the image; a label without an
            // image throws here.
            return (string)label.Image.Tag;
        }

        [Fact]
        public void ListShowsTheLessonsAndEnterOpensOne()
        {
            File.WriteAllText(Path.Combine(Local, "download", "gk0201.ver"), "2");
            Screen_LessonList screen = Open(out UCLessonRow[] rows);
            string[] opened = null;
            screen.Lesson_WebClick += id => opened = new[] { id };

            Assert.Equal("高考冲刺", Field<Label>(screen, "lblTitle").Text);
            Assert.Equal(new[] { "第一章 现代文阅读", "论述类文本阅读 - 筛选并整合信息", "实用类文本阅读", "第二章 古诗文阅读", "文言文阅读 - 实词与虚词" },
                rows.Select(r => Field<Label>(r, "lblName").Text));
            Assert.Equal(new[] { "title_icon_1", "title_icon_2", "title_icon_2", "title_icon_1", "title_icon_3" },
                rows.Select(r => Icon(r.Controls.OfType<Label>().First(l => l.Size == new Size(24, 24)))));
            // Headings have no buttons; details only with two entries besides 描述; the download
            // panel for lessons not downloaded (点击下载) or with a newer version (gk0201: 2 < 3).
            Assert.Equal(new[] { false, true, true, false, true }, rows.Select(r => r.lblEnter.Visible));
            Assert.Equal(new[] { false, true, false, false, false }, rows.Select(r => Field<Label>(r, "lblDetail").Visible));
            Assert.Equal(new[] { false, true, true, false, true }, rows.Select(r => Field<Panel>(r, "panelDownload").Visible));
            Assert.False(Field<Label>(rows[4], "lblCancel").Visible);

            // Clicking a heading's name opens nothing; a lesson opens through lblEnter or through
            // its name.
            Click(Field<Label>(rows[0], "lblName"));
            Assert.Null(opened);
            Click(rows[1].lblEnter);
            Assert.Equal(new[] { "gk0101" }, opened);
            Click(Field<Label>(rows[2], "lblName"));
            Assert.Equal(new[] { "gk0102" }, opened);

            Click(Field<Label>(screen, "lblBack"));
            Assert.DoesNotContain(screen, main.Controls.Cast<Control>());
        }

        [Fact]
        public void DetailsShowTheLessonAndPlayItsVideos()
        {
            Open(out UCLessonRow[] rows);
            string title = null, info = null;
            string[] buttons = null, buttons2 = null;
            double duration = 0, position = 0;
            Timer progress = null;
            bool ticking = false;
            Exception error = null;
            // The handler runs on the DetailForm the click shows. It closes the form at its end,
            // so the click returns and the asserts below run afterwards.
            WhenShown(f => f is DetailForm, form =>
            {
                try
                {
                    title = form.Text;
                    info = Field<TextBox>(form, "txtInfo").Text;
                    NewUCMediaPlayer player = Field<NewUCMediaPlayer>(form, "ucPlayer");
                    AxWindowsMediaPlayer axmp = Field<AxWindowsMediaPlayer>(player, "axmp");
                    Panel videos = Field<Panel>(player, "panelVideos");
                    // The first video starts on its own when the form opens, and its duration (5
                    // s) is read once it plays.
                    Until(() => axmp.playState == WMPPlayState.wmppsPlaying);
                    duration = axmp.currentMedia.duration;
                    buttons = videos.Controls.Cast<Label>().Select(l => l.Text).ToArray();

                    Click(videos.Controls[1]);
                    // Waits until the clicked item is both the current one and playing.
                    Until(() => player.currentItem.FileName == "02@例题.mp4" && axmp.playState == WMPPlayState.wmppsPlaying);
                    buttons2 = videos.Controls.Cast<Label>().Select(l => l.Text).ToArray();
                    // After about 1.2 s of play, the position is expected to lie between 1 and 2
                    // seconds.
                    Pump(1200);
                    position = axmp.Ctlcontrols.currentPosition;
                    // One progress timer, whichever video plays; it stops with the player.
                    progress = Field<Timer>(player, "timerplayer");
                    ticking = progress.Enabled;
                }
                catch (Exception ex)
                {
                    // Thrown out of the timer's tick it would stop the dialog's loop.
                    error = ex;
                }
                form.Close();
            }, () => Click(Field<Label>(rows[1], "lblDetail")));

            // Checked first, because a failure inside the handler leaves the later values unset.
            Assert.Null(error);
            Assert.Equal("论述类文本阅读", title);
            Assert.Equal("描述：读懂论述文的观点与论证\r\n主讲：王老师", info);
            Assert.Equal(5, duration);
            Assert.Equal(new[] { "导入", "02" }, buttons);
            Assert.Equal(new[] { "01", "例题" }, buttons2);
            Assert.InRange(position, 1, 2);
            Assert.True(ticking);
            Assert.False(progress.Enabled);
        }

        [Fact]
        public void LessonDownloadsPausesResumesAndIsDeleted()
        {
            // Two 40000-byte files for gk0101 and one 80000-byte file for gk0102.
            string a = Serve("gk0101", "a.zip", 40000), b = Serve("gk0101", "b.zip", 40000);
            Serve("gk0102", "c.zip", 80000);
            Screen_LessonList screen = Open(out UCLessonRow[] rows);
            UCLessonRow row = rows[1];
            // This task file holds the download's state while it runs or is paused.
            string task = Path.Combine(Local, "downloadCache", "gk0101.xml");
            string saved = Path.Combine(Local, "download", "gk0101");

            Click(row.lblDownLoad);
            // The pause comes only after the first bytes arrive, so the paused percentage lies
            // between 1 and 99.
            Until(() => Percent(row) > 0);
            Click(row.lblStart);
            Assert.Equal("继续", Field<Label>(row, "lblText2").Text);
            Assert.Equal("new_start_1", Icon(row.lblStart));
            Assert.Equal("Paused", LessonDownLoadUtil.GetLessonDownLoadModel(task).Status);
            // The wait lets writes already under way finish before the percentage and the saved
            // bytes are measured. Both must then stay unchanged for another 0.5 s.
            Pump(300);
            int paused = Percent(row);
            long size = Directory.GetFiles(saved).Sum(f => new FileInfo(f).Length);
            Pump(500);
            Assert.InRange(paused, 1, 99);
            Assert.Equal(paused, Percent(row));
            Assert.Equal(size, Directory.GetFiles(saved).Sum(f => new FileInfo(f).Length));

            Click(row.lblStart);
            Assert.Equal("暂停", Field<Label>(row, "lblText2").Text);
            Assert.Equal("new_zt1", Icon(row.lblStart));
            // The percent label hides when the download completes and keeps its last text, 100%.
            Until(() => !row.lblDownLoad.Visible);
            Assert.Equal("100%", row.lblDownLoad.Text);
            Assert.True(row.lblEnter.Visible);
            Assert.Equal(File.ReadAllBytes(a), File.ReadAllBytes(Path.Combine(saved, "a.zip")));
            Assert.Equal(File.ReadAllBytes(b), File.ReadAllBytes(Path.Combine(saved, "b.zip")));
            // A finished download removes its task file and leaves the shared list empty but not
            // null.
            Assert.False(File.Exists(task));
            Assert.Empty(GlobalContext.listDownLoadModel);

            // Deleted while it downloads: the files and the task go, the row offers the download again.
            UCLessonRow other = rows[2];
            Click(other.lblDownLoad);
            Until(() => Percent(other) > 0);
            // Cancelled part way, about 1.2 s of download at the fixture's rate.
            Click(Field<Label>(other, "lblCancel"));
            Until(() => Field<Label>(other, "lblText1").Text == "点击下载");
            Assert.Equal("", other.lblDownLoad.Text);
            Assert.False(File.Exists(Path.Combine(Local, "download", "gk0102", "c.zip")));
            Assert.False(File.Exists(Path.Combine(Local, "downloadCache", "gk0102.xml")));
            Assert.Empty(GlobalContext.listThreadData);

            // Opened again, the list knows the downloaded version.
            screen.CloseMe();
            Open(out rows);
            // The heading is skipped. gk0101 no longer shows the download panel; the deleted
            // gk0102 and the last lesson still do.
            Assert.Equal(new[] { false, true, false, true }, rows.Skip(1).Select(r => Field<Panel>(r, "panelDownload").Visible));
        }

        [Fact]
        public void ResumedFromAnotherRowShowsThePauseIcon()
        {
            Serve("gk0101", "a.zip", 80000);
            LessonModel model = LessonUtil.GetLessons("ywgk")[1];
            // Two rows of the same lesson, made before it downloads (as a second list would).
            UCLessonRow first = new UCLessonRow(), second = new UCLessonRow();
            first.Init(model);
            second.Init(model);
            second.Top = first.Height;
            main.Controls.Add(first);
            main.Controls.Add(second);

            Click(first.lblDownLoad);
            Until(() => Percent(first) > 0);
            // Paused from the first row, then resumed by clicking the second row's download label.
            // The second row must show the running state.
            Click(first.lblStart);
            Click(second.lblDownLoad);
            Assert.Equal("暂停", Field<Label>(second, "lblText2").Text);
            Assert.Equal("new_zt1", Icon(second.lblStart));
            Until(() => !second.lblDownLoad.Visible);
            Assert.Equal("100%", second.lblDownLoad.Text);
        }
    }
}
