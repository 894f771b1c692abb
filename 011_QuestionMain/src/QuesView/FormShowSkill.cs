/*
 * Popup that shows a skill text in a content viewer under a green title bar, and clicking the
 * title closes it. State picks the format and must be set before ShowInfo, because the setter
 * reads State at assignment time.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using QuestionMain.BaseForm;
using QuestionMain.QuesDAL;

namespace QuestionMain.QuesView
{
    /// <summary>
    /// 解题技巧弹出框：按 State（txt、rtf、htm）显示 ShowInfo
    /// </summary>
    public class FormShowSkill : FormPopupBase
    {
        private UCShowerByType ucShowerByType1;
        private Label lblTitle;
        private string state = "txt";

        public FormShowSkill()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 内容格式：txt 文本，rtf 富文本，htm 网页文件路径
        /// </summary>
        public string State
        {
            get { return state; }
            set { state = value; }
        }

        /// <summary>
        /// 技巧内容，按 State 显示
        /// </summary>
        public string ShowInfo
        {
            set
            {
                // State values that are unknown or differ in case, such as "RTF", fall back to
                // plain text. Null content is shown as an empty string.
                QuestEnum.QuestContentType type = QuestEnum.QuestContentType.Text;
                if (state == "rtf")
                {
                    type = QuestEnum.QuestContentType.Rtf;
                }
                else if (state == "htm")
                {
                    type = QuestEnum.QuestContentType.Htm;
                }
                ucShowerByType1.ShowContent(type, value == null ? "" : value);
            }
        }

        private void lblTitle_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.ucShowerByType1 = new QuestionMain.QuesView.UCShowerByType();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(102, 202, 138);
            this.lblTitle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(500, 30);
            this.lblTitle.Text = "  解题技巧（单击关闭）";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTitle.Click += new System.EventHandler(this.lblTitle_Click);
            // 
            // ucShowerByType1
            // 
            this.ucShowerByType1.BackColor = System.Drawing.Color.White;
            this.ucShowerByType1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucShowerByType1.Name = "ucShowerByType1";
            // 
            // FormShowSkill
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(500, 300);
            this.Controls.Add(this.ucShowerByType1);
            this.Controls.Add(this.lblTitle);
            this.Name = "FormShowSkill";
            this.ResumeLayout(false);
        }
    }
}
