/*
 * Shows one poem item in one of two layouts, chosen by StCode. Learn and Review show the title
 * above the full text. Exercise and Test blank out one random phrase of the text and add a
 * BigUCTextBoxWithSubmit for typing it in. GetQstContent builds both the gapped text and the
 * hidden phrase. On submit, the typed text is compared with the hidden phrase, the entity is
 * marked finished, the result is raised through OnfinishQstDo, and the text label is recoloured to
 * reveal the answer.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

namespace MemoryChinese.UC
{
    public partial class BigUCItemPoem : UCChineseWordItemBase
    {
        /// <summary>
        /// Separators in both full-width and half-width forms that GetQstContent splits the text
        /// on; each phrase between them can become the blank.
        /// </summary>
        private string[] splitstrs = new string[] { ",", "，","。",".","!","！","？","?",":","：",";","；" };

        public BigUCItemPoem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the entity first because every builder reads WordEntity; for a StCode outside the
        /// four cases nothing is rebuilt and the current children stay.
        /// </summary>
        public override void RefreshView(MemoryChinese.Entity.ChineseWord entity)
        {
            this.WordEntity = entity;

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
        /// Rebuilds from the entity already stored, so an entity must have been set before this is
        /// called.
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
        /// Clears the control and rebuilds it as a label filling the top half with the gapped text,
        /// plus a submit box centred horizontally 2 pixels below it. The hidden phrase goes into
        /// SourceTxt, so the box hands it back alongside the user's answer.
        /// </summary>
        private void CreateTestUI()
        {
            string qstcontent = "";
            string sourcetxt = "";

            qstcontent = GetQstContent(this.WordEntity.Content, out sourcetxt);

            this.Controls.Clear();
            System.Windows.Forms.Label lbcontent = new System.Windows.Forms.Label();
            lbcontent.Text = qstcontent;


            lbcontent.AutoSize = false;
            lbcontent.Height = this.Height / 2;
            FontFamily fm = new FontFamily("宋体");
            lbcontent.ForeColor = Color.White;
            lbcontent.Font = new Font(fm, 21.75f, FontStyle.Bold);
            lbcontent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lbcontent.Dock = DockStyle.Top;
            this.Controls.Add(lbcontent);

            UC.BigUCTextBoxWithSubmit uctb = new BigUCTextBoxWithSubmit();
            uctb.SourceTxt = sourcetxt;
            // Test mode uses the handler that also records the typed text on the entity.
            uctb.SubmitClick += new Action<string, string>(uctb_TestSubmitClick);
            uctb.Location = new System.Drawing.Point((this.Width - uctb.Width) / 2, lbcontent.Height + 2);
            this.Controls.Add(uctb);
        }

        /// <summary>
        /// Same layout as the test view; only the submit handler differs, and it does not store the
        /// user's text.
        /// </summary>
        private void CreateExeUI()
        {
            string qstcontent = "";
            string sourcetxt = "";

            qstcontent = GetQstContent(this.WordEntity.Content, out sourcetxt);

            this.Controls.Clear();
            System.Windows.Forms.Label lbcontent = new System.Windows.Forms.Label();
            lbcontent.Text = qstcontent;


            lbcontent.AutoSize = false;
            lbcontent.Height = this.Height / 2;
            FontFamily fm = new FontFamily("宋体");
            lbcontent.ForeColor = Color.White;
            lbcontent.Font = new Font(fm, 21.75f, FontStyle.Bold);
            lbcontent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lbcontent.Dock = DockStyle.Top;
            this.Controls.Add(lbcontent);

            UC.BigUCTextBoxWithSubmit uctb = new BigUCTextBoxWithSubmit();
            uctb.SourceTxt = sourcetxt;
            uctb.SubmitClick += new Action<string, string>(uctb_SubmitClick);
            uctb.Location = new System.Drawing.Point((this.Width - uctb.Width) / 2, lbcontent.Height + 2);
            this.Controls.Add(uctb);
        }

        /// <summary>
        /// IsFinish makes scoring happen once per entity, so a second submit is ignored. The
        /// comparison is exact, so the answer must match the phrase character for character after
        /// the box trims it.
        /// </summary>
        void uctb_SubmitClick(string sourcetxt, string usertxt)
        {
            if (this.WordEntity.IsFinish) { return; }

            this.WordEntity.IsFinish = true;

            if (sourcetxt == usertxt)
            {
                OnfinishQstDo(this.WordEntity.WordID, true);
                ShowAnswer(true);
            }
            else
            {
                OnfinishQstDo(this.WordEntity.WordID, false);
                ShowAnswer(false);
            }
        }

        protected override void OnfinishQstDo(string wid, bool isright)
        {
            base.OnfinishQstDo(wid, isright);
        }

        /// <summary>
        /// Same as uctb_SubmitClick, but it first keeps the typed text in Userresult.
        /// </summary>
        void uctb_TestSubmitClick(string sourcetxt, string usertxt)
        {
            if (this.WordEntity.IsFinish) { return; }

            this.WordEntity.IsFinish = true;
            this.WordEntity.Userresult = usertxt;

            if (sourcetxt == usertxt)
            {
                OnfinishQstDo(this.WordEntity.WordID, true);
                ShowAnswer(true);
            }
            else
            {
                OnfinishQstDo(this.WordEntity.WordID, false);
                ShowAnswer(false);
            }
        }

        /// <summary>
        /// Replaces the gapped text with the full Content in every Label child, blue for right and
        /// red for wrong; the submit box is not a Label and is left unchanged.
        /// </summary>
        private void ShowAnswer(bool isright)
        {
            foreach (Control c in this.Controls)
            {
                if (c is Label)
                {
                    Label lb = c as Label;
                    lb.Text = this.WordEntity.Content;
                    if (isright)
                    {
                        lb.ForeColor = Color.Blue;
                    }
                    else
                    {
                        lb.ForeColor = Color.Red;
                    }
                }
            }
        }

        /// <summary>
        /// Two top-docked labels, each half the control's height: the title (Word) in 28pt aligned
        /// top right, and the full text centred in 21.75pt.
        /// </summary>
        private void CreateLearnUI()
        {
            this.Controls.Clear();
            System.Windows.Forms.Label lbword = new System.Windows.Forms.Label();
            lbword.AutoSize = false;
            lbword.Height = this.Height / 2;
            FontFamily fmtopword = new FontFamily("宋体");
            lbword.ForeColor = Color.White;
            lbword.Font = new Font(fmtopword, 28f, FontStyle.Bold);
            lbword.Text = this.WordEntity.Word;
            lbword.TextAlign = System.Drawing.ContentAlignment.TopRight;
            lbword.Dock = DockStyle.Top;
            this.Controls.Add(lbword);

            System.Windows.Forms.Label lbcontent = new System.Windows.Forms.Label();
            lbcontent.AutoSize = false;
            lbcontent.Text = this.WordEntity.Content;
            lbcontent.Height = this.Height / 2;
            FontFamily fm = new FontFamily("宋体");
            lbcontent.ForeColor = Color.White;
            lbcontent.Font = new Font(fm, 21.75f, FontStyle.Bold);
            lbcontent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lbcontent.Dock = DockStyle.Top;
            this.Controls.Add(lbcontent);
        }


        /// <summary>
        /// Splits content at the separators, picks one phrase at random as blankstr, and rebuilds
        /// the text with that phrase replaced by one full-width underscore per character. E.g.
        /// "床前明月光，疑是地上霜。" gives phrases "床前明月光" and "疑是地上霜"; if index 1 is drawn, the result is
        /// "床前明月光，＿＿＿＿＿。" with blankstr "疑是地上霜".
        /// </summary>
        private string GetQstContent(string content, out string blankstr)
        {
            // Null or empty text gives an empty question and an empty answer.
            if (content == null || content == "") 
            { 
                blankstr = "";
                return "";
            }

            // RemoveEmptyEntries drops the empty pieces between adjacent separators, so a run such
            // as "？！" yields no empty phrase.
            string[] cts = content.Split(splitstrs, StringSplitOptions.RemoveEmptyEntries);

            // Removing every phrase leaves only the separator characters in their order, e.g. "，。"
            // for the example above.
            string othercontent = content;
            foreach (string ct in cts)
            {
                othercontent = othercontent.Replace(ct, "");
            }

            // rd.Next(cts.Length) yields a phrase index from 0 to cts.Length - 1.
            Random rd = new Random();
            int randomctindex = rd.Next(cts.Length);
            int randomcontentlength = cts[randomctindex].Length;
            blankstr = cts[randomctindex];

            System.Text.StringBuilder sb = new System.Text.StringBuilder("");
            for (int i = 0; i < cts.Length; i++)
            {
                if (i == randomctindex)
                {
                    for (int j = 0; j < randomcontentlength; j++)
                    {
                        sb.Append("＿");
                    }
                }
                else
                {
                    sb.Append(cts[i]);
                }
 
                // Separators are placed by position: phrase i is followed by the i-th leftover
                // character, and phrases past the number of separators get none.
                if (othercontent.Length > i)
                {
                    sb.Append(othercontent.Substring(i, 1));
                }
            }

            return sb.ToString();
        }
    }

}
