/*
 * Tests the question index view across three kinds of column. Each test opens a column through
 * QuesExamIndexFact, shows it in a main form and pumps the message loop. It then expects exactly
 * one page control of the type that column's paper type selects. Private fields are read by
 * reflection, clicks are raised directly, and message boxes are answered by a timer through the
 * helpers from SoundTests. The DataLayer collection keeps these tests from running in parallel
 * with other tests in that collection.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BaseView;
using MarkerForm.GUI;
using QuestionMain;
using QuestionMain.QuesGZ;
using QuestionMain.QuesPaper;
using QuestionMain.QuesView;
using UtilControl.Page;
using UtilControl.RichTextBoxShow;
using Xunit;
using static Tests.QuestionMain.PaperTests;
using static Tests.QuestionMain.QuestionMainTests;
using static Tests.Recorder.SoundTests;

namespace Tests.QuestionMain
{
    /// <summary>
    /// 题目索引（QuesExamIndexFact → FormLessQues）：按栏目的试卷类型显示自我检测（类型3）、
    /// 易错辨析（类型5）或试卷封面（其他）。
    /// </summary>
    [Collection("DataLayer")]
    public class IndexTests
    {
        /// <summary>
        /// Returns the one control of type T directly on the index view; Single throws if the
        /// column produced none or more than one.
        /// </summary>
        private static T Open<T>(FormMain main, string column) where T : Control
        {
            V_View index = new QuesExamIndexFact().CreateView(column);
            main.ShowView(index);
            // The view is filled through the message loop, so controls are looked up only after
            // 100 ms of pumping.
            Pump(100);
            return index.Controls.OfType<T>().Single();
        }

        /// <summary>
        /// Reads the private content field of the first child of the first BookViewerWrapper that
        /// All yields for c, rather than the displayed rendering.
        /// </summary>
        private static string Text(Control c)
        {
            return Field<string>(All(c).OfType<BookViewerWrapper>().First().Controls[0], "content");
        }

        /// <summary>
        /// Ends the think-time countdown (its last tick comes after a second), then answers 会做
        /// or 不会做.
        /// </summary>
        private static void Judge(DTShower1600 page, bool can)
        {
            UCYesNo yesno = Field<UCYesNo>(page, "ucYesNo1");
            // Setting tmpnum to 1 skips the rest of the think time, so only the countdown's last
            // tick remains.
            typeof(UCYesNo).GetField("tmpnum", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(yesno, 1);
            // 1100 ms leaves a margin over the one-second tick before the answer label is clicked.
            Pump(1100);
            Click(Field<Label>(yesno, can ? "lblYes" : "lblNo"));
        }

        [Fact]
        public void SelfTestShowsAnswerOrAnalysisAfterThinkingAndTheTipOfTheQuestionOnShow()
        {
            FormMain main = ShowMain();
            DTShower1600 page = Open<DTShower1600>(main, "yw01rj020104");
            UCSimpleQstShow question = Field<UCSimpleQstShow>(page, "ucSimpleQstShow1");
            Control result = Field<Control>(page, "pnresult");
            Control shower = Field<Control>(page, "ucShowerByType1");
            Assert.StartsWith("下列加点字的注音", Text(question));

            // No choice before the think time is up; 会做 then shows the answer.
            Click(Field<Label>(Field<UCYesNo>(page, "ucYesNo1"), "lblYes"));
            Assert.False(result.Visible);
            Judge(page, true);
            Assert.True(result.Visible);
            Assert.Equal("D", Text(shower));

            // 不会做 shows the analysis.
            Click(All(Field<Control>(page, "scrollList11")).OfType<Label>().Single(l => l.Name == "lbl1"));
            Judge(page, false);
            Assert.StartsWith("C项“候”应为“侯”", Text(shower));

            // A reading passage: each sub-question is judged on its own, and the tip is its own.
            Click(All(Field<Control>(page, "scrollList11")).OfType<Label>().Single(l => l.Name == "lbl4"));
            Assert.StartsWith("阅读下面的词句", Text(question));
            UCListItems subs = Field<UCListItems>(page, "ucListItems1");
            // Sub-question labels carry their index as an int Tag; the first with Tag 0 selects
            // the first sub-question.
            Click(All(subs).OfType<Label>().First(l => l.Tag is int && (int)l.Tag == 0));
            Judge(page, false);
            // Held now so its colour can be checked after the next sub-question is chosen.
            Label analysis = Field<Label>(page, "lblJie");
            Assert.StartsWith("由“寒秋”", Text(shower));
            Click(Field<Control>(page, "btnKill"));
            // Last takes the most recently opened tip form, in case earlier ones are still open.
            FormShowSkill tip = Application.OpenForms.OfType<FormShowSkill>().Last();
            Assert.Equal("抓住点明季节的词语。", Text(tip));
            tip.Close();

            // The next sub-question starts with every tab label back in black.
            Click(All(subs).OfType<Label>().First(l => l.Tag is int && (int)l.Tag == 1));
            Assert.Equal(System.Drawing.Color.Black, analysis.ForeColor);

            // Judging a simple question meanwhile leaves that sub-question still to be judged.
            Click(All(Field<Control>(page, "scrollList11")).OfType<Label>().Single(l => l.Name == "lbl2"));
            Judge(page, true);
            Click(All(Field<Control>(page, "scrollList11")).OfType<Label>().Single(l => l.Name == "lbl4"));
            Click(All(subs).OfType<Label>().First(l => l.Tag is int && (int)l.Tag == 1));
            Assert.False(result.Visible);
            main.Close();
        }

        [Fact]
        public void ErrorProneColumnShowsEachQuestionWithItsWrongSolutionAnalysisAndRightSolution()
        {
            FormMain main = ShowMain();
            FormSXYCD page = Open<FormSXYCD>(main, "yw01rj020105");
            // Each panel is expected to hold exactly one RTFShow; its Text is compared only by
            // prefix.
            Func<Control, string> shown = panel => panel.Controls.OfType<RTFShow>().Single().Text;
            Control left = Field<Control>(page, "panelLeft"), right = Field<Control>(page, "panleJX");
            Assert.StartsWith("“独立寒秋”", shown(left));
            Assert.Equal("望文生义", Field<Label>(page, "lblPase").Text);
            Click(Field<Control>(page, "lblF"));
            Assert.StartsWith("错解：", shown(right));
            Click(Field<Control>(page, "lblFP"));
            Assert.StartsWith("辨析：", shown(right));
            Click(Field<Control>(page, "lblR"));
            Assert.StartsWith("正解：", shown(right));
            // The question list labels are matched by their visible number, so 2 selects the
            // second question.
            Click(All(Field<Control>(page, "scrollListCtrl")).OfType<Label>().Single(l => l.Text == "2"));
            Assert.StartsWith("“万类霜天竞自由”", shown(left));
            // Choosing another question hides the solution panel until a solution button is
            // clicked again.
            Assert.False(right.Visible);
            main.Close();
        }

        [Fact]
        public void PaperColumnShowsACoverPerPaperThatRecordsEachAttempt()
        {
            FormMain main = ShowMain();
            UCLessQuesTab tabs = Open<UCLessQuesTab>(main, "yw01rj020103");
            TabPage page = Field<TabControl>(tabs, "tabExams").TabPages.Cast<TabPage>().Single();
            ExamResultCover cover = (ExamResultCover)page.Controls[0];
            Control begin = Field<Control>(cover, "BeginBtn"), see = Field<Control>(cover, "SeeResuBtn");
            // A visible results button means earlier attempts exist, so their count is read. For
            // example, lblDoTimes 2 makes the later check expect 3.
            int times = see.Visible ? int.Parse(Field<Label>(cover, "lblDoTimes").Text) : 0;

            // Hand the paper in without an answer: the subjective question is graded 0.
            Click(see.Visible ? Field<Control>(cover, "btnReBeginBtn") : begin);
            QuesPaperInfo1600 paper = main.Controls.OfType<QuesPaperInfo1600>().Single();
            // The private grade handler is invoked by reflection with null for both sender and
            // event args.
            OnForm<FormQuesAnsResult>(f => f.GetType().GetMethod("lblGrade_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, null }));
            // Each message box raised while submitting is answered with its default accept button.
            Answering(null, () => Click(Field<Control>(paper, "btnSubmit")));
            FormQuesMyPoint grade = main.Controls.OfType<FormQuesMyPoint>().Single();
            OnForm<FormQuesAnsResult>(f => f.GetType().GetMethod("lblClose_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, null }));
            Answering(null, () => Click(Field<Control>(grade, "btnSubmit")));

            // The cover now shows the attempt; its results close again without a paper id.
            Assert.True(see.Visible);
            Assert.False(begin.Visible);
            Assert.Equal((times + 1).ToString(), Field<Label>(cover, "lblDoTimes").Text);
            // An unanswered paper scores 0, so the cover shows 0 points.
            Assert.Equal("0", Field<Label>(cover, "lblPoint").Text);
            Click(see);
            FormQuesAnsNext review = main.Controls.OfType<FormQuesAnsNext>().Single();
            // The review opens on the first of the paper's four questions.
            Assert.Equal("1/4", Field<Label>(review, "IndexAndCount").Text);
            Click(Field<Control>(review, "btnClose"));
            Assert.Empty(main.Controls.OfType<FormQuesAnsNext>());
            main.Close();
        }
    }
}
