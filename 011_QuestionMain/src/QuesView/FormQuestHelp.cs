/*
 * Fixed tool window, centered on screen, whose only content is one padded label that fills it with
 * static answering instructions.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace QuestionMain.QuesView
{
    /// <summary>
    /// 答题帮助
    /// </summary>
    public class FormQuestHelp : Form
    {
        private Label lblHelp;

        public FormQuestHelp()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblHelp = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblHelp
            // 
            this.lblHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHelp.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Padding = new System.Windows.Forms.Padding(12);
            this.lblHelp.Text = "答题帮助\n\n"
                + "1. 单选题点选一个选项，多选题勾选所有正确选项，判断题选“对”或“错”，填空题和问答题在框中输入答案。\n\n"
                + "2. “上一题”“下一题”在题目间切换，已答的内容会保留。\n\n"
                + "3. 全部答完后点“交卷”，客观题自动判分；主观题可在结果中“给自己打分”。\n\n"
                + "4. 交卷后可查看答案与解析，答错的题进入错题本；“收藏”把题目加入收藏，“纠错”报告题目中的错误。";
            // 
            // FormQuestHelp
            // 
            this.ClientSize = new System.Drawing.Size(480, 320);
            this.Controls.Add(this.lblHelp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormQuestHelp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "帮助";
            this.ResumeLayout(false);
        }
    }
}
