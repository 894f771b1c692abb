/*
 * Lists the installed subjects as large tiles. On load it queries the distinct SubjectCode values
 * in InstalledSubject and makes one label per code, with the lower-cased code in Tag. Clicking a
 * tile builds that subject's directory screen through ViewDirFactory and stacks it on top of this
 * one in the main form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BaseView;
using DBLib;

namespace PeldaRix.MainView
{
    /// <summary>
    /// 学科列表（首屏）：本机已安装的学科（系统库 InstalledSubject），点一个学科打开它的目录（ViewDir）。
    /// 由 CommonInfo.SbjView 保存。
    /// </summary>
    public class ViewSbjNormal : V_Screen
    {
        public ViewSbjNormal()
        {
            InitializeComponent();
        }

        private void ViewSbjNormal_Load(object sender, EventArgs e)
        {
            flpsbj.Controls.Clear();
            foreach (DataRowView drv in DataBaseUtil.GetDataView("select distinct SubjectCode from InstalledSubject order by SubjectCode"))
            {
                // Codes are lower-cased so the tile name, the Tag passed to ViewDirFactory and the
                // subject-name lookup all use one form: "SX" becomes "sx".
                string code = drv["SubjectCode"].ToString().ToLower();
                Label lb = new Label();
                lb.BackColor = Color.FromArgb(75, 171, 120);
                lb.Cursor = Cursors.Hand;
                lb.Font = new Font("微软雅黑", 24F, FontStyle.Regular, GraphicsUnit.Pixel);
                lb.ForeColor = Color.White;
                lb.Margin = new Padding(20);
                lb.Name = "lbsbj" + code;
                lb.Size = new Size(160, 160);
                lb.Tag = code;
                lb.Text = CommonUtil.GetSbjNameByCode(code);
                lb.TextAlign = ContentAlignment.MiddleCenter;
                lb.Click += new EventHandler(lbsbj_Click);
                flpsbj.Controls.Add(lb);
            }
        }

        /// <summary>
        /// 打开学科的目录，关闭后回到本列表
        /// </summary>
        private void lbsbj_Click(object sender, EventArgs e)
        {
            V_Screen view = (V_Screen)new ViewDirFactory().CreateView(((Label)sender).Tag.ToString());
            // ShowScreen stacks the new screen over this one instead of replacing it, so this list
            // shows again when the directory closes.
            F_Context.FormRoot.ShowScreen(view);
        }

        #region --- Windows Form Designer generated code ---

        private Label lbtitle;
        private FlowLayoutPanel flpsbj;

        private void InitializeComponent()
        {
            this.lbtitle = new System.Windows.Forms.Label();
            this.flpsbj = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            //
            // lbtitle
            //
            this.lbtitle.BackColor = System.Drawing.Color.FromArgb(72, 71, 67);
            this.lbtitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbtitle.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbtitle.ForeColor = System.Drawing.Color.White;
            this.lbtitle.Name = "lbtitle";
            this.lbtitle.Size = new System.Drawing.Size(1024, 94);
            this.lbtitle.Text = "请选择学科";
            this.lbtitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // flpsbj
            //
            this.flpsbj.AutoScroll = true;
            this.flpsbj.BackColor = System.Drawing.Color.FromArgb(240, 242, 245);
            this.flpsbj.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpsbj.Name = "flpsbj";
            this.flpsbj.Padding = new System.Windows.Forms.Padding(40);
            //
            // ViewSbjNormal
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flpsbj);
            this.Controls.Add(this.lbtitle);
            this.Name = "ViewSbjNormal";
            this.Load += new System.EventHandler(this.ViewSbjNormal_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
