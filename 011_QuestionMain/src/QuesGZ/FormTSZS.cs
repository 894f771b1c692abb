/*
 * Shows a FormJLBase-derived screen whose centred title tracks the current list item and whose
 * four base-class captions are renamed after InitMain during Load. The layout follows the sibling
 * forms: the designer position by default, and in 1600x900 mode the form grows to 1200x752 and the
 * title moves to (190, 82).
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace QuestionMain.QuesGZ
{
    public class FormTSZS : FormJLBase
    {

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblmaintitle;

        public FormTSZS()
        {
            InitializeComponent();

            SetStyle();
        }

        private void SetStyle()
        {
            if (BaseView.F_Context.SizeMode == BaseView.ESizeMode.Size1600)
            {
                this.Size = new System.Drawing.Size(1200, 752);
                this.lblmaintitle.Location = new Point(190, 82);
            }
        }

        private void FormTSZS_Load(object sender, EventArgs e)
        {
            // Without a ColumnID the form keeps the base captions and gets no background, since
            // every later step is skipped.
            if (ColumnID == null || ColumnID == "")
            {
                BaseView.MessageBoxForm.Show("无效的栏目编号", DBLib.SbjUtil.Message_Caption);
                return;
            }

            InitMain();
            SetBgImg(QuestionMain.Properties.Resources.KDJJbg);
            SetAnswerBtnName("正解");
            SetParseBtnName("错解");
            SetSkillBtnName("误区警示");
            SetPBInfoTitleName("锦囊攻略");
        }

        internal override void ItemChanged()
        {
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
            this.lblmaintitle.Location = new System.Drawing.Point(79, 64);
            this.lblmaintitle.Name = "lblmaintitle";
            this.lblmaintitle.Size = new System.Drawing.Size(828, 43);
            this.lblmaintitle.TabIndex = 10;
            this.lblmaintitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FormTSZS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.Controls.Add(this.lblmaintitle);
            this.Name = "FormTSZS";
            this.Load += new System.EventHandler(this.FormTSZS_Load);
            this.Controls.SetChildIndex(this.lblmaintitle, 0);
            this.ResumeLayout(false);
        }
    }
}
