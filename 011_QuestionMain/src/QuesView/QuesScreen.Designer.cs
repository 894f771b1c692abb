namespace QuestionMain.QuesView
{
    partial class QuesScreen
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.lbinfo = new System.Windows.Forms.Label();
            this.lbsizemode = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.InfotreeView = new System.Windows.Forms.TreeView();
            this.lblSubjectTitle = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.bntSubmit = new UtilControl.Other.ImageButton();
            this.btnClose = new UtilControl.Other.ImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lbinfo
            // 
            this.lbinfo.AutoSize = true;
            this.lbinfo.Location = new System.Drawing.Point(243, 152);
            this.lbinfo.Name = "lbinfo";
            this.lbinfo.Size = new System.Drawing.Size(65, 12);
            this.lbinfo.TabIndex = 1;
            this.lbinfo.Text = "界面大小：";
            // 
            // lbsizemode
            // 
            this.lbsizemode.AutoSize = true;
            this.lbsizemode.Location = new System.Drawing.Point(338, 152);
            this.lbsizemode.Name = "lbsizemode";
            this.lbsizemode.Size = new System.Drawing.Size(29, 12);
            this.lbsizemode.TabIndex = 2;
            this.lbsizemode.Text = "未知";
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(86, 191, 135);
            this.lblTitle.Font = new System.Drawing.Font("幼圆", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(430, 103);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(200, 29);
            this.lblTitle.TabIndex = 5;
            this.lblTitle.Text = "爆破训练";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // InfotreeView
            // 
            this.InfotreeView.BackColor = System.Drawing.Color.White;
            this.InfotreeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.InfotreeView.CheckBoxes = true;
            this.InfotreeView.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.InfotreeView.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.InfotreeView.HideSelection = false;
            this.InfotreeView.Location = new System.Drawing.Point(479, 208);
            this.InfotreeView.Name = "InfotreeView";
            this.InfotreeView.Size = new System.Drawing.Size(501, 423);
            this.InfotreeView.TabIndex = 12;
            this.InfotreeView.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.InfotreeView_AfterCheck);
            // 
            // lblSubjectTitle
            // 
            this.lblSubjectTitle.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.lblSubjectTitle.Font = new System.Drawing.Font("幼圆", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSubjectTitle.ForeColor = System.Drawing.Color.MediumSeaGreen;
            this.lblSubjectTitle.Location = new System.Drawing.Point(458, 163);
            this.lblSubjectTitle.Name = "lblSubjectTitle";
            this.lblSubjectTitle.Size = new System.Drawing.Size(134, 22);
            this.lblSubjectTitle.TabIndex = 11;
            this.lblSubjectTitle.Text = "知识点";
            this.lblSubjectTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImage = global::QuestionMain.Properties.Resources.BPXLbg;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(1024, 768);
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            // 
            // bntSubmit
            // 
            this.bntSubmit.BackColor = System.Drawing.Color.FromArgb(77, 175, 123);
            this.bntSubmit.Btn_Text = "";
            this.bntSubmit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bntSubmit.DisableImage = null;
            this.bntSubmit.DownImage = global::QuestionMain.Properties.Resources.BPsubmit1;
            this.bntSubmit.ImageEnter = global::QuestionMain.Properties.Resources.BPsubmit2;
            this.bntSubmit.ImageLeave = global::QuestionMain.Properties.Resources.BPsubmit0;
            this.bntSubmit.Location = new System.Drawing.Point(862, 646);
            this.bntSubmit.Name = "bntSubmit";
            this.bntSubmit.Size = new System.Drawing.Size(118, 39);
            this.bntSubmit.TabIndex = 27;
            this.bntSubmit.ToopTip_Text = "";
            this.bntSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(77, 175, 123);
            this.btnClose.Btn_Text = "";
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.DisableImage = null;
            this.btnClose.DownImage = null;
            this.btnClose.ImageEnter = global::QuestionMain.Properties.Resources.BPcloseOn;
            this.btnClose.ImageLeave = global::QuestionMain.Properties.Resources.BPclose0;
            this.btnClose.Location = new System.Drawing.Point(950, 81);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(39, 39);
            this.btnClose.TabIndex = 28;
            this.btnClose.ToopTip_Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.lblClose_Click);
            // 
            // QuesScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::QuestionMain.Properties.Resources.pubBG;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.bntSubmit);
            this.Controls.Add(this.InfotreeView);
            this.Controls.Add(this.lblSubjectTitle);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lbsizemode);
            this.Controls.Add(this.lbinfo);
            this.Name = "QuesScreen";
            this.Load += new System.EventHandler(this.QuesScreen_Load);
            this.Controls.SetChildIndex(this.lbinfo, 0);
            this.Controls.SetChildIndex(this.lbsizemode, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.lblSubjectTitle, 0);
            this.Controls.SetChildIndex(this.InfotreeView, 0);
            this.Controls.SetChildIndex(this.bntSubmit, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbinfo;
        private System.Windows.Forms.Label lbsizemode;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblSubjectTitle;
        private System.Windows.Forms.TreeView InfotreeView;
        private UtilControl.Other.ImageButton bntSubmit;
        private UtilControl.Other.ImageButton btnClose;
    }
}
