/*
 * Tab control with one page per exam of the column ColumnsID, each page holding an
 * ExamResultCover. Pages are built once in Load, so ColumnsID must be set before the control
 * loads. Each page's Tag keeps the exam ID that RefreshForm matches against.
 */
using System;
using System.Windows.Forms;
using BaseView;
using QuestionMain.QuesDAL;

namespace QuestionMain.QuesView
{
    /// <summary>
    /// 栏目试卷页：每份试卷一页，页上是试卷封面（开始做题、查看结果、重新做题）
    /// </summary>
    public class UCLessQuesTab : UserControl
    {
        private TabControl tabExams;

        /// <summary>
        /// 栏目ID
        /// </summary>
        public string ColumnsID { get; set; }

        /// <summary>
        /// 主窗体
        /// </summary>
        public FormMain FormContainer { get; set; }

        public UCLessQuesTab()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 做完试卷后刷新它的封面（查看结果时没有试卷ID，不刷新）
        /// </summary>
        public void RefreshForm(string examid)
        {
            // Every page whose Tag equals examid has its first child, the cover added in Load,
            // refreshed. An ID with no page does nothing.
            foreach (TabPage page in tabExams.TabPages)
            {
                if (page.Tag.Equals(examid))
                {
                    (page.Controls[0] as ExamResultCover).RefreshForm(examid);
                }
            }
        }

        private void UCLessQuesTab_Load(object sender, EventArgs e)
        {
            // FormQuesAnsNext refreshes the cover through this global.
            ComForms.ucLessQuesTab = this;
            string[] examids = QuesDal.GetExamIDByColumnID(ColumnsID);
            for (int i = 0; i < examids.Length; i++)
            {
                // Pages are titled by their position in the list returned for the column, starting
                // at 试卷1.
                TabPage page = new TabPage("试卷" + (i + 1));
                page.Tag = examids[i];
                ExamResultCover cover = new ExamResultCover();
                cover.ColumnID = ColumnsID;
                cover.Dock = DockStyle.Fill;
                page.Controls.Add(cover);
                tabExams.TabPages.Add(page);
                cover.RefreshForm(examids[i]);
            }
        }

        private void InitializeComponent()
        {
            this.tabExams = new System.Windows.Forms.TabControl();
            this.SuspendLayout();
            // 
            // tabExams
            // 
            this.tabExams.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabExams.Name = "tabExams";
            // 
            // UCLessQuesTab
            // 
            this.Controls.Add(this.tabExams);
            this.Name = "UCLessQuesTab";
            this.Size = new System.Drawing.Size(980, 620);
            this.Load += new System.EventHandler(this.UCLessQuesTab_Load);
            this.ResumeLayout(false);
        }
    }
}
