/*
 * Shows a FormJLBase-derived screen with one centred title label that takes NowName from
 * ucListVerticle1 each time ItemChanged runs. The constructor creates the label and, in 1600x900
 * mode, enlarges the form. Load checks ColumnID, calls InitMain, renames the skill button and sets
 * the background.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace QuestionMain.QuesGZ
{
    public class FormJLForYY : FormJLBase
    {

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblmaintitle;

        public FormJLForYY()
        {
            InitializeComponent();

            SetStyle();
        }

        private void SetStyle()
        {
            // In 1600x900 mode the form is enlarged and the title moved. Other modes keep the
            // designer layout.
            if (BaseView.F_Context.SizeMode == BaseView.ESizeMode.Size1600)
            {
                this.Size = new System.Drawing.Size(1200, 752);
                this.lblmaintitle.Location = new Point(190, 82);
            }
        }

        private void FormJLForYY_Load(object sender, EventArgs e)
        {
            // A missing ColumnID stops the load here, so InitMain, the skill caption and the
            // background are all skipped.
            if (ColumnID == null || ColumnID == "")
            {
                BaseView.MessageBoxForm.Show("无效的栏目编号", DBLib.SbjUtil.Message_Caption);
                return;
            }

            InitMain();
            this.SetSkillBtnName("讲解");
            SetBgImg(QuestionMain.Properties.Resources.KDJJbg);
        }

        internal override void ItemChanged()
        {
            // The base handler runs first, then the title is set from the list's current name.
            base.ItemChanged();
            this.lblmaintitle.Text = this.ucListVerticle1.NowName;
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
            this.lblmaintitle = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblmaintitle
            // 
            this.lblmaintitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.lblmaintitle.Font = new System.Drawing.Font("微软雅黑", 18F);
            this.lblmaintitle.Location = new System.Drawing.Point(77, 66);
            this.lblmaintitle.Name = "lblmaintitle";
            this.lblmaintitle.Size = new System.Drawing.Size(828, 37);
            this.lblmaintitle.TabIndex = 9;
            this.lblmaintitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FormJLForYY
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.Controls.Add(this.lblmaintitle);
            this.Name = "FormJLForYY";
            this.Load += new System.EventHandler(this.FormJLForYY_Load);
            this.Controls.SetChildIndex(this.lblmaintitle, 0);
            this.ResumeLayout(false);
        }
    }
}
