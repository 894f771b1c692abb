/*
 * Exercises the word-memory module against its database: the lesson screen's cards, the learn,
 * review, exercise and test modes, and the layout of a sentence word. The constructor empties
 * CWordRecord and ChineseWordResult, so each test starts with no records. Open shows the lesson
 * screen and clicks a mode label on its first card, then returns the screen that has become
 * main.Controls[0]. Record reads a word's counters back, and Answer gives a right or wrong
 * response to either item kind: a poem with a submit box, or a sentence word with option labels.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BaseView;
using DBLib;
using MemoryChinese;
using MemoryChinese.Entity;
using MemoryChinese.UC;
using UtilControl.Other;
using Xunit;
using static Tests.Recorder.RecorderTests;
using static Tests.Recorder.SoundTests;

namespace Tests.MemoryChinese
{
    [Collection("DataLayer")]
    public class MemoryChineseTests
    {
        /// <summary>
        /// Passed as the first argument of GetDataView and stored as ColumnID in the records the
        /// tests insert.
        /// </summary>
        private const string Unit = "yw01rj030101";

        public MemoryChineseTests()
        {
            // xUnit builds a new instance for every test, so these deletes run before each one.
            DataBaseUtil.ExeSQL("ywrj", "delete from CWordRecord");
            DataBaseUtil.ExeSQL("ywrj", "delete from ChineseWordResult");
        }

        /// <summary>
        /// As the shell opens lesson type "0": the lesson screen, then a mode of the unit's card.
        /// Returns the learning screen on top.
        /// </summary>
        private static Control Open(FormMain main, string tile)
        {
            V_Screen screen = (V_Screen)new FormCWordMainFactory().CreateView("yw01rj0301");
            main.ShowScreen(screen);
            // Controls[0] is the first card; LessonShowsOneOpenCardAGroup shows this is 易错字音,
            // whose panel starts open.
            Control card = Field<FlowLayoutPanel>(screen, "flpunits").Controls[0];
            Click(Field<Label>(card, tile));
            return main.Controls[0];
        }

        private static DataRowView Record(string wid)
        {
            // Returns the first matching row, or null when the word has no record yet; indexing a
            // column of that null throws NullReferenceException.
            DataView dv = DataBaseUtil.GetDataView(Unit, "select * from CWordRecord where wid='" + wid + "'");
            return dv.Count > 0 ? dv[0] : null;
        }

        private static UCChineseWordItemBase Item(Control learn)
        {
            return Field<UCChineseWordItemBase>(learn, "item");
        }

        /// <summary>
        /// Answers the item shown: a poem by typing its blanked clause (or text), a sentence word
        /// by clicking the right (or a wrong) choice.
        /// </summary>
        private static void Answer(UCChineseWordItemBase item, bool right)
        {
            // Only a poem item holds a UCTextBoxWithSubmit; a sentence word has none, so
            // FirstOrDefault returns null and the option branch runs.
            UCTextBoxWithSubmit box = item.Controls.OfType<UCTextBoxWithSubmit>().FirstOrDefault();
            if (box != null)
            {
                // A right answer types the box's own SourceTxt, and a wrong one types a fixed
                // different text; the click on lbsubmit then submits it.
                Field<TextBoxExtend>(box, "textBox1").Text = right ? box.SourceTxt : "不知道";
                Click(Field<Label>(box, "lbsubmit"));
                return;
            }
            // The option labels mark the right choice with Tag "1" and wrong ones with "0"; First
            // throws if no label carries the wanted tag.
            Click(Field<Panel>(item, "pnoption").Controls.OfType<Label>().First(l => (string)l.Tag == (right ? "1" : "0")));
        }

        [Theory]
        [InlineData(ESizeMode.Size1024)]
        [InlineData(ESizeMode.Size1600)]
        public void LessonShowsOneOpenCardAGroup(ESizeMode size)
        {
            FormMain main = ShowMain(size);
            V_Screen screen = (V_Screen)new FormCWordMainFactory().CreateView("yw01rj0301");
            main.ShowScreen(screen);
            Control[] cards = Field<FlowLayoutPanel>(screen, "flpunits").Controls.Cast<Control>().ToArray();
            // The cards follow the group order, and only the first card's panel is open at the
            // start.
            Assert.Equal(new[] { "易错字音", "古诗默写" }, cards.Select(c => Field<Label>(c, "lbtitle").Text));
            Assert.Equal(new[] { true, false }, cards.Select(c => Field<Panel>(c, "panelmain").Visible));

            Click(Field<Label>(cards[1], "lbtitle"));
            // Opening the second card's title closes the first, so one panel is open at a time.
            Assert.Equal(new[] { false, true }, cards.Select(c => Field<Panel>(c, "panelmain").Visible));
            Click(Field<Label>(cards[1], "lbltest"));
            // The test mode builds the poem item class that matches the size mode.
            Assert.IsType(size == ESizeMode.Size1024 ? typeof(UCItemPoem) : typeof(BigUCItemPoem), Item(main.Controls[0]));
            main.Close();
            // The size mode set through ShowMain is put back to the default for later tests.
            F_Context.SizeMode = ESizeMode.Size1024;
        }

        [Fact]
        public void LearnThenReviewCountTheWords()
        {
            FormMain main = ShowMain();
            Control learn = Open(main, "lbllearn");
            // The two lblnext clicks pass through both words of the group; the second one ends the
            // group with its message and disposes the learn screen.
            Assert.Equal(new[] { "本组学习完成！" }, Answering(null, () =>
            {
                Click(Field<Label>(learn, "lblnext"));
                Click(Field<Label>(learn, "lblnext"));
            }));
            Assert.True(learn.IsDisposed);
            // After one pass of learning, each word has LearnNum 1 and RemNum 1.
            Assert.Equal(new object[] { 1, 1 }, new[] { Record("w301")["LearnNum"], Record("w301")["RemNum"] });
            Assert.Equal(new object[] { 1, 1 }, new[] { Record("w302")["LearnNum"], Record("w302")["RemNum"] });

            // Review: the first remembered, the second not yet.
            Control review = Open(main, "lblreview");
            // The review order is not fixed, so the word shown first is read, and the other word
            // is derived from it.
            string first = Item(review).WordEntity.WordID;
            Answering(null, () =>
            {
                Click(Field<Label>(review, "lblright"));
                Click(Field<Label>(review, "lblwrong"));
            });
            string second = first == "w301" ? "w302" : "w301";
            // Worked result: the word marked wrong has LearnNum 2 and RemNum 0; the one marked
            // right has LearnNum 2 and RemNum 2.
            Assert.Equal(new object[] { 2, 0 }, new[] { Record(first)["LearnNum"], Record(first)["RemNum"] });
            Assert.Equal(new object[] { 2, 2 }, new[] { Record(second)["LearnNum"], Record(second)["RemNum"] });
            main.Close();
        }

        [Fact]
        public void ExerciseCountsAnswersAndRefusesAnEmptyOne()
        {
            // Nothing learned yet: no exercise.
            FormMain main = ShowMain();
            // With no CWordRecord rows, clicking lblexc only shows the message, and no exercise
            // screen opens.
            Assert.Equal(new[] { "请先学习本组内容！" }, Answering(null, () => Open(main, "lblexc")));
            // Both words are inserted as learned once, with zero exercise counts, which lets the
            // exercise open.
            DataBaseUtil.ExeSQL("ywrj", "insert into CWordRecord(WID,ColumnID,LearnNum,RemNum,RightNum,ExNum,RightMax) values('w301','" + Unit + "',1,1,0,0,0),('w302','" + Unit + "',1,1,0,0,0)");

            Control exercise = Open(main, "lblexc");
            Label next = Field<Label>(exercise, "lblnext");
            for (int i = 0; i < 2; i++)
            {
                UCChineseWordItemBase item = Item(exercise);
                // lblnext stays hidden until the shown item has been answered.
                Assert.False(next.Visible);
                if (item is UCItemPoem)
                {
                    UCTextBoxWithSubmit box = item.Controls.OfType<UCTextBoxWithSubmit>().Single();
                    // Submitting an empty box shows the message and counts as no answer, so
                    // lblnext stays hidden.
                    Assert.Equal(new[] { "请输入有效内容!" }, Answering(null, () => Click(Field<Label>(box, "lbsubmit"))));
                    Assert.False(next.Visible);
                }
                // The poem wrong, the sentence word right.
                Answer(item, !(item is UCItemPoem));
                Assert.True(next.Visible);
                // The first lblnext click moves on silently; the second ends the group, with one
                // of the two right.
                Assert.Equal(i == 0 ? new string[0] : new[] { "本组练习完成！答对 1/2 题。" }, Answering(null, () => Click(next)));
            }
            DataRowView poem = Record("w301"), word = Record("w302");
            // The poem answered wrong gets ExNum 1, RightNum 0 and RightMax 0, and its RemNum goes
            // from the inserted 1 to 3. The word answered right gets RightNum 1 and RightMax 1,
            // and keeps RemNum 1.
            Assert.Equal(new object[] { 1, 0, 0, 3 }, new[] { poem["ExNum"], poem["RightNum"], poem["RightMax"], poem["RemNum"] });
            Assert.Equal(new object[] { 1, 1, 1, 1 }, new[] { word["ExNum"], word["RightNum"], word["RightMax"], word["RemNum"] });
            main.Close();
        }

        [Fact]
        public void TestSavesItsResultsAndListsThem()
        {
            FormMain main = ShowMain();
            Control test = Open(main, "lbltest");
            // Keeps the poem's SourceTxt, which is what Answer types, so that the result row can
            // be matched below.
            string typed = "";
            for (int i = 0; i < 2; i++)
            {
                UCChineseWordItemBase item = Item(test);
                if (item is UCItemPoem)
                {
                    typed = item.Controls.OfType<UCTextBoxWithSubmit>().Single().SourceTxt;
                }
                // This is the reverse of the exercise test: the poem is answered right and the
                // word wrong.
                Answer(item, item is UCItemPoem);
                Click(Field<Label>(test, "lblnext"));
            }

            DataGridView grid = Field<DataGridView>(test, "dgvresult");
            Assert.True(grid.Visible);
            Assert.EndsWith("测试结果：答对 1/2", Field<Label>(test, "lbltitle").Text);
            // Every cell is turned into text, so the rows can be compared as string arrays; a null
            // cell value would throw here.
            string[][] rows = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => c.Value.ToString()).ToArray()).ToArray();
            Assert.Contains(new[] { "床前明月光，疑是地上霜。举头望明月，低头思故乡。", typed, "√" }, rows);
            Assert.Contains(new[] { "肴核既尽，杯盘狼藉。", "láng jiè", "×" }, rows);
            // The test saves one ChineseWordResult row for each of the two words.
            Assert.Equal(2, DataBaseUtil.GetDataView(Unit, "select * from ChineseWordResult where columnid='" + Unit + "'").Count);
            main.Close();
        }

        [Fact]
        public void SentenceWordLinesUpByGbkWidths()
        {
            // Two columns a Chinese character, as in code page 936, whatever the system encoding.
            UCSentenceWord item = new UCSentenceWord();
            // The answer holds two readings separated by @; the assertion below expects the result
            // row to show the second, "láng jiè".
            item.RefreshView(new ChineseWord { Content = "肴核既尽，杯盘狼藉。", Word = "狼藉", WordType = "y", Answer = "láng jí@láng jiè" });
            // Worked widths: 狼藉 comes after seven characters, 肴核既尽，杯盘, and at two columns each
            // that is 14 spaces; the trailing two spaces stand for the one column pair of 。.
            Assert.Equal(new string(' ', 14) + "狼藉" + "  ", Field<Label>(item, "lblcontenttop").Text);
            // In the base line the word's two characters become four spaces, so the text after it
            // lines up under the top line.
            Assert.Equal("肴核既尽，杯盘" + "    " + "。", Field<Label>(item, "lblcontentbase").Text);
        }
    }
}
