namespace QuestionMain.QuesView
{
    partial class UCQuestShowBOKYW
    {
        /// <summary>
        /// Designer variable used to keep track of non-visual components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblSkill;
        private System.Windows.Forms.Label lblClose;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblTimer;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Timer timerShow;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lblNo;
        private System.Windows.Forms.Label lblYes;
        private System.Windows.Forms.Label lblJQ;
        private System.Windows.Forms.Label lblDA;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Panel panel2;
       
       
        private MarkerForm.GUI.BookViewerWrapper WrapperContent;
        private MarkerForm.GUI.BookViewerWrapper WrapperSubContent;

        private MarkerForm.GUI.BookViewerWrapper WrapperPaser;
        private HScrollList1 scrollListCtrl;
   
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCQuestShowBOKYW));
            this.lblClose = new System.Windows.Forms.Label();
            this.lblTimer = new System.Windows.Forms.Label();
            this.timerShow = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblSkill = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panelJX = new System.Windows.Forms.Panel();
            this.WrapperPaser = new MarkerForm.GUI.BookViewerWrapper();
            this.lblJQ = new System.Windows.Forms.Label();
            this.lblJie = new System.Windows.Forms.Label();
            this.lblDA = new System.Windows.Forms.Label();
            this.panelMiddle = new System.Windows.Forms.FlowLayoutPanel();
            this.label10 = new System.Windows.Forms.Label();
            this.lblTS = new System.Windows.Forms.Label();
            this.WrapperContent = new MarkerForm.GUI.BookViewerWrapper();
            this.WrapperSubContent = new MarkerForm.GUI.BookViewerWrapper();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblNum = new System.Windows.Forms.Label();
            this.lblNo = new System.Windows.Forms.Label();
            this.lblYes = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.scrollListCtrl = new QuestionMain.QuesView.HScrollList1();
            this.panelJX.SuspendLayout();
            this.panelMiddle.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblClose
            // 
            this.lblClose.BackColor = System.Drawing.Color.Transparent;
            this.lblClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblClose.Location = new System.Drawing.Point(898, 716);
            this.lblClose.Name = "lblClose";
            this.lblClose.Size = new System.Drawing.Size(68, 37);
            this.lblClose.TabIndex = 7;
            this.lblClose.Text = "关闭";
            this.lblClose.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblClose.Click += new System.EventHandler(this.lblClose_Click);
            this.lblClose.MouseEnter += new System.EventHandler(this.lblClose_MouseEnter);
            this.lblClose.MouseLeave += new System.EventHandler(this.lblClose_MouseLeave);
            // 
            // lblTimer
            // 
            this.lblTimer.AutoSize = true;
            this.lblTimer.BackColor = System.Drawing.Color.White;
            this.lblTimer.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTimer.ForeColor = System.Drawing.Color.Red;
            this.lblTimer.Location = new System.Drawing.Point(825, 34);
            this.lblTimer.Name = "lblTimer";
            this.lblTimer.Size = new System.Drawing.Size(80, 16);
            this.lblTimer.TabIndex = 36;
            this.lblTimer.Text = "00:00:00";
            // 
            // timerShow
            // 
            this.timerShow.Interval = 1000;
            this.timerShow.Tick += new System.EventHandler(this.timerShow_Tick);
            // 
            // lblSkill
            // 
            this.lblSkill.BackColor = System.Drawing.SystemColors.Control;
            this.lblSkill.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSkill.Image = ((System.Drawing.Image)(resources.GetObject("lblSkill.Image")));
            this.lblSkill.Location = new System.Drawing.Point(463, 30);
            this.lblSkill.Name = "lblSkill";
            this.lblSkill.Size = new System.Drawing.Size(33, 31);
            this.lblSkill.TabIndex = 1;
            this.toolTip1.SetToolTip(this.lblSkill, "解题技巧");
            this.lblSkill.Click += new System.EventHandler(this.lblSkill_Click);
            this.lblSkill.MouseEnter += new System.EventHandler(this.lblSkill_MouseEnter);
            this.lblSkill.MouseLeave += new System.EventHandler(this.lblSkill_MouseLeave);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panelJX
            // 
            this.panelJX.BackColor = System.Drawing.Color.FromArgb(234, 232, 233);
            this.panelJX.Controls.Add(this.WrapperPaser);
            this.panelJX.Controls.Add(this.lblJQ);
            this.panelJX.Controls.Add(this.lblJie);
            this.panelJX.Controls.Add(this.lblDA);
            this.panelJX.Location = new System.Drawing.Point(465, 302);
            this.panelJX.Name = "panelJX";
            this.panelJX.Size = new System.Drawing.Size(434, 292);
            this.panelJX.TabIndex = 46;
            // 
            // WrapperPaser
            // 
            this.WrapperPaser.AutoScroll = true;
            this.WrapperPaser.BackColor = System.Drawing.Color.FromArgb(234, 232, 233);
            this.WrapperPaser.Location = new System.Drawing.Point(3, 15);
            this.WrapperPaser.Name = "WrapperPaser";
            this.WrapperPaser.Size = new System.Drawing.Size(428, 221);
            this.WrapperPaser.TabIndex = 49;
            // 
            // lblJQ
            // 
            this.lblJQ.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblJQ.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblJQ.ForeColor = System.Drawing.Color.White;
            this.lblJQ.Image = global::QuestionMain.Properties.Resources.按钮正常;
            this.lblJQ.Location = new System.Drawing.Point(43, 251);
            this.lblJQ.Name = "lblJQ";
            this.lblJQ.Size = new System.Drawing.Size(88, 28);
            this.lblJQ.TabIndex = 43;
            this.lblJQ.Text = "解答技巧";
            this.lblJQ.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblJQ.Click += new System.EventHandler(this.label7_Click);
            this.lblJQ.MouseEnter += new System.EventHandler(this.lblJQ_MouseEnter);
            this.lblJQ.MouseLeave += new System.EventHandler(this.lblJQ_MouseLeave);
            // 
            // lblJie
            // 
            this.lblJie.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblJie.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblJie.ForeColor = System.Drawing.Color.White;
            this.lblJie.Image = global::QuestionMain.Properties.Resources.按钮正常;
            this.lblJie.Location = new System.Drawing.Point(167, 251);
            this.lblJie.Name = "lblJie";
            this.lblJie.Size = new System.Drawing.Size(88, 28);
            this.lblJie.TabIndex = 43;
            this.lblJie.Text = "试题解析";
            this.lblJie.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblJie.Click += new System.EventHandler(this.lblJie_Click);
            this.lblJie.MouseEnter += new System.EventHandler(this.lblJQ_MouseEnter);
            this.lblJie.MouseLeave += new System.EventHandler(this.lblJQ_MouseLeave);
            // 
            // lblDA
            // 
            this.lblDA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDA.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDA.ForeColor = System.Drawing.Color.White;
            this.lblDA.Image = global::QuestionMain.Properties.Resources.按钮正常;
            this.lblDA.Location = new System.Drawing.Point(291, 251);
            this.lblDA.Name = "lblDA";
            this.lblDA.Size = new System.Drawing.Size(88, 28);
            this.lblDA.TabIndex = 43;
            this.lblDA.Text = "正确答案";
            this.lblDA.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDA.Click += new System.EventHandler(this.label8_Click);
            this.lblDA.MouseEnter += new System.EventHandler(this.lblJQ_MouseEnter);
            this.lblDA.MouseLeave += new System.EventHandler(this.lblJQ_MouseLeave);
            // 
            // panelMiddle
            // 
            this.panelMiddle.BackColor = System.Drawing.Color.FromArgb(234, 232, 233);
            this.panelMiddle.Controls.Add(this.label10);
            this.panelMiddle.Location = new System.Drawing.Point(460, 65);
            this.panelMiddle.Name = "panelMiddle";
            this.panelMiddle.Size = new System.Drawing.Size(439, 27);
            this.panelMiddle.TabIndex = 47;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Image = global::QuestionMain.Properties.Resources.小题按钮选中;
            this.label10.Location = new System.Drawing.Point(3, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(30, 27);
            this.label10.TabIndex = 0;
            this.label10.Text = "1";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTS
            // 
            this.lblTS.AutoSize = true;
            this.lblTS.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTS.ForeColor = System.Drawing.Color.Red;
            this.lblTS.Location = new System.Drawing.Point(463, 307);
            this.lblTS.Name = "lblTS";
            this.lblTS.Size = new System.Drawing.Size(0, 14);
            this.lblTS.TabIndex = 48;
            // 
            // WrapperContent
            // 
            this.WrapperContent.AutoScroll = true;
            this.WrapperContent.BackColor = System.Drawing.Color.FromArgb(245, 239, 125);
            this.WrapperContent.Location = new System.Drawing.Point(66, 122);
            this.WrapperContent.Name = "WrapperContent";
            this.WrapperContent.Size = new System.Drawing.Size(355, 373);
            this.WrapperContent.TabIndex = 49;
            // 
            // WrapperSubContent
            // 
            this.WrapperSubContent.AutoScroll = true;
            this.WrapperSubContent.BackColor = System.Drawing.Color.FromArgb(234, 232, 233);
            this.WrapperSubContent.Location = new System.Drawing.Point(460, 98);
            this.WrapperSubContent.Name = "WrapperSubContent";
            this.WrapperSubContent.Size = new System.Drawing.Size(439, 198);
            this.WrapperSubContent.TabIndex = 49;
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = global::QuestionMain.Properties.Resources.YesNoBg;
            this.panel2.Controls.Add(this.lblNum);
            this.panel2.Controls.Add(this.lblNo);
            this.panel2.Controls.Add(this.lblYes);
            this.panel2.Location = new System.Drawing.Point(466, 330);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(378, 75);
            this.panel2.TabIndex = 44;
            // 
            // lblNum
            // 
            this.lblNum.AutoSize = true;
            this.lblNum.BackColor = System.Drawing.Color.Transparent;
            this.lblNum.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblNum.ForeColor = System.Drawing.Color.Magenta;
            this.lblNum.Location = new System.Drawing.Point(178, 34);
            this.lblNum.Name = "lblNum";
            this.lblNum.Size = new System.Drawing.Size(23, 24);
            this.lblNum.TabIndex = 49;
            this.lblNum.Text = "9";
            // 
            // lblNo
            // 
            this.lblNo.BackColor = System.Drawing.Color.Transparent;
            this.lblNo.Image = global::QuestionMain.Properties.Resources.不会做灰度;
            this.lblNo.Location = new System.Drawing.Point(38, 22);
            this.lblNo.Name = "lblNo";
            this.lblNo.Size = new System.Drawing.Size(123, 39);
            this.lblNo.TabIndex = 43;
            this.lblNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNo.Click += new System.EventHandler(this.label5_Click);
            this.lblNo.MouseEnter += new System.EventHandler(this.lblNo_MouseEnter);
            this.lblNo.MouseLeave += new System.EventHandler(this.lblNo_MouseLeave);
            // 
            // lblYes
            // 
            this.lblYes.BackColor = System.Drawing.Color.Transparent;
            this.lblYes.Image = global::QuestionMain.Properties.Resources.会做灰度;
            this.lblYes.Location = new System.Drawing.Point(214, 22);
            this.lblYes.Name = "lblYes";
            this.lblYes.Size = new System.Drawing.Size(123, 39);
            this.lblYes.TabIndex = 43;
            this.lblYes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblYes.Click += new System.EventHandler(this.label6_Click);
            this.lblYes.MouseEnter += new System.EventHandler(this.lblYes_MouseEnter);
            this.lblYes.MouseLeave += new System.EventHandler(this.lblYes_MouseLeave);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.Control;
            this.label1.Cursor = System.Windows.Forms.Cursors.Default;
            this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
            this.label1.Location = new System.Drawing.Point(819, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 33);
            this.label1.TabIndex = 35;
            this.label1.Tag = "";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Image = global::QuestionMain.Properties.Resources.DTbg3;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(970, 640);
            this.pictureBox1.TabIndex = 13;
            this.pictureBox1.TabStop = false;
            // 
            // scrollListCtrl
            // 
            this.scrollListCtrl.BackColor = System.Drawing.Color.FromArgb(77, 31, 5);
            this.scrollListCtrl.Location = new System.Drawing.Point(55, 74);
            this.scrollListCtrl.Name = "scrollListCtrl";
            this.scrollListCtrl.Size = new System.Drawing.Size(349, 25);
            this.scrollListCtrl.TabIndex = 45;
            this.scrollListCtrl.OnClick += new QuestionMain.QuesView.HScrollList1.click(this.scrollListCtrl_OnClick);
            // 
            // UCQuestShowBOKYW
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.WrapperSubContent);
            this.Controls.Add(this.WrapperContent);
            this.Controls.Add(this.lblTS);
            this.Controls.Add(this.panelMiddle);
            this.Controls.Add(this.panelJX);
            this.Controls.Add(this.scrollListCtrl);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lblTimer);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblClose);
            this.Controls.Add(this.lblSkill);
            this.Controls.Add(this.pictureBox1);
            this.Name = "UCQuestShowBOKYW";
            this.Size = new System.Drawing.Size(970, 640);
            this.Load += new System.EventHandler(this.FormQuestShowUD_Load);
            this.panelJX.ResumeLayout(false);
            this.panelMiddle.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Panel panelJX;
        private System.Windows.Forms.FlowLayoutPanel panelMiddle;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblNum;
        private System.Windows.Forms.Label lblTS;
        private System.Windows.Forms.Label lblJie;
    }
}
