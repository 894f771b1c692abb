using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using BaseView;
using UtilControl.Other;
using DBLib;
using Package;

namespace WordLearn
{
    /// <summary>
    /// 全屏词汇课（铺满主窗体）：显示课程名称和课程包的内容（各资源的文件，文本文件显示其文字）
    /// </summary>
    public class GlobleLearn : V_Screen
    {
        /// <summary>
        /// 课程ID
        /// </summary>
        public string CatalogID { get; set; }

        public GlobleLearn()
        {
            InitializeComponent();
        }

        private void GlobleLearn_Load(object sender, EventArgs e)
        {
            // Load reads CatalogID, so it must be set before the screen is shown.
            lbtitle.Text = CatalogUtil.GetCatalogNameByID(CatalogID);
            StringBuilder sb = new StringBuilder();
            foreach (DataRowView drv in DBUtil.GetLessonResFiles(CatalogID))
            {
                string resid = drv["resid"].ToString(), filename = drv["filename"].ToString();
                sb.AppendLine("[" + resid + "] " + filename);
                // Only .txt files have their contents included. Other files are listed by resource
                // ID and name only.
                if (filename.EndsWith(".txt", StringComparison.OrdinalIgnoreCase))
                {
                    sb.AppendLine(PkgGeter.GetFileContent(resid, CatalogID, filename));
                }
            }
            // The text is built first and assigned once.
            txtcontent.Text = sb.ToString();
        }

        private void lbclose_Click(object sender, EventArgs e)
        {
            this.CloseMe();
        }

        #region --- Windows Form Designer generated code ---

        private UCTitleBar lbtitle;
        private TextBox txtcontent;

        /// <summary>
        /// txtcontent is added before lbtitle so that the Top-docked title is laid out first and
        /// the Fill text box takes the remaining space.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbtitle = new UtilControl.Other.UCTitleBar();
            this.txtcontent = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            //
            // lbtitle
            //
            this.lbtitle.Name = "lbtitle";
            this.lbtitle.CloseClick += new System.EventHandler(this.lbclose_Click);
            //
            // txtcontent
            //
            this.txtcontent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtcontent.Multiline = true;
            this.txtcontent.Name = "txtcontent";
            this.txtcontent.ReadOnly = true;
            this.txtcontent.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            //
            // GlobleLearn
            //
            this.Controls.Add(this.txtcontent);
            this.Controls.Add(this.lbtitle);
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Name = "GlobleLearn";
            this.Load += new System.EventHandler(this.GlobleLearn_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
