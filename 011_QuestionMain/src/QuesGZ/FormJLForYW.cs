/*
 * Shows a FormJLBase-derived screen with three header labels: a fixed tag on the left, a title,
 * and a blue right-aligned label for the text after a separator. Both texts come from the catalog
 * description of ColumnID, which InitTitle reads once during Load. Unlike the sibling forms,
 * nothing here updates them when the list item changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace QuestionMain.QuesGZ
{
    public class FormJLForYW : FormJLBase
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblpoint;
        private System.Windows.Forms.Label lbtype;
        private System.Windows.Forms.Label lblmaintitle;

        public FormJLForYW()
        {
            InitializeComponent();

            SetStyle();
        }

        private void SetStyle()
        {
            if (BaseView.F_Context.SizeMode == BaseView.ESizeMode.Size1600)
            {
                this.Size = new System.Drawing.Size(1200, 752);
                // In 1600x900 mode all three header labels move down to the same row, y = 82.
                this.lbtype.Location = new Point(30, 82);
                this.lblmaintitle.Location = new Point(190, 82);
                this.lblpoint.Location = new Point(770, 82);
            }
        }

        private void FormJLForYW_Load(object sender, EventArgs e)
        {
            // A null or empty ColumnID ends the load after the message, leaving the title and
            // lblpoint blank, since the designer gives them no text.
            if (ColumnID == null || ColumnID == "")
            {
                BaseView.MessageBoxForm.Show("无效的栏目编号", DBLib.SbjUtil.Message_Caption);
                return;
            }

            InitMain();
            InitTitle();
            SetBgImg(QuestionMain.Properties.Resources.KDJJbg);
        }
        void InitTitle()
        {
            string cname = DBLib.CatalogUtil.GetCatalogDesc(this.ColumnID);
            if (cname != null && cname != "")
            {
                // The description is split at "@@". "A@@B" puts A in the title and B in lblpoint,
                // and any further parts, as in "A@@B@@C", are dropped. Text without "@@" goes
                // wholly to the title and leaves lblpoint blank.
                if (cname.IndexOf("@@") != -1)
                {
                    this.lblmaintitle.Text = cname.Split(new string[] { "@@" }, StringSplitOptions.None)[0];
                    this.lblpoint.Text = cname.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                }
                else
                {
                    this.lblmaintitle.Text = cname;
                }
            }
        }       

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblpoint = new System.Windows.Forms.Label();
            this.lbtype = new System.Windows.Forms.Label();
            this.lblmaintitle = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblpoint
            // 
            this.lblpoint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.lblpoint.Font = new System.Drawing.Font("楷体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblpoint.ForeColor = System.Drawing.Color.Blue;
            this.lblpoint.Location = new System.Drawing.Point(705, 63);
            this.lblpoint.Name = "lblpoint";
            this.lblpoint.Size = new System.Drawing.Size(206, 44);
            this.lblpoint.TabIndex = 10;
            this.lblpoint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbtype
            // 
            this.lbtype.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.lbtype.Font = new System.Drawing.Font("楷体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbtype.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lbtype.Location = new System.Drawing.Point(25, 63);
            this.lbtype.Name = "lbtype";
            this.lbtype.Size = new System.Drawing.Size(72, 44);
            this.lbtype.TabIndex = 9;
            this.lbtype.Text = "考点 聚焦";
            this.lbtype.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblmaintitle
            // 
            this.lblmaintitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.lblmaintitle.Font = new System.Drawing.Font("微软雅黑", 18F);
            this.lblmaintitle.Location = new System.Drawing.Point(148, 62);
            this.lblmaintitle.Name = "lblmaintitle";
            this.lblmaintitle.Size = new System.Drawing.Size(550, 44);
            this.lblmaintitle.TabIndex = 8;
            this.lblmaintitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FormJLForYW
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.Controls.Add(this.lblpoint);
            this.Controls.Add(this.lbtype);
            this.Controls.Add(this.lblmaintitle);
            this.Name = "FormJLForYW";
            this.Load += new System.EventHandler(this.FormJLForYW_Load);
            this.Controls.SetChildIndex(this.lblmaintitle, 0);
            this.Controls.SetChildIndex(this.lbtype, 0);
            this.Controls.SetChildIndex(this.lblpoint, 0);
            this.ResumeLayout(false);
        }
    }
}
