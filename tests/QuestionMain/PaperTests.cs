/*
 * These tests drive the question-bank screens of a lesson on a main form: the paper list and its
 * paging, taking a paper, grading it, reviewing it, zooming RTF answers and printing. Screens are
 * found by type in main.Controls after each click. Modal dialogs are handled by callbacks set up
 * before the click that opens them. The facts share the database rows that a run writes, such as
 * bookmarks and scores, and the static RTF zoom of QuestionUtil.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BaseView;
using DBLib;
using QuestionMain;
using QuestionMain.QuesModel;
using QuestionMain.QuesPaper;
using QuestionMain.QuesView;
using UtilControl.Page;
using UtilControl.RichTextBoxShow;
using Xunit;
using static Tests.QuestionMain.QuestionMainTests;
using static Tests.Recorder.SoundTests;
using Timer = System.Windows.Forms.Timer;

namespace Tests.QuestionMain
{
    /// <summary>
    /// 试卷：题海课程 yw01rj0202 的试卷列表（试卷 e23：单选、多选、判断、问答、网页单选，共60分）。
    /// </summary>
    [Collection("DataLayer")]
    public class PaperTests
    {
        /// <summary>
        /// Does act on the first visible form of type T once one shows (modal dialogs block the
        /// caller, so a timer acts for the user).
        /// </summary>
        internal static Timer OnForm<T>(Action<T> act) where T : Form
        {
            // A WinForms timer ticks on the UI thread, so it also fires while a modal dialog runs
            // its own message loop and blocks the caller.
            Timer t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                // Invisible forms of type T are passed over, so a form that is hidden but still
                // open is not acted on.
                T f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
                if (f != null)
                {
                    // The timer is disposed before act runs, so the action happens once even if
                    // act opens another modal loop that keeps pumping ticks.
                    t.Dispose();
                    act(f);
                }
            };
            t.Start();
            // The timer is returned so a caller can stop it if the form never shows; the callers
            // here ignore it.
            return t;
        }

        private static void Call(object o, string method)
        {
            // Invokes a private instance event handler by name with a null sender and
            // EventArgs.Empty, as a click would. If no method has that name, GetMethod returns
            // null and the Invoke call throws.
            o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { null, EventArgs.Empty });
        }

        private static QuesPaperInfo1600 OpenPaper(FormMain main, out QuesPaperList1600 list)
        {
            list = (QuesPaperList1600)new QuesTHFactory().CreateView("yw01rj0202");
            main.ShowScreen(list);
            Pump(100);
            Click(Field<Control>(list, "btnRedo"));
            // Single throws unless exactly one paper screen was added by the btnRedo click.
            return main.Controls.OfType<QuesPaperInfo1600>().Single();
        }

        [Fact]
        public void PaperIsListedTakenSelfGradedReviewedAndListedWithItsScore()
        {
            FormMain main = ShowMain();
            QuesPaperList1600 list = (QuesPaperList1600)new QuesTHFactory().CreateView("yw01rj0202");
            main.ShowScreen(list);
            Pump(100);

            // 21 papers, 20 a page, newest id first.
            DataGridView grid = Field<DataGridView>(list, "GridViewList");
            PageInfo pager = Field<PageInfo>(list, "pageInfo1");
            Assert.Equal(20, grid.Rows.Count);
            // Column 4 holds the paper id, which is e23 on the top row of the first page.
            Assert.Equal("e23", grid.Rows[0].Cells[4].Value);
            Click(All(pager).First(c => c.Text == "下一页"));
            Assert.Equal(new object[] { "e201" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[4].Value));
            Click(All(pager).First(c => c.Text == "首页"));
            // Column 2 of the top row is saved after returning to the first page, so it can be
            // compared with the score shown at the end.
            string before = grid.Rows[0].Cells[2].Value.ToString();

            // Take the paper: answer every question, going forward and back.
            Click(Field<Control>(list, "btnRedo"));
            QuesPaperInfo1600 paper = main.Controls.OfType<QuesPaperInfo1600>().Single();
            QuesPaperCon con = Field<QuesPaperCon>(paper, "quesPaperConCtrl");
            Label num = Field<Label>(paper, "lblQuesNum");
            Assert.Equal("1/5", num.Text);
            for (int i = 0; i < 5; i++)
            {
                QuestionModel q = con.Ques;
                QuesAnswer answer = All(con).OfType<QuesAnswer>().First();
                // The free-text answer gets typed text. Objective questions get a click on each
                // one-character option label that appears in the question's Result, which picks
                // every correct option.
                if (q.Subtype == "问答题")
                {
                    All(answer).OfType<TextBox>().First().Text = "道之所存，师之所存。";
                }
                foreach (Label option in All(answer).OfType<Label>().Where(l => l.Text.Trim().Length == 1 && q.Result.Contains(l.Text.Trim())))
                {
                    Click(option);
                }
                // No next click on the fifth question, so the loop ends with 5/5 shown.
                if (i < 4)
                {
                    Click(Field<Control>(paper, "lblNextBtn"));
                }
            }
            Assert.Equal("5/5", num.Text);
            Click(Field<Control>(paper, "lblBeforeBtn"));
            // Stepping back from 5/5 shows the fourth question, and its DoResult still holds the
            // typed text, so the free-text question is fourth in this paper.
            Assert.Equal("道之所存，师之所存。", con.Ques.DoResult);

            // Bookmark, error report and help for the question on show.
            Click(Field<Control>(paper, "lblCollectBtn"));
            // Exactly one bookmark row for qyw2008 must exist, so a row left in ywrj by an earlier
            // run fails this check.
            Assert.Equal(1, DataBaseUtil.GetDataView("ywrj", "select * from SelectedQuest where QuestID='qyw2008'").Count);
            Click(Field<Control>(paper, "btnFindWrong"));
            // The error report opens as a non-modal form, which is why it is already in OpenForms
            // when Click returns. It carries the question id as Bugname.
            ToolLib.Bug.FormBug bug = Application.OpenForms.OfType<ToolLib.Bug.FormBug>().Single();
            Assert.Equal("qyw2008", bug.Bugname);
            bug.Close();
            Click(Field<Control>(paper, "btnHelp"));
            Application.OpenForms.OfType<FormQuestHelp>().Single().Close();

            // Submit: the answer is subjective, so the result dialog offers self-grading.
            string shown = null;
            // The callback is set up before Submit because the result dialog is modal. It keeps
            // ShowInfo and then chooses self-grading.
            OnForm<FormQuesAnsResult>(f => { shown = f.ShowInfo; Call(f, "lblGrade_Click"); });
            Answering(null, () => Click(Field<Control>(paper, "btnSubmit")));
            // Four objective questions are counted right, since only correct options were clicked.
            Assert.Contains("客观题做对数：4个", shown);
            FormQuesMyPoint grade = main.Controls.OfType<FormQuesMyPoint>().Single();
            Assert.Equal("1/1", Field<Label>(grade, "IndexAndCount").Text);
            ComboBox points = All(grade).OfType<ComboBox>().Single();
            // With index 20 selected, the later checks expect a 100% rate and a score of 60 in the
            // list.
            points.SelectedIndex = 20;

            // Cancel on the confirm keeps the grading open; OK submits it.
            Assert.Single(Answering("取消", () => Click(Field<Control>(grade, "btnSubmit"))));
            Assert.Contains(grade, main.Controls.OfType<FormQuesMyPoint>());
            // A second callback catches the result dialog again after grading and opens the
            // review.
            OnForm<FormQuesAnsResult>(f => { shown = f.ShowInfo; Call(f, "lblSeeResult_Click"); });
            Answering(null, () => Click(Field<Control>(grade, "btnSubmit")));
            Assert.Contains("你的正确率：\\fcent100%", shown);

            // The review steps through the answered paper; the list shows the last score.
            FormQuesAnsNext review = main.Controls.OfType<FormQuesAnsNext>().Single();
            Label index = Field<Label>(review, "IndexAndCount");
            Assert.Equal("1/5", index.Text);
            Click(Field<Control>(review, "lblNextBtn"));
            Assert.Equal("2/5", index.Text);
            // Submitting the grade removes both the grading screen and the paper screen, leaving
            // the review.
            Assert.Empty(main.Controls.OfType<FormQuesMyPoint>());
            Assert.Empty(main.Controls.OfType<QuesPaperInfo1600>());
            Click(Field<Control>(review, "btnClose"));
            // The NotEqual check on the saved value makes sure the 60 comes from this run.
            Assert.Equal("60", grid.Rows[0].Cells[2].Value);
            Assert.NotEqual("60", before);
            main.Close();
        }

        [Fact]
        public void AnEssayOfAnRtfQuestionKeepsWhatIsWritten()
        {
            // An essay (写作) is always written in a plain text box, whatever its ShowType.
            QuesAnswer answer = new QuesAnswer();
            // Setting Exam builds the answer controls. Single requires that an essay gets exactly
            // one text box.
            answer.Exam = new QuestionModel { Subtype = "写作", ShowType = "2", BlankCount = 1 };
            All(answer).OfType<TextBox>().Single().Text = "学而时习之，不亦说乎？";
            // Typing alone fills DoResult, with no submit step.
            Assert.Equal("学而时习之，不亦说乎？", answer.Exam.DoResult);
        }

        [Fact]
        public void ReviewOfAnRtfQuestionKeepsTheSharedZoomAndZoomsTheAnswer()
        {
            FormMain main = ShowMain();
            // RTFZOOM is a private static float shared by the RTF views, read through reflection
            // so the test can check that the review leaves it unchanged.
            FieldInfo shared = typeof(global::QuestionMain.QuesDAL.QuestionUtil).GetField("RTFZOOM", BindingFlags.NonPublic | BindingFlags.Static);
            float zoom = (float)shared.GetValue(null);
            QuesPaperList1600 list = new QuesPaperList1600();
            list.ColumnID = "yw01rj020105";
            main.ShowScreen(list);
            Pump(100);
            // The double-click handler is called directly for cell (0,0) with a null sender, which
            // opens the review of the column's first paper.
            typeof(QuesPaperList1600).GetMethod("GridViewList_CellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(list, new object[] { null, new DataGridViewCellEventArgs(0, 0) });

            // The stem shows at its own zoom, the analysis below the answer at the shared one; the
            // zoom control then zooms both.
            FormQuesAnsNext review = main.Controls.OfType<FormQuesAnsNext>().Single();
            PaperSizeAnswer shown = All(review).OfType<PaperSizeAnswer>().Single();
            RTFShow answer = All(All(shown).OfType<ShowQuesAnswer>().Single()).OfType<RTFShow>().First();
            Assert.StartsWith("错解：", answer.Text);
            Assert.Equal(zoom, answer.ZoomFactor);
            Assert.Equal(zoom, (float)shared.GetValue(null));
            Click(All(shown).OfType<Label>().First(l => l.Name == "lblUp"));
            Assert.NotEqual(zoom, answer.ZoomFactor);
            // After lblUp, the answer's zoom must follow the stem's text box, so one control sets
            // both.
            Assert.Equal(All(shown).OfType<QuesContent>().Single().rtb.ZoomFactor, answer.ZoomFactor);
            main.Close();
        }

        [Fact]
        public void PrintWritesThePaperAsRtfThroughWordAndPrintsItsPages()
        {
            FormMain main = ShowMain();
            QuesPaperList1600 list;
            QuesPaperInfo1600 paper = OpenPaper(main, out list);
            Click(Field<Control>(paper, "btnPrint"));
            PrintUI print = main.Controls.OfType<PrintUI>().Single();
            Field<CheckBox>(print, "checkShowAnswer").Checked = true;

            // Preview builds the paper (there is no printer here: the dialogs are closed).
            string dir = Path.Combine(Environment.CurrentDirectory, "生成的试卷", DateTime.Now.ToString("yyyy-MM-dd"));
            // Files already in today's folder are listed first, so the one file the preview adds
            // can be found with Except.
            string[] old = Directory.Exists(dir) ? Directory.GetFiles(dir) : new string[0];
            Timer closer = new Timer { Interval = 100 };
            // Every 100 ms this closes each visible modal form, since the preview's dialogs would
            // otherwise block the click. The timer is disposed once the click returns.
            closer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList().ForEach(f => f.Close());
            closer.Start();
            Click(Field<Control>(print, "btnPreview"));
            closer.Dispose();
            string rtf = Directory.GetFiles(dir).Except(old).Single();
            Assert.EndsWith(".rtf", rtf);

            // The web-page question went through Word, which saved its text as RTF beside it.
            QuestionModel html = ((QuestionModel)print.InitItems[4]);
            RichTextBox word = new RichTextBox();
            word.LoadFile(html.Content + ".rtf");
            Assert.StartsWith("《师说》的作者是", word.Text);
            RichTextBox paperText = Field<RichTextBox>(print, "rtbpc");
            Assert.Contains("5.", paperText.Text);
            Assert.Contains("-----", paperText.Text);
            Assert.Contains("5.", File.ReadAllText(rtf));

            // Each page prints through RichTextBoxPrintCtrl until the text is used up.
            MethodInfo page = typeof(PrintUI).GetMethod("printDocument1_PrintPage", BindingFlags.NonPublic | BindingFlags.Instance);
            // BeginPrint is called once before any page, in the same order a PrintDocument uses.
            typeof(PrintUI).GetMethod("printDocument1_BeginPrint", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(print, new object[] { null, null });
            using (Bitmap bmp = new Bitmap(400, 300))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                int pages = 0;
                PrintPageEventArgs e;
                do
                {
                    // Each page gets new event arguments: a 380×280 margin area inside a 400×300
                    // page.
                    e = new PrintPageEventArgs(g, new Rectangle(10, 10, 380, 280), new Rectangle(0, 0, 400, 300), null);
                    page.Invoke(print, new object[] { null, e });
                    pages++;
                }
                while (e.HasMorePages && pages < 50);
                Assert.InRange(pages, 2, 49);
                // checkPrint ends at the text length, meaning every character of the paper was
                // printed.
                Assert.Equal(paperText.TextLength, Field<int>(print, "checkPrint"));
            }
            main.Close();
        }
    }
}
