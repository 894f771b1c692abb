/*
 * A panel with a dark title bar and a text area showing either a generic all-boards label or the
 * fields of one course's board. The close label only hides it. The three subclasses differ only in
 * the fixed Size their constructors set after InitializeComponent has run.
 */
using System;
using System.Windows.Forms;

namespace NetClient.BBS
{
    /// <summary>
    /// 论坛版块面板：显示所给的版块（课程）。网络模型中没有论坛的消息，也没有论坛地址，所以只显示版块
    /// </summary>
    public partial class BBSTopic : UserControl
    {
        public BBSTopic()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示全部版块
        /// </summary>
        public void Init()
        {
            lbl_title.Text = "论坛";
            lbl_block.Text = "全部版块";
        }

        /// <summary>
        /// 显示某课程的版块
        /// </summary>
        public void Init(string sbjCode, string versionName, string blockId, string lessonName)
        {
            lbl_title.Text = "论坛 - " + lessonName;
            // The code goes into the title and the block text; for example, lesson "L" with block
            // "7" shows the course line as L（7）.
            lbl_block.Text = string.Format("科目：{0}\n版本：{1}\n课程：{2}（{3}）", sbjCode, versionName, lessonName, blockId);
        }

        private void lbl_close_Click(object sender, EventArgs e)
        {
            // Only hides the panel; it stays in its parent and can be filled again by Init and
            // shown again.
            this.Visible = false;
        }
    }

    /// <summary>
    /// 1024*768的论坛页
    /// </summary>
    public class BBSTopic1024 : BBSTopic
    {
        public BBSTopic1024()
        {
            this.Size = new System.Drawing.Size(1024, 768);
        }
    }

    /// <summary>
    /// 1600*900的论坛页
    /// </summary>
    public class BBSTopic1600 : BBSTopic
    {
        public BBSTopic1600()
        {
            this.Size = new System.Drawing.Size(1600, 900);
        }
    }

    /// <summary>
    /// 课程旁的论坛面板，宽700
    /// </summary>
    public class BBSTopic700 : BBSTopic
    {
        public BBSTopic700()
        {
            this.Size = new System.Drawing.Size(700, 768);
        }
    }
}
