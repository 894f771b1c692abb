/*
 * Each shell job that reads or writes files under the startup folder runs in its own process
 * through ShellJobs.InBin, so its fact passes only when that process exits with code 0. The other
 * facts build their view in this process on a main form from ShellJobs.ShowMain and check what the
 * view loaded. Each then closes the view through its title bar and expects the main form to have
 * no controls left.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BaseView;
using CefSharp.WinForms;
using ChromeUC.UC;
using WordLearn;
using Xunit;
using ZKCC;
using static Tests.Recorder.SoundTests;

namespace Tests.PeldaRix
{
    /// <summary>
    /// The shell's downloads, editions and the screens it opens for lesson types 2, 3, 5, 8, a and
    /// v, each as ViewDir opens it.
    /// </summary>
    [Collection("DataLayer")]
    public class ShellTests
    {
        /// <summary>
        /// Clicks 关闭 on a screen's title bar
        /// </summary>
        private static void Close(Control view)
        {
            // The close control is looked up among the children of the title label, not among the
            // view's own children.
            Click(Field<Label>(view, "lbtitle").Controls["lbclose"]);
        }

        [Fact]
        public void LessonDownloadsAndItsContentIsDeleted()
        {
            // Only the job's name is passed on. InBin fails this fact with the job's standard
            // output when the child exits non-zero or is stopped after its 60-second wait.
            ShellJobs.InBin(nameof(ShellJobs.LessonDownloadsAndItsContentIsDeleted));
        }

        [Fact]
        public void TallCoverIsScaledWithoutTempFiles()
        {
            ShellJobs.InBin(nameof(ShellJobs.TallCoverIsScaledWithoutTempFiles));
        }

        [Fact]
        public void EditionIsInstalledUpdatedAndUninstalled()
        {
            ShellJobs.InBin(nameof(ShellJobs.EditionIsInstalledUpdatedAndUninstalled));
        }

        [Fact]
        public void LibraryBooksAreMarkedDownloadedAndOpened()
        {
            ShellJobs.InBin(nameof(ShellJobs.LibraryBooksAreMarkedDownloadedAndOpened));
        }

        [Fact]
        public void ColumnPageIsWrappedAndPaged()
        {
            ShellJobs.InBin(nameof(ShellJobs.ColumnPageIsWrappedAndPaged));
        }

        [Fact]
        public void WordLessonShowsItsContentAndCloses()
        {
            FormMain main = ShellJobs.ShowMain();
            // The factory builds the view from a lesson id, and the cast expects a V_Screen back.
            V_Screen v1 = (V_Screen)new GlobleLearnFactory().CreateView("yw01rj0502");
            bool closed = false;
            v1.OnCloseMe += () => closed = true;
            main.ShowScreen(v1);
            Pump(100);
            Assert.Equal("词语积累", Field<Label>(v1, "lbtitle").Text);
            // The expected text joins a header line, the file's content with its own CRLF kept,
            // and a trailing Environment.NewLine. On Mono under Linux that separator is "\n",
            // while the file keeps "\r\n".
            Assert.Equal("[r502] words.txt" + Environment.NewLine + "蓊蓊郁郁 袅娜 踱步\r\n" + Environment.NewLine, Field<TextBox>(v1, "txtcontent").Text);
            // ShowScreen sizes the screen to the main form's client area.
            Assert.Equal(main.ClientSize, v1.Size);

            Close(v1);
            Assert.True(closed);
            // The view was the only control on the main form, so closing it must remove it from
            // main's Controls.
            Assert.Empty(main.Controls);
            main.Close();
        }

        [Fact]
        public void MapShowsItsImageOrItsPdf()
        {
            FormMain main = ShellJobs.ShowMain();
            V_Screen v5 = (V_Screen)new FormMapFactory().CreateView("yw01rj0504");
            main.ShowView(v5);
            Pump(100);
            Assert.Equal("中国地形图", Field<Label>(v5, "lbtitle").Text);
            Assert.Equal(new Size(320, 240), Field<PictureBox>(v5, "pbmap").Image.Size);
            Close(v5);

            FormMap mapControl = (FormMap)new FormMapFactory().CreateView("yw01rj0505");
            // Extention is set before ShowView so the view loads a PDF instead of an image. pbmap
            // then stays empty, and lbfile names the file extracted under r505.
            mapControl.Extention = "pdf";
            main.ShowView(mapControl);
            Pump(100);
            string pdf = Field<Label>(mapControl, "lbfile").Text;
            Assert.EndsWith(Path.Combine("r505", "map.pdf"), pdf);
            // The file holds exactly this header line, which shows the path points at the lesson's
            // content.
            Assert.Equal("%PDF-1.4\n", File.ReadAllText(pdf));
            Assert.Null(Field<PictureBox>(mapControl, "pbmap").Image);
            Close(mapControl);
            Assert.Empty(main.Controls);
            main.Close();
        }

        [Fact]
        public void OnlineLessonLoadsItsPageAndCloses()
        {
            FormMain main = ShellJobs.ShowMain();
            ViewGFEntry win = new ViewGFEntry();
            win.YunID = "gf001";
            win.Width = 1024;
            win.Height = 768;
            main.ShowScreen(win);
            Pump(100);
            ChromiumWebBrowser browser = Field<ChromiumWebBrowser>(win, "browser");
            // The browser is pointed at a local address ending in the YunID.
            Assert.Equal("http://127.0.0.1:47355/gf/gf001", browser.Address);

            Close(win);
            // Closing the screen clears the browser's address to an empty string.
            Assert.Equal("", browser.Address);
            Assert.Empty(main.Controls);
            main.Close();
        }
    }
}
