/*
 * Shows a sentence with one marked word and lets the user pick the right wording from a list of
 * options. GetTopContentBySpWord builds two overlaid strings for the sentence. lblcontentbase
 * holds the sentence with the word replaced by spaces. lblcontenttop is reparented onto
 * lblcontentbase with a transparent background and holds only the word, or underscores, padded
 * with spaces. In learn and review the option panel shows just the first '@'-separated entry of
 * Answer. Exercise and test list every entry in random order, and the first click grades the
 * answer, highlights the correct choice and reports through OnfinishQstDo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MemoryChinese.Entity;
using MemoryChinese.Model;
using System.Drawing;

namespace MemoryChinese.UC
{
    public partial class UCSentenceWord : UCChineseWordItemBase
    {
        protected override void OnfinishQstDo(string wid, bool isright)
        {
            base.OnfinishQstDo(wid, isright);
        }
        public UCSentenceWord()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the entity, then reuses the parameterless overload, so both entry points choose
        /// the layout from StCode in the same way.
        /// </summary>
        public override void RefreshView(ChineseWord entity)
        {
            this.WordEntity = entity;
            this.RefreshView();
        }

        public override void RefreshView()
        {
            switch (this.StCode)
            {
                case StatusCode.Learn:
                    CreateLearnUI();
                    break;
                case StatusCode.Review:
                    CreateLearnUI();
                    break;
                case StatusCode.Excise:
                    CreateExeUI();
                    break;
                case StatusCode.Test:
                    CreateTestUI();
                    break;
                default:
                    break;
            }
        }
        private void CreateTestUI()
        {
            // Index 0 is the overlay carrying the word and index 1 is the sentence with the word
            // spaced out. The top label is parented to the base label at (0,0), so its transparent
            // background shows the sentence underneath.
            string[] topbottomcontents = GetTopContentBySpWord(this.WordEntity);
            lblcontentbase.Text = topbottomcontents[1];
            lblcontentbase.Font = new System.Drawing.Font("宋体", 28F, System.Drawing.FontStyle.Bold);
            lblcontentbase.ForeColor = Color.White;
            lblcontenttop.Text = topbottomcontents[0];
            lblcontenttop.Font = new System.Drawing.Font("宋体", 28F, System.Drawing.FontStyle.Bold);
            lblcontenttop.Parent = lblcontentbase;
            // Clearing first keeps repeated refreshes from stacking old options.
            pnoption.Controls.Clear();
            // Answer holds '@'-separated entries with empty pieces dropped, and the first entry is
            // correct. For "A@B@C", only a label whose text equals A gets Tag "1", and so would
            // any repeat of A.
            List<String> lstanswers = this.WordEntity.Answer.Split(new char[] { '@' }, StringSplitOptions.RemoveEmptyEntries).ToList<string>();
            string RightAnswer = lstanswers[0];
            Random rd = new Random();
            // Each pass draws a random remaining entry and removes it, so every entry appears once
            // in shuffled order. Each option is followed by a 3-pixel separator label with no Tag.
            while (lstanswers.Count > 0)
            {
                ///添加标签
                int newindex = rd.Next(lstanswers.Count);
                Label tmplb = new Label();
                tmplb.AutoSize = false;
                tmplb.Width = 446;
                tmplb.Height = 70;
                if (lstanswers[newindex] == RightAnswer)
                {
                    tmplb.Tag = "1";
                }
                else
                {
                    tmplb.Tag = "0";
                }
                tmplb.Text = lstanswers[newindex];
                lstanswers.RemoveAt(newindex);
                tmplb.Font = new System.Drawing.Font("宋体", 28F, System.Drawing.FontStyle.Bold);
                tmplb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                tmplb.ForeColor = Color.White;
                tmplb.Cursor = Cursors.Hand;
                tmplb.Image = MemoryChinese.Properties.Resources.change;
                tmplb.Click += new EventHandler(lbl_Click);
                tmplb.Dock = DockStyle.Top;
                pnoption.Controls.Add(tmplb);
                ////添加分割线
                Label lbsplit = new Label();
                lbsplit.AutoSize = false;
                lbsplit.Dock = DockStyle.Top;
                lbsplit.Height = 3;
                lbsplit.BackColor = System.Drawing.ColorTranslator.FromHtml("#63A07E");
                pnoption.Controls.Add(lbsplit);
            }
        }
        /// <summary>
        /// Exercise mode uses exactly the test layout, and lbl_Click records the chosen text in
        /// both modes.
        /// </summary>
        private void CreateExeUI()
        {
            this.CreateTestUI();
        }
        /// <summary>
        /// Learning shows only the correct entry. That label has no Tag and no click handler, so
        /// nothing is graded in this mode.
        /// </summary>
        private void CreateLearnUI()
        {
            string[] topbottomcontents = GetTopContentBySpWord(this.WordEntity);
            lblcontentbase.Text = topbottomcontents[1];
            lblcontentbase.Font = new System.Drawing.Font("宋体", 28F, System.Drawing.FontStyle.Bold);
            lblcontentbase.ForeColor = Color.White;
            lblcontenttop.Text = topbottomcontents[0];
            lblcontenttop.Parent = lblcontentbase;
            lblcontenttop.Font = new System.Drawing.Font("宋体", 28F, System.Drawing.FontStyle.Bold);
            pnoption.Controls.Clear();
            Label lbtmp = new Label();
            lbtmp.AutoSize = false;
            lbtmp.Text = this.WordEntity.Answer.Split(new char[] { '@' })[0];
            lbtmp.Font = new System.Drawing.Font("宋体", 28F, System.Drawing.FontStyle.Bold);
            lbtmp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lbtmp.Height = 72;
            lbtmp.ForeColor = Color.White;
            lbtmp.Dock = DockStyle.Top;
            lbtmp.Image = MemoryChinese.Properties.Resources.change;
            pnoption.Controls.Add(lbtmp);
        }


        /// <summary>
        /// Tag "1" marks the correct options. Separators have a null Tag and are skipped by the
        /// null check.
        /// </summary>
        private void setoptionrighthighshow()
        {
            foreach (Control ctr in pnoption.Controls)
            {
                if (ctr is Label && ctr.Tag != null && ctr.Tag.ToString() == "1")
                {
                    ctr.Width = 446;
                    ctr.Height = 70;
                    ((Label)ctr).Image = MemoryChinese.Properties.Resources.changeR;
                    ctr.ForeColor = Color.White;
                }
            }
        }
        /// <summary>
        /// 词语，句子按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbl_Click(object sender, EventArgs e)
        {
            // The first click sets IsFinish, so later clicks on any option do nothing. A wrong
            // pick first highlights every correct option, then gives the clicked one the
            // wrong-answer image.
            if (this.WordEntity.IsFinish)
                return;
            this.WordEntity.IsFinish = true;
            Label tmplb = sender as Label;
            this.WordEntity.Userresult = tmplb.Text;
            tmplb.Width = 450;
            tmplb.Height = 70;
            if (tmplb.Tag.ToString() == "1")
            {
                tmplb.Image = MemoryChinese.Properties.Resources.changeR;
                tmplb.ForeColor = Color.White;
                this.OnfinishQstDo(this.WordEntity.WordID, true);
            }
            else
            {
                this.setoptionrighthighshow();
                tmplb.Image = MemoryChinese.Properties.Resources.changeW;

                tmplb.ForeColor = Color.White;
                this.OnfinishQstDo(this.WordEntity.WordID, false);
            }

        }
        /// <summary>
        /// 获取顶部上方笨图显示合适
        /// </summary>
        /// <param name="word"></param>
        /// <returns></returns>
        private string[] GetTopContentBySpWord(ChineseWord word)
        {
            StringBuilder sb = new StringBuilder("");
            StringBuilder sb1 = new StringBuilder("");
            //获取词语位置
            string tmpstr = word.Content;
            // Content may take the form "sentence@n", where n picks which occurrence of Word to
            // mark, counting from 1. Without '@', or with an n that is not an integer, the first
            // occurrence is used.
            int wordindex = 1;
            if (tmpstr.IndexOf('@') != -1)
            {
                tmpstr = word.Content.Split(new char[] { '@' })[0];
                if (!int.TryParse(word.Content.Split(new char[] { '@' })[1], out wordindex))
                {
                    wordindex = 1;
                }
            }
            string tmpstr2 = tmpstr;
            int tmplasti = 0;
            // tmplasti accumulates the absolute start of the n-th occurrence. Example: sentence
            // 杯盘狼藉，狼藉一片, Word 狼藉, n = 2. Pass one finds index 2, adds the word length to reach 4
            // and searches the rest from there. Pass two finds index 1 in that rest, giving 5, so
            // the prefix is 杯盘狼藉， and the suffix is 一片.
            for (int j = 0; j < wordindex; j++)
            {
                tmplasti += tmpstr2.IndexOf(word.Word);
                if (j == wordindex - 1)
                {
                    break;
                }
                tmplasti += word.Word.Length;
                tmpstr2 = tmpstr.Substring(tmplasti);
            }
            //获取词语起始符
            string starstr = tmpstr.Substring(0, tmplasti);
            //获取结束符
            string endstr = tmpstr.Substring(tmplasti + word.Word.Length);
            //将起始,结束字符替换为相同字符
            if (starstr != null && starstr != "")
            {
                // Padding counts bytes in the local encoding (code page 936, as the system ANSI
                // encoding of Chinese Windows), whatever the system's own: each Chinese character
                // is 2 bytes, matching two half-width spaces in 宋体, which keeps both layers
                // aligned. Example: prefix "杯盘" gives 4 spaces.
                int s1length = DBLib.SbjUtil.EncodeLocal.GetBytes(starstr).Length;
                for (int i = 0; i < s1length; i++)
                {
                    sb.Append(" ");
                }
                sb1.Append(starstr);
            }
            // Only WordType "z", in either case, hides the word behind one underscore per encoded
            // byte. Any other type shows the word itself in the overlay.
            if (word.WordType.ToLower() == "z")
            {
                //词语中部的替换
                int xlength = DBLib.SbjUtil.EncodeLocal.GetBytes(word.Word).Length;
                for (int i = 0; i < xlength; i++)
                {
                    sb.Append("_");
                }
            }
            else
            {
                sb.Append(word.Word);
            }

            // The base layer gets spaces where the word sits, so the overlay's word or underscores
            // fill that gap.
            int s3length = DBLib.SbjUtil.EncodeLocal.GetBytes(word.Word).Length;
            for (int i = 0; i < s3length; i++)
            {
                sb1.Append(" ");
            }

            if (endstr != null && endstr != "")
            {
                int s2length = DBLib.SbjUtil.EncodeLocal.GetBytes(endstr).Length;
                for (int i = 0; i < s2length; i++)
                {
                    sb.Append(" ");
                }
                sb1.Append(endstr);
            }
            // Returns {overlay, base}. For Word 狼藉 in 杯盘狼藉 with a type other than z, the overlay
            // is spaces followed by 狼藉, and the base is 杯盘 followed by spaces.
            return new string[] { sb.ToString(), sb1.ToString() };
        }
    }
}
