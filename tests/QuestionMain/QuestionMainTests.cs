/*
 * Drives the question programme's windows in-process through reflection and simulated clicks: the
 * start catalogue, the topic drill, the chapter test and the parser that turns paper text into
 * questions. Each test builds a FormMain, shows one view in it, reads private fields by name and
 * checks what is on show. Helpers walk the whole control tree, read the text inside the book
 * viewer and find the newest picture popup. F_Context.SizeMode and F_Context.FormRoot are static,
 * so each test sets them before it builds its forms. Membership of the "DataLayer" collection
 * stops xUnit from running these tests in parallel with the other members of that collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BaseView;
using MarkerForm.GUI;
using QuestionMain;
using QuestionMain.BaseForm;
using QuestionMain.QuesGZ;
using QuestionMain.QuesModel;
using QuestionMain.QuesPaper;
using QuestionMain.QuesView;
using Xunit;
using static Tests.Recorder.SoundTests;

namespace Tests.QuestionMain
{
    [Collection("DataLayer")]
    public class QuestionMainTests
    {
        /// <summary>
        /// Looks the field up on typeof(FormJLBase) rather than form.GetType(), because reflection
        /// on a derived type does not return the private fields of its base classes. A wrong name
        /// makes GetField return null, so the call throws NullReferenceException. A field of
        /// another type makes the cast throw.
        /// </summary>
        private static T Base<T>(FormJLBase form, string name)
        {
            return (T)typeof(FormJLBase).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        internal static FormMain ShowMain()
        {
            // The size mode is set before FormMain is constructed, so the new form and the views
            // made after it see the chosen size. FormRoot points at the new form before it is
            // shown.
            F_Context.SizeMode = ESizeMode.Size1600;
            FormMain main = new FormMain();
            F_Context.FormRoot = main;
            main.Show();
            return main;
        }

        /// <summary>
        /// The text on show in a question display (a BookViewerWrapper inside UCShowerByType).
        /// </summary>
        private static string Shown(UCSimpleQstShow show)
        {
            // First takes the earliest viewer in depth-first order and throws if the display holds
            // none. The viewer's first child keeps the displayed text in its private "content"
            // field.
            BookViewerWrapper wrapper = All(show).OfType<BookViewerWrapper>().First();
            return Field<string>(wrapper.Controls[0], "content");
        }

        /// <summary>
        /// Pre-order walk: each child is yielded before its own descendants, and c itself is not
        /// yielded. For a panel holding a label that holds a button, All(panel) yields the label
        /// and then the button.
        /// </summary>
        internal static IEnumerable<Control> All(Control c)
        {
            foreach (Control child in c.Controls)
            {
                yield return child;
                foreach (Control grand in All(child))
                {
                    yield return grand;
                }
            }
        }

        /// <summary>
        /// Clicks the option labels of the answer strip with these texts, in order.
        /// </summary>
        private static void Choose(UCSelectOption option, params string[] texts)
        {
            foreach (string text in texts)
            {
                // Matches the whole label text exactly, and First throws if no label matches. A
                // text given twice is clicked twice, which the multiple-choice step uses to toggle
                // a letter off again.
                Click(All(option).OfType<Label>().First(l => l.Text == text));
            }
        }

        private static FormPopupPicbox Popup()
        {
            // LastOrDefault picks the popup opened most recently and gives null when none is open,
            // which is what Assert.NotNull checks.
            return Application.OpenForms.OfType<FormPopupPicbox>().LastOrDefault();
        }

        [Fact]
        public void StartListsTheCatalogueAndOpensAndClosesAColumnWithTheChosenView()
        {
            // The steps of Program.Main: the start view is made and shown before FormRoot is set.
            F_Context.FormRoot = null;
            F_Context.SizeMode = ESizeMode.Size1600;
            FormMain main = new FormMain();
            TestView start = new TestView();
            main.ShowView(start);
            F_Context.FormRoot = main;
            main.Show();

            // "tvCatalog" and "flpButtons" are private controls of the start view, reached through
            // the Field helper.
            TreeView tree = Field<TreeView>(start, "tvCatalog");
            // Flattens every root with the TreeNode walk and finds the node whose Tag is this
            // lesson id. The (string) cast would throw on a Tag of any other type.
            TreeNode test = tree.Nodes.Cast<TreeNode>().SelectMany(n => All(n)).First(n => (string)n.Tag == "yw01rj020102");
            Assert.StartsWith("章节测试", test.Text);
            tree.SelectedNode = test;
            Button[] buttons = Field<FlowLayoutPanel>(start, "flpButtons").Controls.OfType<Button>().ToArray();
            // The order matters below: index 1 is 章节测试, which opens the chapter test, and index 6
            // is 关闭, which closes it.
            Assert.Equal(new[] { "讲练", "章节测试", "题目索引", "试卷", "知识点训练", "题海", "关闭" }, buttons.Select(b => b.Text));

            buttons[1].PerformClick();
            // Single also asserts that exactly one column view is open.
            Control opened = main.Controls.OfType<V_ClomunView>().Single();
            Assert.Equal("FormBOKTest", opened.GetType().Name);

            buttons[6].PerformClick();
            Assert.Empty(main.Controls.OfType<V_ClomunView>());
            main.Close();
        }

        /// <summary>
        /// Unlike the Control walk above, this overload yields the node itself first, so a lone
        /// root still produces one item.
        /// </summary>
        internal static IEnumerable<TreeNode> All(TreeNode node)
        {
            yield return node;
            foreach (TreeNode child in node.Nodes)
            {
                foreach (TreeNode n in All(child))
                {
                    yield return n;
                }
            }
        }

        [Fact]
        public void TopicDrillAnswersChoiceMultipleAndYesNoAndShowsAnswerAnalysisAndSkill()
        {
            FormMain main = ShowMain();
            // The factory builds the drill for a lesson id. The cast to FormJLBase lets Base reach
            // the drill's private controls.
            FormJLBase drill = (FormJLBase)new DTForYWFactory().CreateView("yw01rj020101");
            main.ShowView(drill);
            Pump(200);

            // The first sub-topic opens on its notes; its exam's first question is loaded.
            UCSimpleQstShow show = Base<UCSimpleQstShow>(drill, "ucSimpleQstShow1");
            UCSelectOption option = Base<UCSelectOption>(drill, "ucSelectOption1");
            Label answer = Base<Label>(drill, "lbanswer"), parse = Base<Label>(drill, "lbparse"), skill = Base<Label>(drill, "lbskill");
            Assert.Equal("1/3", Base<Label>(drill, "lblindex").Text);
            Assert.StartsWith("下列加点字的注音", Shown(show));
            Assert.Equal(new[] { "A", "B", "C", "D" }, All(option).OfType<Label>().Select(l => l.Text));

            // A wrong choice: the popup, then analysis and skill are offered, the analysis the answer.
            Choose(option, "B");
            Assert.NotNull(Popup());
            Assert.False(option.Visible);
            Assert.True(parse.Visible && skill.Visible);
            Assert.False(answer.Visible);
            Click(parse);
            Assert.StartsWith("寥读liáo", Shown(show));
            Assert.True(answer.Visible);
            Click(answer);
            Assert.Equal("D", Shown(show));
            Click(skill);
            Assert.StartsWith("先排除", Shown(show));
            Popup().Close();

            // Multiple choice: letters are toggled, 确定 finishes; A|B|D is right as "ABD".
            Click(Base<Label>(drill, "lbnext"));
            Assert.StartsWith("下列词语书写正确的有", Shown(show));
            // C is clicked twice, which toggles it back off. So A, B and D stay chosen, and 确定
            // submits them as "ABD".
            Choose(option, "A", "B", "C", "C", "D", "确定");
            Assert.NotNull(Popup());
            Assert.False(option.Visible);
            Assert.True(answer.Visible);
            Assert.Equal("ABD", option.DoResult);
            Popup().Close();

            // Yes/no: 会做 with an answer on file offers the answer.
            Click(Base<Label>(drill, "lbnext"));
            Assert.Equal(new[] { "会做", "不会做" }, All(option).OfType<Label>().Select(l => l.Text));
            Choose(option, "会做");
            Assert.True(answer.Visible);
            Click(answer);
            Assert.Equal("对", Shown(show));
            main.Close();
        }

        [Fact]
        public void DrillSubTopicWithoutExamSaysSoInsteadOfThrowing()
        {
            FormMain main = ShowMain();
            FormJLBase drill = (FormJLBase)new DTForYWFactory().CreateView("yw01rj020101");
            main.ShowView(drill);
            Pump(200);
            // Picks the sub-topic label whose Tag is the third sub-topic's id, which has no exam
            // in the data.
            Label third = All(Base<UcListVerticle>(drill, "ucListVerticle1")).OfType<Label>()
                .First(l => l.Tag != null && l.Tag.ToString() == "yw01rj02010103");
            // The private click handler is invoked directly, with the label as sender, as the
            // list's ItemClick event would call it.
            MethodInfo itemClick = typeof(FormJLBase).GetMethod("ucListVerticle1_ItemClick", BindingFlags.NonPublic | BindingFlags.Instance);
            // The only message expected is 未找到相应题目信息！, and no exception must escape from the
            // handler.
            Assert.Equal(new[] { "未找到相应题目信息！" }, Answering(null, () => itemClick.Invoke(drill, new object[] { third, EventArgs.Empty })));
            main.Close();
        }

        [Fact]
        public void ChapterTestParsesThePaperAndShowsEachStemAboveItsAnswer()
        {
            FormMain main = ShowMain();
            V_View test = new DoForBOKTestFactory().CreateView("yw01rj020102");
            main.ShowView(test);
            Pump(200);

            // panelContent is declared on the concrete test view, so the lookup uses
            // test.GetType().
            Panel content = (Panel)test.GetType().GetField("panelContent", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(test);
            // Sorting by Top puts the papers in on-screen order before their subtypes are
            // compared.
            PaperSize[] papers = content.Controls.OfType<PaperSize>().OrderBy(p => p.Top).ToArray();
            Assert.Equal(new[] { "单选题", "多选题", "判断题", "问答题" }, papers.Select(p => p.Exam.Subtype));

            // 讲解 is the text before the first question.
            test.GetType().GetMethod("label2_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(test, new object[] { null, null });
            QuesContent jj = content.Controls.OfType<QuesContent>().Single(c => c.Name == "jj");
            Assert.True(jj.Visible);
            Assert.StartsWith("本单元测试共四题", jj.Exam.Content);

            // 结果: per question its stem, then below it the answer view.
            test.GetType().GetMethod("label3_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(test, new object[] { null, null });
            // PerformLayout updates Top after the visibility changes made by the click, so the
            // sort below sees the final layout.
            content.PerformLayout();
            Control[] shown = content.Controls.OfType<Control>().Where(c => c.Visible).OrderBy(c => c.Top).ToArray();
            // Eight controls are expected: four questions, each shown as a stem followed by its
            // answer view.
            Assert.Equal(8, shown.Length);
            for (int i = 0; i < 8; i += 2)
            {
                Assert.IsType<QuesContent>(shown[i]);
                Assert.IsType<ShowQuesAnswer>(shown[i + 1]);
                Assert.Same(((QuesContent)shown[i]).Exam, ((ShowQuesAnswer)shown[i + 1]).Exam);
            }
            Assert.Equal("单选题", ((QuesContent)shown[0]).Exam.Subtype);
            main.Close();
        }

        [Fact]
        public void ChapterTestTextParsing()
        {
            // BOKTestHelper is a non-public type, so it is fetched by name from the assembly that
            // holds FormJLBase.
            Type helper = typeof(FormJLBase).Assembly.GetType("QuestionMain.QuesGZ.BOKTestHelper");
            // The exact parameter list (string, string, string) selects this overload of
            // FileToQuestion.
            MethodInfo parse = helper.GetMethod("FileToQuestion", BindingFlags.NonPublic | BindingFlags.Instance, null,
                new[] { typeof(string), typeof(string), typeof(string) }, null);
            // Activator's true argument allows a non-public constructor. Each call parses with a
            // fresh helper, so no state carries over between papers.
            Func<string, QuestionModel> paper = text => (QuestionModel)parse.Invoke(Activator.CreateInstance(helper, true), new object[] { text, "r299", "yw01rj020102" });

            // Every block becomes one question; answers, analyses, points and the T/F of a judgement.
            QuestionModel p = paper("说明\\shiti{S3}甲\\daan B\\jiexi 因为\\fen 5\\shiti{P}乙\\daan T\\fen 2\\shiti{G2}丙\\daan x|y");
            Assert.Equal("1", p.SubOwner);
            Assert.Equal("说明", p.Content);
            QuestionModel[] qs = p.SubItems.Cast<QuestionModel>().ToArray();
            Assert.Equal(new[] { "单选题", "判断题", "填空题" }, qs.Select(q => q.Subtype));
            Assert.Equal(new[] { "B", "对", "x|y" }, qs.Select(q => q.Result));
            Assert.Equal(new[] { 3, 2, 2 }, qs.Select(q => q.BlankCount));
            Assert.Equal(new[] { 5, 2, 0 }, qs.Select(q => q.Point));
            Assert.Equal("因为", qs[0].Parser);
            Assert.All(qs, q => Assert.Equal("1", q.ShowType));

            // A reading passage keeps its sub-questions; an unknown type code is kept without a type.
            p = paper("\\shiti{F}文章\\xiaoti{S2}问一\\daan A\\xiaoti{X}问二\\daan 无");
            QuestionModel reading = (QuestionModel)p.SubItems[0];
            Assert.Equal("阅读理解", reading.Subtype);
            Assert.Equal(2, reading.SubItems.Count);
            Assert.Null(((QuestionModel)reading.SubItems[1]).Subtype);

            // No marker at all: a paper without questions.
            Assert.Empty(paper("只有说明").SubItems);
        }
    }
}
