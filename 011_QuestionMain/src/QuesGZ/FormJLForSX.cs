/*
 * Shows a FormJLBase-derived screen whose centred title label follows the current list item and
 * whose button captions depend on NameStyle. The constructor builds the label and applies the
 * 1600x900 layout. The Load handler checks ColumnID before calling InitMain, InitTitle and
 * SetBgImg, and ItemChanged copies NowName into the title.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace QuestionMain.QuesGZ
{
    public class FormJLForSX : FormJLBase
    {

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// InitTitle reads this during Load, so it has an effect only if it is set before the form
        /// is first shown.
        /// </summary>
        public QSTJLButtonNameStyle NameStyle;
        private System.Windows.Forms.Label lblmaintitle;

        public FormJLForSX()
        {
            // SetStyle must run after this, since it moves lblmaintitle, which stays null until
            // InitializeComponent creates it.
            InitializeComponent();

            SetStyle();
        }

        private void SetStyle()
        {
            // The 1600x900 size mode enlarges the form and moves the title. Every other mode keeps
            // the designer layout.
            if (BaseView.F_Context.SizeMode == BaseView.ESizeMode.Size1600)
            {
                this.Size = new System.Drawing.Size(1200, 752);
                this.lblmaintitle.Location = new Point(190, 82);
            }
        }

        private void FormJLForSX_Load(object sender, EventArgs e)
        {
            // A null or empty ColumnID shows a message and returns, so InitMain, the captions and
            // the background are all skipped.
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
            // Only ForLS renames the parse button; every other value renames just the skill
            // button.
            if(NameStyle == QSTJLButtonNameStyle.ForLS)
            {
                SetParseBtnName("考向探究");
                SetSkillBtnName("思维导图");
            }
            else
            {
                SetSkillBtnName("攻略");             
            }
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
            this.lblmaintitle.Location = new System.Drawing.Point(77, 62);
            this.lblmaintitle.Name = "lblmaintitle";
            this.lblmaintitle.Size = new System.Drawing.Size(827, 44);
            this.lblmaintitle.TabIndex = 9;
            this.lblmaintitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FormJLForSX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.Controls.Add(this.lblmaintitle);
            this.Name = "FormJLForSX";
            this.Load += new System.EventHandler(this.FormJLForSX_Load);
            this.Controls.SetChildIndex(this.lblmaintitle, 0);
            this.ResumeLayout(false);
        }
    }
}
