/*
 * Drives a lesson column's fill-in-the-blank sentences at both screen sizes, as a user would. It
 * finds controls by field name and raises their protected event methods by reflection, so typed
 * answers and pick-list choices are graded. OpenColumn sets the current lesson, shows one column
 * view on the main form and waits until its sentence panel fills; Type, Pick and Raise then act on
 * each sentence item's text boxes. Each test sets the static F_Context.SizeMode and FormRoot
 * before building the form, then puts back the working directory it saved at the start.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BaseView;
using JCHG;
using Xunit;
using static Tests.Recorder.RecorderTests;
using static Tests.Recorder.SoundTests;

namespace Tests.JCHG
{
    [Collection("DataLayer")]
    public class JCHGTests
    {
        /// <summary>
        /// Calls Control's protected On&lt;evt&gt; method by reflection, which runs the event's
        /// handlers as a real event would: "KeyDown" resolves to OnKeyDown. A name with no such
        /// method makes GetMethod return null, and Invoke then throws NullReferenceException.
        /// </summary>
        private static void Raise(Control c, string evt, EventArgs e)
        {
            typeof(Control).GetMethod("On" + evt, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { e });
        }

        /// <summary>
        /// The column as the lesson screen opens it, once its sentences are loaded.
        /// </summary>
        private static V_ClomunView OpenColumn(FormMain main)
        {
            // The column id given to CreateView is this lesson id followed by "01".
            F_Context.NowLessonid = "yw01rj0302";
            V_ClomunView view = (V_ClomunView)new JCMainFactory().CreateView("yw01rj030201");
            main.ShowView(view);
            main.Show();
            // Waits at most 200 rounds of Pump(20) for flpmain to get its sentences; if none come,
            // the loop just ends and the caller's count assertions fail.
            for (int i = 0; i < 200 && Field<FlowLayoutPanel>(view, "flpmain").Controls.Count == 0; i++)
            {
                Pump(20);
            }
            return view;
        }

        private static TextBox[] Boxes(Control item)
        {
            // Only the TextBox children of the item's own flpmain are answer blanks, and other
            // controls in that panel are skipped. Order follows the panel's Controls, so index 0
            // is the first blank.
            return Field<FlowLayoutPanel>(item, "flpmain").Controls.OfType<TextBox>().ToArray();
        }

        /// <summary>
        /// Types into a box and presses Enter, then leaves the box.
        /// </summary>
        private static void Type(TextBox box, string text)
        {
            box.Text = text;
            // Enter is what checks the answer. The LostFocus that follows covers leaving the box,
            // which the first test shows does not count the blank a second time (rightnum stays
            // 1).
            Raise(box, "KeyDown", new KeyEventArgs(Keys.Return));
            Raise(box, "LostFocus", EventArgs.Empty);
        }

        /// <summary>
        /// Clicks a pick-list box and, in the modal list, picks choice (null: closes it without a
        /// choice); returns whether the list opened in view mode (not modal, closed here).
        /// </summary>
        private static bool Pick(TextBox box, string choice)
        {
            // The handler for the FormPopItems is set up before Click opens it, because a modal
            // list keeps the click from returning until the list is closed.
            WhenShown(f => f is FormPopItems, f =>
            {
                if (choice == null)
                {
                    f.Close();
                    return;
                }
                // All searches nested panels, so the button is found at any depth; First throws if
                // no button has exactly that text.
                All(f).OfType<Button>().First(b => b.Text == choice).PerformClick();
            }, () => Click(box));
            bool view = false;
            // A list shown in view mode is not modal and is still open once the click returns, so
            // it is read and closed here. ToArray copies OpenForms first, because closing a form
            // changes that collection during the loop.
            foreach (FormPopItems f in Application.OpenForms.OfType<FormPopItems>().ToArray())
            {
                view = f.IsView;
                f.Close();
            }
            return view;
        }

        private static System.Collections.Generic.IEnumerable<Control> All(Control c)
        {
            // Depth first: each child comes before its own descendants, and the recursion goes as
            // deep as the nesting.
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
        }

        [Fact]
        public void BigColumnGradesAPageOfTwoSentencesWithTheTotal()
        {
            string cwd = Environment.CurrentDirectory;
            // Size1600 makes the factory produce BigJCMain with BigJCItem rows; the last line of
            // the test sets Size1024 back for the tests that follow.
            F_Context.SizeMode = ESizeMode.Size1600;
            FormMain main = new FormMain();
            F_Context.FormRoot = main;
            V_ClomunView view = OpenColumn(main);
            BigJCItem[] items = Field<FlowLayoutPanel>(view, "flpmain").Controls.OfType<BigJCItem>().ToArray();
            Assert.Equal(2, items.Length);
            Assert.All(items, item => Assert.NotNull(Field<PictureBox>(item, "pbmain").Image));

            // Sentence 1: one typed blank, checked on Enter (not again on leaving the box).
            Type(Boxes(items[0]).Single(), "温习");
            Assert.Equal(1, items[0].rightnum);
            Assert.True(items[0].isRight);

            // Sentence 2: two pick lists. Closed without a choice, the list opens again to answer.
            TextBox[] picks = Boxes(items[1]);
            // Closing the modal list without a choice answers nothing, so the next Pick on the
            // same box opens it modally again.
            Assert.False(Pick(picks[0], null));
            Assert.False(Pick(picks[0], "旧"));
            Raise(picks[0], "LostFocus", EventArgs.Empty);
            Assert.Equal(1, items[1].rightnum);
            // The total counts blanks over the whole page: the one right blank of sentence 1, plus
            // "旧" right in sentence 2, out of three blanks, gives 2/3. The second pick is wrong,
            // so sentence 2 is not right.
            Assert.Equal(new[] { "正确题目数：2/3" }, Answering(null, () => Pick(picks[1], "旧")));
            Assert.False(items[1].isRight);
            // A checked box shows the list in view mode.
            Assert.True(Pick(picks[0], null));

            // Back on the page, the half-right sentence is shown wrong.
            typeof(BigJCMain).GetMethod("LoadPage", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, new object[] { 1 });
            // LoadPage(1) builds new item controls, so they are fetched again. Sentence 2, with
            // one of its two blanks right, shows as wrong, and both answered sentences open in
            // view mode.
            items = Field<FlowLayoutPanel>(view, "flpmain").Controls.OfType<BigJCItem>().ToArray();
            Assert.Equal(new[] { true, false }, items.Select(i => i.isRight));
            Assert.All(items, i => Assert.True(i.isviewmode));
            // BeforeClose is called on the view before the main form closes.
            view.BeforeClose();
            main.Close();
            Environment.CurrentDirectory = cwd;
            F_Context.SizeMode = ESizeMode.Size1024;
        }

        [Fact]
        public void SmallColumnShowsASentenceAPage()
        {
            string cwd = Environment.CurrentDirectory;
            F_Context.SizeMode = ESizeMode.Size1024;
            FormMain main = new FormMain();
            F_Context.FormRoot = main;
            V_ClomunView view = OpenColumn(main);
            // At Size1024 the same factory call gives JCMain, which shows one sentence per page.
            Assert.IsType<JCMain>(view);
            JCItem item = Field<FlowLayoutPanel>(view, "flpmain").Controls.OfType<JCItem>().Single();
            Assert.NotNull(Field<PictureBox>(item, "pbmain").Image);
            Type(Boxes(item).Single(), "温习");
            Assert.Equal(1, item.rightnum);

            global::UtilControl.Page.PageInfo pager = Field<global::UtilControl.Page.PageInfo>(view, "pageInfo1");
            // Two sentences at one per page: page 1 of 2.
            Assert.StartsWith("共2条  第1/2页", Field<Label>(pager, "lblInfo").Text);
            Click(Field<Label>(pager, "lblNext"));
            item = Field<FlowLayoutPanel>(view, "flpmain").Controls.OfType<JCItem>().Single();
            TextBox[] picks = Boxes(item);
            Pick(picks[0], "旧");
            // All three blanks are right here (the typed one, "旧" and "新"), so the total is 3/3
            // and sentence 2 is right.
            Assert.Equal(new[] { "正确题目数：3/3" }, Answering(null, () => Pick(picks[1], "新")));
            Assert.True(item.isRight);
            view.BeforeClose();
            main.Close();
            Environment.CurrentDirectory = cwd;
        }
    }
}
