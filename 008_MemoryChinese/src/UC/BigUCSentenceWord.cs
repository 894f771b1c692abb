/*
 * Shows one sentence with a target word in it. Two labels sit at the same spot. The base label
 * shows the sentence with the word replaced by spaces. The top label is transparent and made a
 * child of the base; it shows only the word (or underscores when WordType is "z") at the matching
 * position, so it fills the gap in a different colour. Learn and Review show the correct option
 * alone, while Exercise and Test show every '@'-separated option in random order as clickable
 * labels that score the item once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

namespace MemoryChinese.UC
{
    public partial class BigUCSentenceWord : UCChineseWordItemBase
    {
        public BigUCSentenceWord()
        {
            InitializeComponent();
        }

        protected override void OnfinishQstDo(string wid, bool isright)
        {
            base.OnfinishQstDo(wid, isright);
        }

        /// <summary>
        /// Stores the entity and rebuilds through RefreshView(), so both overloads share one
        /// switch.
        /// </summary>
        public override void RefreshView(MemoryChinese.Entity.ChineseWord entity)
        {
            WordEntity = entity;
            RefreshView();
        }

        /// <summary>
        /// Learn and Review share one layout and Exercise reuses the test layout; any other StCode
        /// leaves the labels and options as they are.
        /// </summary>
        public override void RefreshView()
        {
            switch (this.StCode)
            {
                case MemoryChinese.Entity.StatusCode.Learn:
                    CreateLearnUI();
                    break;
                case MemoryChinese.Entity.StatusCode.Review:
                    CreateLearnUI();
                    break;
                case MemoryChinese.Entity.StatusCode.Excise:
                    CreateExeUI();
                    break;
                case MemoryChinese.Entity.StatusCode.Test:
                    CreateTestUI();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Making lblcontenttop a child of lblcontentbase lets the transparent top label draw over
        /// the base text; both get the same font so the padded strings line up.
        /// </summary>
        private void CreateTestUI()
        {
            string[] contentarr = GetTopContentBySpWord(WordEntity);
            lblcontentbase.Text = contentarr[1];
            lblcontentbase.Font = new Font("宋体", 28f, FontStyle.Bold);
            lblcontentbase.ForeColor = Color.White;
            lblcontenttop.Text = contentarr[0];
            lblcontenttop.Font = new Font("宋体", 28f, FontStyle.Bold);
            lblcontenttop.Parent = lblcontentbase;


            pnoption.Controls.Clear();
            // Answer holds options separated by '@', with the first being the correct one; it is
            // captured before shuffling.
            List<string> options = WordEntity.Answer.Split(new char[] { '@' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            string answer = options[0];

            Random rd = new Random();
            // Shuffles by drawing a random remaining option each pass and removing it from the
            // list. Each label is tagged "1" if its text equals the answer and "0" otherwise;
            // lbl_Click and setoptionrighthighshow read that tag, so an option with the same text
            // as the answer also counts as right.
            while (options.Count > 0)
            {
                int rdnum = rd.Next(options.Count);
                Label lb = new Label();
                lb.AutoSize = false;
                lb.Width = 446;
                lb.Height = 70;
                if (options[rdnum] == answer)
                {
                    lb.Tag = "1";
                }
                else
                {
                    lb.Tag = "0";
                }
                lb.Text = options[rdnum];
                options.RemoveAt(rdnum);
                lb.Font = new Font("宋体", 28f, FontStyle.Bold);
                lb.TextAlign = ContentAlignment.MiddleCenter;
                lb.ForeColor = Color.White;
                lb.Cursor = Cursors.Hand;
                lb.Image = MemoryChinese.Properties.Resources.change;
                lb.Click += lbl_Click;
                lb.Dock = DockStyle.Top;
                this.pnoption.Controls.Add(lb);

                // Spacer in the control's background green, leaving gaps between the option
                // buttons.
                Label lbdiv = new Label();
                lbdiv.AutoSize = false;
                lbdiv.Dock = DockStyle.Top;
                lbdiv.Height = 30;
                lbdiv.BackColor = System.Drawing.ColorTranslator.FromHtml("#63A07E");
                this.pnoption.Controls.Add(lbdiv);
            }
        }

        private void CreateExeUI()
        {
            CreateTestUI();
        }

        /// <summary>
        /// Shows the sentence with the word in place and one non-clickable label holding the first
        /// '@' option of Answer, the correct one.
        /// </summary>
        private void CreateLearnUI()
        {
            string[] contentarr = GetTopContentBySpWord(WordEntity);
            lblcontentbase.Text = contentarr[1];
            lblcontentbase.Font = new Font("宋体", 28f, FontStyle.Bold);
            lblcontentbase.ForeColor = Color.White;
            lblcontenttop.Text = contentarr[0];
            lblcontenttop.Parent = lblcontentbase;
            lblcontenttop.Font = new Font("宋体", 28f, FontStyle.Bold);

            pnoption.Controls.Clear();
            Label lb = new Label();
            lb.AutoSize = false;
            lb.Text = WordEntity.Answer.Split(new char[] { '@' })[0];
            lb.Font = new Font("宋体", 28f, FontStyle.Bold);
            lb.TextAlign = ContentAlignment.MiddleCenter;
            lb.Height = 72;
            lb.ForeColor = Color.White;
            lb.Dock = DockStyle.Top;
            lb.Image = MemoryChinese.Properties.Resources.change;
            this.pnoption.Controls.Add(lb);
        }

        /// <summary>
        /// Gives every option tagged "1" the changeR image, revealing the right answer after a
        /// wrong pick.
        /// </summary>
        private void setoptionrighthighshow()
        {
            foreach (Control c in pnoption.Controls)
            {
                if (c is Label && c.Tag != null && c.Tag.ToString() == "1")
                {
                    c.Width = 446;
                    c.Height = 70;
                    ((Label)c).Image = MemoryChinese.Properties.Resources.changeR;
                    c.ForeColor = Color.White;
                }
            }
        }

        /// <summary>
        /// Only the first click per entity counts. The clicked text is stored in Userresult. A
        /// right pick gets changeR; a wrong pick gets changeW and the right option is highlighted.
        /// Then the result is raised.
        /// </summary>
        private void lbl_Click(object sender, EventArgs e)
        {
            if (this.WordEntity.IsFinish) { return; }

            this.WordEntity.IsFinish = true;

            Label lb = sender as Label;
            this.WordEntity.Userresult = lb.Text;
            lb.Width = 450;
            lb.Height = 70;
            if (lb.Tag.ToString() == "1")//正确
            {
                lb.Image = MemoryChinese.Properties.Resources.changeR;
                lb.ForeColor = Color.White;
                OnfinishQstDo(WordEntity.WordID, true);
            }
            else
            {
                setoptionrighthighshow();

                lb.Image = MemoryChinese.Properties.Resources.changeW;
                lb.ForeColor = Color.White;
                OnfinishQstDo(WordEntity.WordID, false);
            }
        }

        private string[] GetTopContentBySpWord(MemoryChinese.Entity.ChineseWord word)
        {
            System.Text.StringBuilder contenttoptxt = new System.Text.StringBuilder("");
            System.Text.StringBuilder contentbasetxt = new System.Text.StringBuilder("");

            string selectedcontent = word.Content;
            int tagnum = 1;
            if (selectedcontent.IndexOf('@') != -1)
            {
                selectedcontent = word.Content.Split(new char[] { '@' })[0];
                if (!int.TryParse(word.Content.Split(new char[] { '@' })[1], out tagnum))
                {
                    tagnum = 1;
                }
            }

            string copyselectedcontent = selectedcontent;

            int index = 0;
            // copyselectedcontent is the rest after the previous occurrence, so IndexOf gives an
            // offset relative to index, not to the whole sentence.
            for (int i = 0; i < tagnum; i++)
            {
                index = index + copyselectedcontent.IndexOf(word.Word);  

                // On the last pass index points at the wanted occurrence, so the loop stops before
                // skipping past it.
                if(i == tagnum - 1)  
                {
                    break; 
                }

                index = index + word.Word.Length;
                copyselectedcontent = selectedcontent.Substring(index);
            }


            string precontent = selectedcontent.Substring(0, index);
            string mycontent = selectedcontent.Substring(index + word.Word.Length);

            if (precontent != null && precontent != "")
            {
                // Padding counts bytes of the local encoding (GBK), not characters. There a
                // Chinese character is 2 bytes and gets two half-width spaces, about its width in
                // 宋体. E.g. "杯盘狼藉" with Word "藉": top is 6 spaces plus "藉", and base is "杯盘狼" plus
                // 2 spaces.
                int prelen = DBLib.SbjUtil.EncodeLocal.GetBytes(precontent).Length;
                for (int i = 0; i < prelen; i++)
                {
                    contenttoptxt.Append(" ");
                }
                contentbasetxt.Append(precontent);
            }

            // For type "z" the top shows one underscore per local-encoding byte of Word, hiding
            // the word while keeping its width; other types show the word itself.
            if (word.WordType.ToLower() == "z")
            {
                int centerlen = DBLib.SbjUtil.EncodeLocal.GetBytes(word.Word).Length;
                for (int i = 0; i < centerlen; i++)
                {
                    contenttoptxt.Append("_");
                }
            }
            else
            {
                contenttoptxt.Append(word.Word);
            }

            {
                // The base gets spaces of the word's byte length in every case, leaving the gap
                // that the top label's word or underscores fills.
                int centerlen = DBLib.SbjUtil.EncodeLocal.GetBytes(word.Word).Length;
                for (int i = 0; i < centerlen; i++)
                {
                    contentbasetxt.Append(" ");
                }
            }

            // Trailing text goes into the base and is padded with spaces in the top, so both
            // strings span the same width.
            if (mycontent != null && mycontent != "")
            {
                int mylen = DBLib.SbjUtil.EncodeLocal.GetBytes(mycontent).Length;
                for (int i = 0; i < mylen; i++)
                {
                    contenttoptxt.Append(" ");
                }
                contentbasetxt.Append(mycontent);
            }

            return new string[] {contenttoptxt.ToString(), contentbasetxt.ToString()};
        }

        
    }
}
