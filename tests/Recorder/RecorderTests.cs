/*
 * Tests the recorder programme: the recordings list and its player, the read-along lesson screen
 * with search and paging, recording, exporting and deleting takes of an article, and the
 * follow-read column factory. Tests that add a recording row or WAV under RecDir delete them
 * again. Helpers raise grid events and mouse presses through reflection, and read a grid column as
 * strings. WhenShown polls the open forms with a WinForms timer while an action that opens a modal
 * form runs. F_Context.SizeMode is static, so tests that change it set it back to Size1024.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BaseView;
using DBLib;
using Recorder;
using Recorder.DB;
using Recorder.Model;
using Tests.DBLib;
using UtilControl.Other;
using UtilControl.Page;
using Xunit;
using static Tests.Recorder.SoundTests;

namespace Tests.Recorder
{
    [Collection("DataLayer")]
    public class RecorderTests
    {
        /// <summary>
        /// The recordings beside the program (bin/tests/Recorder). FormRecPlay and SoundList look
        /// under Application.StartupPath, which in the tests is the test host's folder, so the
        /// tests point them here.
        /// </summary>
        private static readonly string RecDir = FormFollowReadDB.RecPath;

        /// <summary>
        /// Writes RecDir, with a backslash appended, into the form's private mPath field.
        /// </summary>
        private static void PointAtRecDir(object form)
        {
            form.GetType().GetField("mPath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, RecDir + "\\");
        }

        /// <summary>
        /// Defaults to Size1024, unlike the ShowMain of QuestionMainTests, which always uses
        /// Size1600.
        /// </summary>
        internal static FormMain ShowMain(ESizeMode size = ESizeMode.Size1024)
        {
            F_Context.SizeMode = size;
            FormMain main = new FormMain();
            F_Context.FormRoot = main;
            main.Show();
            return main;
        }

        /// <summary>
        /// Raises a grid event (CellClick, CellDoubleClick) on a cell as the user's click does.
        /// </summary>
        private static void ClickCell(DataGridView grid, string evt, string column, int row)
        {
            // "On" + evt resolves protected handlers such as OnCellClick. The row is passed
            // through unchanged, so -1 stands for the header row.
            typeof(DataGridView).GetMethod("On" + evt, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.Columns[column].Index, row) });
        }

        /// <summary>
        /// Presses and releases the left button in the middle of a cell, as Mono's grid gets a
        /// user's mouse click (it raises CellClick, and CellContentClick only over the content).
        /// </summary>
        private static void MouseClickCell(DataGridView grid, string column, int row)
        {
            // The false argument asks for the full cell rectangle rather than the visible part.
            // The click lands at its centre.
            System.Drawing.Rectangle r = grid.GetCellDisplayRectangle(grid.Columns[column].Index, row, false);
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0);
            // Down is raised before up, the order in which a real click arrives.
            foreach (string evt in new[] { "OnMouseDown", "OnMouseUp" })
            {
                typeof(DataGridView).GetMethod(evt, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { e });
            }
        }

        private static string[] Column(DataGridView grid, string column)
        {
            // Value.ToString() throws on a cell whose value is null.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[column].Value.ToString()).ToArray();
        }

        /// <summary>
        /// Runs action while a timer waits for a form to show and hands it to check.
        /// </summary>
        internal static void WhenShown(Func<Form, bool> which, Action<Form> check, Action action)
        {
            // A WinForms timer ticks on the UI thread and only while messages are pumped. A modal
            // dialog opened inside action pumps them, so the check can run while that dialog is
            // up.
            Timer t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && which(f));
                if (form != null)
                {
                    // The timer is stopped before check runs, so a check that blocks or opens
                    // another form is not entered again.
                    t.Stop();
                    check(form);
                }
            };
            t.Start();
            try
            {
                action();
            }
            finally
            {
                // Disposed in finally, so a form that never appears leaves no timer behind and
                // check is simply never called.
                t.Dispose();
            }
        }

        [Theory]
        [InlineData(ESizeMode.Size1024)]
        [InlineData(ESizeMode.Size1600)]
        public void StartListsRecordingsAndPlaysOneWithItsText(ESizeMode size)
        {
            // The next free id in RecInfo names both the database row and its WAV file.
            string id = DataBaseUtil.GetMaxIDString("RecInfo");
            Directory.CreateDirectory(RecDir);
            // Writes three seconds of silence, matching the length of 3 registered on the next
            // line.
            TestPackage.WriteSilence(Path.Combine(RecDir, id + ".wav"), 3);
            FormFollowReadDB.AddRec(id, "yw01rj0103", "r101", id + ".wav", 3);

            // The steps of Program.Main.
            F_Context.SizeMode = size;
            FormMain main = new FormMain();
            V_View v = new FormRecList();
            main.ShowView(v);
            F_Context.FormRoot = main;
            main.Show();

            DataGridView grid = Field<DataGridView>(v, "dgvRecList");
            // The row is found by id, so other recordings already in the table do not matter. A
            // missing id gives -1.
            int row = Array.IndexOf(Column(grid, "colid"), id);
            Assert.Equal("静夜思", grid["colname", row].Value);
            Assert.Equal("3", grid["collength", row].Value);

            string statu = null, file = null;
            double[] marks = null;
            Action<Form> play = form =>
            {
                if (form is FormRecPlay)
                {
                    // The title stays on the title bar (not behind it).
                    Assert.Same(Field<Panel>(form, "panel2"), Field<Label>(form, "lblTitle").Parent);
                }
                marks = Field<ShowMarkText>(form, "mShowMark").startTime;
                Sounds.Media media = Field<Sounds.Media>(form, "media1");
                file = media.FileName;
                // The recording as it lies beside the program here (see RecDir).
                media.FileName = Path.Combine(RecDir, id + ".wav");
                media.lblPlay_Click(media, EventArgs.Empty);
                statu = media.Statu;
                Click(Field<ImageButton>(form, "lbtnClose"));
            };
            Func<Form, bool> playForm = f => f is FormRecPlay || f is BigFormRecPlay;
            // Clicking the play cell opens the player, and WhenShown runs the play check on it
            // while it is open.
            WhenShown(playForm, play, () => ClickCell(grid, "CellClick", "colPlay", row));
            Assert.Equal("playing", statu);
            // The file name checked is the one the form chose before it was replaced on the line
            // above.
            Assert.Equal(Application.StartupPath + "\\Recorder\\" + id + ".wav", file);
            Assert.Equal(new[] { 0, 2.4, 4.8, 7.2 }, marks);

            // Played again, the article's text is taken out of the package again.
            marks = null;
            // A double click on the name also opens the player. The empty list means no message
            // appeared.
            Assert.Empty(Answering(null, () => WhenShown(playForm, play, () => ClickCell(grid, "CellDoubleClick", "colname", row))));
            Assert.Equal(4, marks.Length);
            main.Close();
            FormFollowReadDB.DeleteRec(id);
            F_Context.SizeMode = ESizeMode.Size1024;
        }

        [Theory]
        [InlineData(ESizeMode.Size1024)]
        [InlineData(ESizeMode.Size1600)]
        public void ReadAlongLessonListsItsArticlesAndSearches(ESizeMode size)
        {
            FormMain main = ShowMain(size);
            // As the shell opens lesson type "7".
            V_Screen screen = (V_Screen)new FormRereadFactory().CreateView("yw01rj0103");
            main.ShowScreen(screen);
            TreeView tree = Field<TreeView>(screen, "tvCatalog");
            DataGridView grid = Field<DataGridView>(screen, "dgvReReadList");

            Assert.Equal(new[] { "诗歌", "散文" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal(new[] { "静夜思", "春晓", "荷塘月色" }, Column(grid, "colname"));
            // A double click on the column header (row -1, as Windows raises it) opens no article.
            screen.GetType().GetMethod("dgvReReadList_CellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(screen, new object[] { grid, new DataGridViewCellEventArgs(0, -1) });
            Assert.Empty(main.Controls.OfType<V_Dialog>());
            // Selecting the second category narrows the list to its single article.
            tree.SelectedNode = tree.Nodes[0].Nodes[1];
            Assert.Equal(new[] { "荷塘月色" }, Column(grid, "colname"));

            TextBoxExtend txt = Field<TextBoxExtend>(screen, "txtSearch");
            txt.Text = "春";
            // OnKeyUp with Return runs the search as pressing Enter in the box does.
            typeof(Control).GetMethod("OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(txt, new object[] { new KeyEventArgs(Keys.Return) });
            Assert.Equal(new[] { "春晓" }, Column(grid, "colname"));

            // No match: the message, and neither the old rows nor the old pager stay.
            txt.Text = "无此文";
            Assert.Equal(new[] { "未找到相关关键字书目！" }, Answering(null, () => Click(Field<ImageButton>(screen, "lblbtnSearch"))));
            Assert.Empty(Column(grid, "colname"));
            // The pager's label is expected to start with 共0条 after a search with no match.
            Assert.StartsWith("共0条", Field<Label>(Field<PageInfo>(screen, "pageInfo1"), "lblInfo").Text);

            // An empty search brings back all three articles.
            txt.Text = "";
            Click(Field<ImageButton>(screen, "lblbtnSearch"));
            Assert.Equal(3, grid.Rows.Count);
            main.Close();
            F_Context.SizeMode = ESizeMode.Size1024;
        }

        /// <summary>
        /// The screen is never shown, so the list must fill from a direct LoadAll call before any
        /// control can take focus.
        /// </summary>
        [Fact]
        public void ReadAlongListShowsBeforeTheTreeCanTakeFocus()
        {
            FormMain main = new FormMain();
            F_Context.FormRoot = main;
            V_Screen screen = (V_Screen)new FormRereadFactory().CreateView("yw01rj0103");
            main.ShowScreen(screen);
            screen.GetType().GetMethod("LoadAll", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(screen, null);

            Assert.Equal(new[] { "静夜思", "春晓", "荷塘月色" }, Column(Field<DataGridView>(screen, "dgvReReadList"), "colname"));
            main.Dispose();
        }

        [Fact]
        public void TakeOfAnArticleIsListedPlayedExportedAndDeleted()
        {
            FormMain main = ShowMain();
            V_Screen screen = (V_Screen)new FormRereadFactory().CreateView("yw01rj0103");
            main.ShowScreen(screen);
            // A double click on the first row replaces the screen with the reader as
            // main.Controls[0].
            ClickCell(Field<DataGridView>(screen, "dgvReReadList"), "CellDoubleClick", "colname", 0);
            FormFamousReRead reader = (FormFamousReRead)main.Controls[0];
            UCFollowRead uc = Field<UCFollowRead>(reader, "ucFollowRead1");
            Assert.Equal("静夜思", Field<Label>(reader, "lblTitle").Text);
            Assert.Equal(4, Field<ShowMarkText>(uc, "mShowMark").startTime.Length);
            Assert.EndsWith("r101.wav", Field<Sounds.Media>(uc, "media1").FileName);

            // Record about a second and stop, twice: two recording rows, their WAVs under Recorder.
            for (int i = 0; i < 2; i++)
            {
                Click(Field<Label>(Field<Sounds.Recorder>(uc, "recorder1"), "lblStart"));
                // About 1.1 seconds per take, so each take's stored length is expected to be 1.
                Pump(1100);
                Click(Field<Label>(Field<Sounds.Stop>(uc, "stopRec"), "lblStop"));
            }
            DataView takes = FormFollowReadDB.GetSoundList("yw01rj0103", "r101");
            Assert.Equal(2, takes.Count);
            Assert.Equal(1, takes[0]["length"]);
            string recname = takes[0]["recname"].ToString(), last = takes[1]["recname"].ToString();
            Assert.True(File.Exists(Path.Combine(RecDir, recname)));

            // 我的录音 lists them; export the first through the save dialog.
            Click(Field<ImageButton>(uc, "lblbtnMyRec"));
            SoundList list = (SoundList)main.Controls[0];
            // The list must look in RecDir before any of its rows is used, or export and delete
            // would look under the test host's folder.
            PointAtRecDir(list);
            DataGridView sounds = Field<DataGridView>(list, "dataGridView1");
            Assert.Equal(new[] { recname, last }, sounds.Rows.Cast<DataGridViewRow>().Select(r => ((ModelSound)r.DataBoundItem).Recname));
            // A unique file in the temp folder, deleted after the comparison.
            string export = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".wav");
            // Mono's save dialog: type the path into the file name box and press Save.
            List<string> shown = Answering(null, () => WhenShown(f => f.Text == "Save As", dialog =>
            {
                // The file-name box is the combo box that shows the take's name, and it is
                // overwritten with the export path.
                All(dialog).OfType<ComboBox>().First(c => c.Text == recname).Text = export;
                All(dialog).OfType<Button>().First(b => b.Text == "Save").PerformClick();
            }, () => MouseClickCell(sounds, "c_outFile", 0)));
            Assert.Equal(new[] { "导出成功！" }, shown);
            // The export must be a byte-for-byte copy of the take.
            Assert.Equal(File.ReadAllBytes(Path.Combine(RecDir, recname)), File.ReadAllBytes(export));
            File.Delete(export);

            // 删除 on the last row, answered 是: only that take goes, and the other stays playable.
            Assert.Equal(new[] { "你确定删除此记录吗？" }, Answering("是", () => MouseClickCell(sounds, "c_delete", 1)));
            // Only the first take is left, and its id column shows "1".
            Assert.Equal(new[] { "1" }, Column(sounds, "c_id"));
            Assert.False(File.Exists(Path.Combine(RecDir, last)));

            // 播放 closes the list and plays the take on the read-along's playback button.
            MouseClickCell(sounds, "col_Snd", 0);
            // Playing from the list hands the take to the reader's own playback control, mediaRec.
            Sounds.Media back = Field<Sounds.Media>(uc, "mediaRec");
            Assert.Same(reader, main.Controls[0]);
            Assert.Equal("playing", back.Statu);
            Assert.EndsWith(recname, back.FileName);

            // 删除, answered 是: the row and the file go.
            Click(Field<ImageButton>(uc, "lblbtnMyRec"));
            list = (SoundList)main.Controls[0];
            sounds = Field<DataGridView>(list, "dataGridView1");
            // Answering "是" confirms the deletion prompt.
            Answering("是", () => MouseClickCell(sounds, "c_delete", 0));
            Assert.Equal(0, sounds.Rows.Count);
            Assert.Empty(FormFollowReadDB.GetSoundList("yw01rj0103", "r101"));
            Assert.False(File.Exists(Path.Combine(RecDir, recname)));
            main.Close();
        }

        [Fact]
        public void FollowReadColumnLoadsItsArticle()
        {
            // At Size1024 the factory's view holds a UCFollowRead, while at Size1600 it builds a
            // BigFormFollowRead.
            F_Context.SizeMode = ESizeMode.Size1024;
            V_View v = new FormFollowReadFactory().CreateView("yw01rj010102");
            UCFollowRead uc = Field<UCFollowRead>(v, "ucFollowRead1");
            Assert.Equal(new[] { 0d, 3, 6 }, Field<ShowMarkText>(uc, "mShowMark").startTime);
            Assert.EndsWith("r002.wav", Field<Sounds.Media>(uc, "media1").FileName);

            F_Context.SizeMode = ESizeMode.Size1600;
            Assert.IsType<BigFormFollowRead>(new FormFollowReadFactory().CreateView("yw01rj010102"));
            F_Context.SizeMode = ESizeMode.Size1024;
        }

        /// <summary>
        /// The same pre-order walk as QuestionMainTests.All. It yields every descendant, each
        /// before its own children, and leaves out c itself.
        /// </summary>
        private static IEnumerable<Control> All(Control c)
        {
            foreach (Control x in c.Controls)
            {
                yield return x;
                foreach (Control y in All(x))
                {
                    yield return y;
                }
            }
        }
    }
}
