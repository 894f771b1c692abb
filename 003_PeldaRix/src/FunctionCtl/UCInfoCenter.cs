/*
 * Builds one status line when the control loads. It starts with the local software version, then
 * lists each installed subject edition ordered by subject and edition code. Each entry shows the
 * subject name, the edition name (or 综合 when empty) and the data version in full-width
 * parentheses.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DBLib;
using PeldaRix.Common;

namespace PeldaRix.FunctionCtl
{
    /// <summary>
    /// 信息中心（工具栏中）：软件版本和已安装的各学科版本及其数据版本
    /// </summary>
    public class UCInfoCenter : UserControl
    {
        private Label lbinfo;

        public UCInfoCenter()
        {
            InitializeComponent();
        }

        private void UCInfoCenter_Load(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder("软件版本：" + UpdateUtil.GetLocalSoftVersion() + "    已安装：");
            foreach (DataRowView drv in DataBaseUtil.GetDataView("select SubjectName,BookEditName,[version] from InstalledSubject order by SubjectCode,BookEditCode"))
            {
                sb.Append(drv["SubjectName"] + (drv["BookEditName"].ToString() == "" ? "综合" : drv["BookEditName"].ToString()) + "（" + drv["version"] + "）  ");
            }
            // The text is set only once here, so editions installed later appear only when the
            // control loads again.
            lbinfo.Text = sb.ToString();
        }

        private void InitializeComponent()
        {
            this.lbinfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            // lbinfo
            //
            this.lbinfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbinfo.ForeColor = System.Drawing.Color.White;
            this.lbinfo.Name = "lbinfo";
            this.lbinfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // UCInfoCenter
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbinfo);
            this.Name = "UCInfoCenter";
            this.Load += new System.EventHandler(this.UCInfoCenter_Load);
            this.ResumeLayout(false);
        }
    }
}
