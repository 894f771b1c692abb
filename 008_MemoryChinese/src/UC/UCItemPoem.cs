/*
 * Renders one ChineseWord of a poem-like kind in the mode given by the base class's StCode. Learn
 * and review show Word and Content as two large labels. Exercise and test replace one randomly
 * chosen clause of Content with full-width underscores and add a UCTextBoxWithSubmit whose
 * expected text is that clause. The first submission is compared exactly against the clause,
 * reported through OnfinishQstDo, and shown by rewriting the question label in blue or red. Each
 * Create*UI method clears all child controls first, so every RefreshView call rebuilds the view
 * from scratch.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using MemoryChinese.Entity;

namespace MemoryChinese.UC
{
    /// <summary>
    /// 诗词控件（包含诗词，对联、易错字音）
    /// </summary>
    public partial class UCItemPoem : UCChineseWordItemBase
    {

        public UCItemPoem()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Unlike the parameterless overload, this one replaces WordEntity first. A StCode outside
        /// the four handled values leaves the current children untouched.
        /// </summary>
        public override void RefreshView(ChineseWord entity)
        {
            this.WordEntity = entity;
            switch (this.StCode)
            {
                case StatusCode.Learn:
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
        /// <summary>
        /// The submit box is centred horizontally just below the question label, which fills the
        /// top half of the control. This differs from CreateExeUI only in wiring
        /// uctb_TestSubmitClick, which also stores the typed answer.
        /// </summary>
        private void CreateTestUI()
        {
            string qstcontent = "";
            string blankstring = "";
            qstcontent = GetQstContent(WordEntity.Content, out blankstring);
            this.Controls.Clear();
            Label lbqstcontent = new Label();
            lbqstcontent.Text = qstcontent;
            lbqstcontent.AutoSize = false;
            lbqstcontent.Height = this.Height / 2;
            FontFamily fontfamly = new FontFamily("宋体");
            lbqstcontent.ForeColor = Color.White;
            lbqstcontent.Font = new Font(fontfamly, 21.75F, FontStyle.Bold);
            lbqstcontent.TextAlign = ContentAlignment.MiddleCenter;
            lbqstcontent.Dock = DockStyle.Top;
            this.Controls.Add(lbqstcontent);
            UCTextBoxWithSubmit ucsubtest = new UCTextBoxWithSubmit();
            ucsubtest.SourceTxt = blankstring;
            ucsubtest.SubmitClick += new Action<string, string>(uctb_TestSubmitClick);
            ucsubtest.Location = new Point((this.Width - ucsubtest.Width) / 2, lbqstcontent.Height + 2);
            this.Controls.Add(ucsubtest);
        }
        private void CreateExeUI()
        {
            string qstcontent = "";
            string blankstring = "";
            qstcontent = GetQstContent(WordEntity.Content, out blankstring);

            this.Controls.Clear();
            Label lbqstcontent = new Label();
            lbqstcontent.Text = qstcontent;
            lbqstcontent.AutoSize = false;
            lbqstcontent.Height = this.Height / 2;
            FontFamily fontfamly = new FontFamily("宋体");
            lbqstcontent.ForeColor = Color.White;
            lbqstcontent.Font = new Font(fontfamly, 21.75F, FontStyle.Bold);
            lbqstcontent.TextAlign = ContentAlignment.MiddleCenter;
            lbqstcontent.Dock = DockStyle.Top;
            this.Controls.Add(lbqstcontent);
            UCTextBoxWithSubmit ucsubtest = new UCTextBoxWithSubmit();
            ucsubtest.SourceTxt = blankstring;
            ucsubtest.SubmitClick += new Action<string, string>(uctb_SubmitClick);
            ucsubtest.Location = new Point((this.Width - ucsubtest.Width) / 2, lbqstcontent.Height + 2);
            this.Controls.Add(ucsubtest);
        }
        /// <summary>
        /// IsFinish is set before grading, so any later submission for the same entity is ignored.
        /// The comparison is an exact ordinal match, so case and whitespace count.
        /// </summary>
        private void uctb_SubmitClick(string sourcetxt, string usertxt)
        {
            if (WordEntity.IsFinish)
                return;
            this.WordEntity.IsFinish = true;
            if (sourcetxt == usertxt)
            {
          
                this.OnfinishQstDo(this.WordEntity.WordID, true);
                ShowAnswer(true);
            }
            else
            {
             
                this.OnfinishQstDo(this.WordEntity.WordID, false);
                ShowAnswer(false);
            }
        }
        protected override void OnfinishQstDo(string wid, bool isright)
        {
            base.OnfinishQstDo(wid, isright);
        }
        /// <summary>
        /// 测试提交
        /// </summary>
        private void uctb_TestSubmitClick(string sourcetxt, string usertxt)
        {
            if (WordEntity.IsFinish)
                return;
            this.WordEntity.IsFinish = true;
            // Only the test path keeps the typed text on the entity; the exercise handler does
            // not.
            this.WordEntity.Userresult = usertxt;
            if (sourcetxt == usertxt)
            {
            
                this.OnfinishQstDo(this.WordEntity.WordID, true);
                ShowAnswer(true);
            }
            else
            {
           
                this.OnfinishQstDo(this.WordEntity.WordID, false);
                ShowAnswer(false);
            }
        }
        /// <summary>
        /// 显示答案
        /// </summary>
        private void ShowAnswer(bool isright)
        {
            // Every direct Label child, including the question label, gets the full Content. The
            // blanked question is thus replaced by the complete original text in the result
            // colour.
            foreach (Control child in this.Controls)
            {
                if (child is Label)
                {
                    Label l = child as Label;
                    l.Text = this.WordEntity.Content;
                    if (isright)
                        l.ForeColor = Color.Blue;
                    else
                        l.ForeColor = Color.Red;
                }

            }
        }
        /// <summary>
        /// 创建学习UI
        /// </summary>
        private void CreateLearnUI()
        {
            // Both labels are half the control's height and docked to the top.
            this.Controls.Clear();

            Label lbwordtitle = new Label();
            lbwordtitle.AutoSize = false;
            lbwordtitle.Height = this.Height / 2;
            FontFamily fontfamly = new FontFamily("宋体");
            lbwordtitle.ForeColor = Color.White;
            lbwordtitle.Font = new Font(fontfamly, 28F, FontStyle.Bold);
            lbwordtitle.Text = WordEntity.Word;
            lbwordtitle.TextAlign = ContentAlignment.TopRight;
            lbwordtitle.Dock = DockStyle.Top;
            this.Controls.Add(lbwordtitle);
            Label lbwordcontent = new Label();
            lbwordcontent.AutoSize = false;
            lbwordcontent.Text = WordEntity.Content;
            lbwordcontent.Height = this.Height / 2;
            FontFamily fontfamly1 = new FontFamily("宋体");
            lbwordcontent.ForeColor = Color.White;
            lbwordcontent.Font = new Font(fontfamly1, 21.75F, FontStyle.Bold);
            lbwordcontent.TextAlign = ContentAlignment.MiddleCenter;
            lbwordcontent.Dock = DockStyle.Top;
            this.Controls.Add(lbwordcontent);
            
        }
        /// <summary>
        /// 获取空白题
        /// </summary>
        private string GetQstContent(string content, out string blankstr)
        {
            // Null or empty content yields an empty question and an empty answer.
            if (content == null || content == "")
            {
                blankstr = "";
                return "";
            }
            // Example: "床前明月光，疑是地上霜。" splits into 床前明月光 and 疑是地上霜. If index 1 is drawn, the
            // rebuild emits 床前明月光, then ，, then five ＿, then 。, and blankstr becomes 疑是地上霜.
            string[] strs = content.Split(splitstrs,
                StringSplitOptions.RemoveEmptyEntries);
            string tmpcontent = content;

            // Deleting every clause leaves only the separators, in their original order. The
            // rebuild loop then puts them back one after each clause, by position.
            foreach (string str in strs)
            {
                tmpcontent = tmpcontent.Replace(str, "");
            }
            Random rd = new Random();
            // A new Random is created on every call, and each clause is equally likely to be
            // chosen. Content with no separator forms a single clause, so the whole text is
            // blanked.
            int blankindex = rd.Next(strs.Length);
            int blanklength = strs[blankindex].Length;

            blankstr = strs[blankindex];

            StringBuilder sb = new StringBuilder("");
            for (int i = 0; i < strs.Length; i++)
            {
                if (blankindex == i)
                {
                    // One full-width underscore per character keeps the blank as long as the
                    // hidden clause.
                    for (int j = 0; j < blanklength; j++)
                    {
                        sb.Append("＿");
                    }
                }
                else
                {
                    sb.Append(strs[i]);
                }
                // The i-th separator follows the i-th clause. A final clause with no closing
                // separator gets nothing appended.
                if (tmpcontent.Length > i)
                {
                    sb.Append(tmpcontent.Substring(i, 1));
                }
            }
            return sb.ToString();
        }
        /// <summary>
        /// Both the half-width and full-width forms of comma, period, exclamation mark, question
        /// mark, colon and semicolon count as clause breaks.
        /// </summary>
        private string[] splitstrs = new string[] { ",", "，", "。", ".", "!", "！", "？", "?", ":", "：", ";", "；" };
    }
}
