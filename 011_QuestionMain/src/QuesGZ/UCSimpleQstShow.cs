/*
 * Renders one part of a question (stem, answer, explanation or skill) in a content viewer,
 * choosing text, RTF or HTML by the question's ShowType. The caller assigns Question and then
 * calls FreshView, because assigning alone draws nothing. nowpart remembers the last requested
 * part, so a value_Changed from the rate control above the viewer redraws that same part.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using QuestionMain.QuesDAL;
using QuestionMain.QuesModel;
using QuestionMain.QuesView;
using UtilControl.Learn;

namespace QuestionMain.QuesGZ
{
    /// <summary>
    /// 简单试题展示：按试题的 ShowType 显示题文、答案、解析或技巧
    /// </summary>
    public class UCSimpleQstShow : UserControl
    {
        #region 字段与属性

        private UCRate ucRate1;
        private UCShowerByType ucShowerByType1;
        /// <summary>
        /// Set only through the write-only Question property and cleared by Reset. While it is
        /// null, FreshView records the part but draws nothing.
        /// </summary>
        private QuestionModel question;

        /// <summary>
        /// 当前显示的部分：0 题文，1 答案，2 解析，3 技巧
        /// </summary>
        private int nowpart;

        /// <summary>
        /// 内容底色
        /// </summary>
        public Color BgColor
        {
            get { return ucShowerByType1.BackColor; }
            set { ucShowerByType1.BackColor = value; }
        }

        /// <summary>
        /// 是否显示比例控件
        /// </summary>
        public bool IsShowScal
        {
            get { return ucRate1.Visible; }
            set { ucRate1.Visible = value; }
        }

        /// <summary>
        /// 要展示的试题
        /// </summary>
        public QuestionModel Question
        {
            set { question = value; }
        }

        #endregion

        public UCSimpleQstShow()
        {
            InitializeComponent();
        }

        #region 公共方法

        /// <summary>
        /// 清空显示
        /// </summary>
        public void Reset()
        {
            question = null;
            // After Reset the viewer stays empty until a new Question is assigned and FreshView is
            // called.
            nowpart = 0;
            ucShowerByType1.Reset();
        }

        /// <summary>
        /// 显示题文
        /// </summary>
        public void FreshView()
        {
            FreshView(0);
        }

        /// <summary>
        /// 显示试题的一部分：1 答案，2 解析，3 技巧，其他为题文
        /// </summary>
        public void FreshView(int part)
        {
            // The part is stored before the null check, so a later rate change redraws this part
            // once a question is present. Any value other than 1 to 3 falls to the stem:
            // FreshView(7) shows Content, and nowpart stays 7.
            nowpart = part;
            if (question == null)
            {
                return;
            }
            string content;
            switch (part)
            {
                case 1:
                    content = question.Result;
                    break;
                case 2:
                    content = question.Parser;
                    break;
                case 3:
                    content = question.Skill;
                    break;
                default:
                    content = question.Content;
                    break;
            }
            ucShowerByType1.ContentID = question.Id;
            ucShowerByType1.ColumnID = question.ColumnID;
            // ShowType is compared as a string: "2" gives RTF, "3" gives HTML, and anything else,
            // including null, gives plain text. A null part is shown as an empty string.
            switch (question.ShowType)
            {
                case "2":
                    ucShowerByType1.ShowContent(QuestEnum.QuestContentType.Rtf, content ?? "");
                    break;
                case "3":
                    ucShowerByType1.ShowContent(QuestEnum.QuestContentType.Htm, content ?? "");
                    break;
                default:
                    ucShowerByType1.ShowContent(QuestEnum.QuestContentType.Text, content ?? "");
                    break;
            }
        }

        #endregion

        /// <summary>
        /// Redraws with the stored part, so changing the rate keeps the viewer on the answer,
        /// explanation or skill instead of going back to the stem.
        /// </summary>
        private void ucRate1_value_Changed(object sender, EventArgs e)
        {
            FreshView(nowpart);
        }

        private void InitializeComponent()
        {
            this.ucRate1 = new UtilControl.Learn.UCRate();
            this.ucShowerByType1 = new QuestionMain.QuesView.UCShowerByType();
            this.SuspendLayout();
            // 
            // ucRate1
            // 
            this.ucRate1.AutoSize = true;
            this.ucRate1.BackColor = System.Drawing.Color.White;
            this.ucRate1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucRate1.Name = "ucRate1";
            this.ucRate1.value_Changed += new System.EventHandler(this.ucRate1_value_Changed);
            // 
            // ucShowerByType1
            // 
            this.ucShowerByType1.BackColor = System.Drawing.Color.White;
            this.ucShowerByType1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucShowerByType1.Name = "ucShowerByType1";
            // 
            // UCSimpleQstShow
            // 
            this.Controls.Add(this.ucShowerByType1);
            this.Controls.Add(this.ucRate1);
            this.Name = "UCSimpleQstShow";
            this.Size = new System.Drawing.Size(500, 400);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
