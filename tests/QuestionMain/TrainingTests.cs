/*
 * Exercises knowledge-point training: a point tree on a QuesScreen1600 or QuesScreen, whose submit
 * opens a QuesRespond1600 or QuesRespond for answering, scoring and stepping through questions.
 * Local helpers find tree nodes by text, read a question's wrong-answer count straight from the
 * ywrj database, and answer the question on show rightly or wrongly by clicking its option labels.
 * ShowMain and All come from QuestionMainTests, and Field, Click, Pump and Answering from
 * SoundTests, through static imports. The hover test runs its body in a separate process through
 * ShellJobs.InBin.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BaseView;
using DBLib;
using QuestionMain;
using QuestionMain.QuesDAL;
using QuestionMain.QuesModel;
using QuestionMain.QuesView;
using Tests.PeldaRix;
using Xunit;
using static Tests.QuestionMain.QuestionMainTests;
using static Tests.Recorder.SoundTests;

namespace Tests.QuestionMain
{
    /// <summary>
    /// 知识点训练（课程类型“9”，QuesBPFactory）：题海课程 yw01rj0202 的试卷 e23 中挂在所选知识点上的题，
    /// 知识点树有两个根（语文基础、文言文阅读）。
    /// </summary>
    [Collection("DataLayer")]
    public class TrainingTests
    {
        /// <summary>
        /// Searches every root in pre-order and returns the first node whose text matches exactly.
        /// It throws if no node matches.
        /// </summary>
        private static TreeNode Node(TreeView tree, string text)
        {
            return tree.Nodes.Cast<TreeNode>().SelectMany(n => All(n)).First(n => n.Text == text);
        }

        private static int WrongTimes(string questid)
        {
            // Reads the first column of the first row the query returns, unboxed to int. It throws
            // when no Question row has that id.
            return (int)DataBaseUtil.GetDataView("ywrj", "select WrongTimes from Question where id='" + questid + "'")[0][0];
        }

        /// <summary>
        /// Answers the question on show, rightly or not, by clicking its option labels.
        /// </summary>
        private static void Answer(V_Screen respond, bool right)
        {
            // _exam is the question currently on show in the respond screen.
            QuestionModel q = Field<QuestionModel>(respond, "_exam");
            // Only one answer panel is visible at a time, and Single asserts that.
            Control answer = All(respond).OfType<QuesAnswer>().Single(a => a.Visible);
            // Option labels are told apart from other labels by a trimmed text of a single
            // character, such as a letter, 对 or 错.
            Label[] options = All(answer).OfType<Label>().Where(l => l.Text.Trim().Length == 1).ToArray();
            string key = q.Result;
            if (!right)
            {
                // For a wrong answer, a judgement flips 对 and 错, and any other type is answered
                // with "B". For example, a Result of 对 clicks 错.
                key = q.Subtype == "判断题" ? (key == "对" ? "错" : "对") : "B";
            }
            // Each label whose letter occurs in the key is clicked once, in panel order. A key of
            // "ABD" therefore clicks A, B and D.
            foreach (Label option in options.Where(l => key.Contains(l.Text.Trim())))
            {
                Click(option);
            }
        }

        private static QuesScreen1600 OpenTraining(FormMain main)
        {
            // Built while the size mode is still 1600, so the cast to QuesScreen1600 holds.
            QuesScreen1600 screen = (QuesScreen1600)new QuesBPFactory().CreateView("yw01rj0203");
            main.ShowScreen(screen);
            Pump(100);
            return screen;
        }

        [Fact]
        public void TrainingOnPointsOfTwoRootsScoresEachAnswerAndMovesBetweenQuestions()
        {
            FormMain main = ShowMain();
            QuesScreen1600 screen = OpenTraining(main);
            TreeView tree = Field<TreeView>(screen, "InfotreeView");
            Assert.Equal(new[] { "语文基础", "文言文阅读" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Node(tree, "字音字形").Checked = true;
            Node(tree, "文言文阅读").Checked = true;
            // Checking the root 文言文阅读 has also checked its child 实词虚词.
            Assert.True(Node(tree, "实词虚词").Checked);
            Click(Field<Control>(screen, "bntSubmit"));
            QuesRespond1600 respond = main.Controls.OfType<QuesRespond1600>().Single();
            Pump(100);

            // Three questions hang on the chosen points: a right choice scores its points, a wrong
            // one scores nothing and raises the question's wrong count.
            Dictionary<string, int> wrongBefore = new[] { "qyw2005", "qyw2006", "qyw2007" }.ToDictionary(id => id, WrongTimes);
            Label total = Field<Label>(respond, "lblTotalPoint");
            int points = 0;
            List<string> seen = new List<string>();
            for (int i = 0; i < 3; i++)
            {
                QuestionModel q = Field<QuestionModel>(respond, "_exam");
                seen.Add(q.Subtype);
                // Choice questions are answered rightly and the judgement wrongly, so both scoring
                // paths run.
                bool right = q.Subtype != "判断题";
                Answer(respond, right);
                Click(Field<Control>(respond, "lblSubmit"));
                Assert.NotEmpty(q.DoResult);
                Assert.Equal(right, q.IsRight);
                // The stored wrong count rises by one only for the wrong answer.
                Assert.Equal(wrongBefore[q.Id] + (right ? 0 : 1), WrongTimes(q.Id));
                points += right ? q.Point : 0;
                // Prefixing "0" lets an empty total label parse as 0.
                Assert.Equal(points, int.Parse("0" + total.Text.Trim()));
                // Next is pressed only between questions. After the third, the press below is
                // expected to give the "all done" message instead.
                if (i < 2)
                {
                    Click(Field<Control>(respond, "btnNext"));
                }
            }
            Assert.Equal(new[] { "单选题", "多选题", "判断题" }.OrderBy(s => s), seen.OrderBy(s => s));
            Assert.Equal(new[] { "您选择的知识点里的专项训练的题目已经做完！" }, Answering(null, () => Click(Field<Control>(respond, "btnNext"))));

            // Back to the first question: it was answered, so its result tab shows and it cannot
            // be submitted again.
            Click(Field<Control>(respond, "btnBef"));
            Click(Field<Control>(respond, "btnBef"));
            Assert.Equal(seen[0], Field<QuestionModel>(respond, "_exam").Subtype);
            Assert.False(Field<Control>(respond, "lblSubmit").Enabled);

            Click(Field<Control>(respond, "lblHelp"));
            Form help = Application.OpenForms.OfType<FormQuestHelp>().Single();
            help.Close();

            // Closing may raise a prompt, which Answering deals with so that the test does not
            // block.
            Answering(null, () => Click(Field<Control>(respond, "btnClose")));
            Assert.Empty(main.Controls.OfType<QuesRespond1600>());
            main.Close();
        }

        /// <summary>
        /// Moving the mouse onto 提交 plays its sound on another thread. Run in a process of its
        /// own: an exception there ends the program, while the test host only swallows it.
        /// </summary>
        [Fact]
        public void HoveringSubmitKeepsTheProgramRunning()
        {
            // Runs HoverOverSubmitInBothSizes by name in a child process, so a crash on the sound
            // thread fails the test instead of being swallowed.
            ShellJobs.InBin(nameof(HoverOverSubmitInBothSizes), typeof(TrainingTests));
        }

        /// <summary>
        /// Public and static so the child process can invoke it by name. It runs once per size
        /// because each size builds different screen and respond types.
        /// </summary>
        public static void HoverOverSubmitInBothSizes()
        {
            FormMain main = ShowMain();
            foreach (ESizeMode size in new[] { ESizeMode.Size1600, ESizeMode.Size1024 })
            {
                F_Context.SizeMode = size;
                V_Screen screen = (V_Screen)new QuesBPFactory().CreateView("yw01rj0203");
                main.ShowScreen(screen);
                Pump(100);
                Node(Field<TreeView>(screen, "InfotreeView"), "字音字形").Checked = true;
                Click(Field<Control>(screen, "bntSubmit"));
                // At 1600 the respond screen is a QuesRespond1600 and at 1024 a QuesRespond, so
                // either type is accepted.
                Control respond = main.Controls.Cast<Control>().Single(c => c is QuesRespond1600 || c is QuesRespond);
                // OnMouseEnter is protected on Control, so it is invoked through reflection to act
                // as the pointer entering 提交.
                typeof(Control).GetMethod("OnMouseEnter", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(Field<Control>(respond, "lblSubmit"), new object[] { EventArgs.Empty });
                // The pump gives the sound thread time to run before the screen is closed.
                Pump(300);
                Answering(null, () => Click(Field<Control>(respond, "btnClose")));
            }
            main.Close();
        }

        [Fact]
        public void TrainingChoiceAndScoreRules()
        {
            FormMain main = ShowMain();
            QuesScreen1600 screen = OpenTraining(main);
            TreeView tree = Field<TreeView>(screen, "InfotreeView");
            // Submitting with no point checked is expected to give only 请选择知识点！.
            Assert.Equal(new[] { "请选择知识点！" }, Answering(null, () => Click(Field<Control>(screen, "bntSubmit"))));

            // Checking a point checks its root; selecting the root afterwards checks nothing more.
            Node(tree, "字音字形").Checked = true;
            // Checking a child also checks its root.
            Assert.True(Node(tree, "语文基础").Checked);
            tree.SelectedNode = Node(tree, "字音字形");
            tree.SelectedNode = Node(tree, "语文基础");
            // Selecting the root after the child must not check the root's other children.
            Assert.False(Node(tree, "诗句理解").Checked);

            // One point of one root: its only question; past the 9999 cap the total stays at 9999.
            Click(Field<Control>(screen, "bntSubmit"));
            QuesRespond1600 respond = main.Controls.OfType<QuesRespond1600>().Single();
            // With only 字音字形 checked, qyw2005 is the only question.
            Assert.Equal("qyw2005", Field<QuestionModel>(respond, "_exam").Id);
            // Setting the private total to 9995 makes this question's points carry the total past
            // the 9999 cap. The label then stays at 9999 and the overflow message appears.
            typeof(QuesRespond1600).GetField("totalPoint", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(respond, 9995);
            Answer(respond, true);
            Assert.Equal(new[] { "你的得分已超出可以显示的最大值，继续答题已经不能得到积分了！" }, Answering(null, () => Click(Field<Control>(respond, "lblSubmit"))));
            Assert.Equal("9999", Field<Label>(respond, "lblTotalPoint").Text.Trim());
            // There is no further question, so Next is expected to raise exactly one message.
            Assert.Single(Answering(null, () => Click(Field<Control>(respond, "btnNext"))));
            Answering(null, () => Click(Field<Control>(respond, "btnClose")));

            // The window layout (QuesScreen, QuesRespond) follows the same rules.
            F_Context.SizeMode = ESizeMode.Size1024;
            QuesScreen small = (QuesScreen)new QuesBPFactory().CreateView("yw01rj0203");
            main.ShowScreen(small);
            Pump(100);
            tree = Field<TreeView>(small, "InfotreeView");
            Assert.Equal(2, tree.Nodes.Count);
            Node(tree, "字音字形").Checked = true;
            tree.SelectedNode = Node(tree, "字音字形");
            tree.SelectedNode = Node(tree, "语文基础");
            Assert.False(Node(tree, "诗句理解").Checked);
            Click(Field<Control>(small, "bntSubmit"));
            QuesRespond answering = main.Controls.OfType<QuesRespond>().Single();
            typeof(QuesRespond).GetField("totalPoint", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(answering, 9995);
            Answer(answering, true);
            Assert.Single(Answering(null, () => Click(Field<Control>(answering, "lblSubmit"))));
            Assert.Equal("9999", Field<Label>(answering, "lblTotalPoint").Text.Trim());
            // The size mode is restored because it is static and the other tests expect 1600.
            F_Context.SizeMode = ESizeMode.Size1600;
            main.Close();
        }
    }
}
