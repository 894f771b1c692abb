namespace QuestionMain.QuesView
{
    partial class UCQuestShowBOK
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCQuestShowBOK));
            this.lblClose = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblSkill = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lblTS = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblNum = new System.Windows.Forms.Label();
            this.lblNo = new System.Windows.Forms.Label();
            this.lblYes = new System.Windows.Forms.Label();
            this.panelRight = new System.Windows.Forms.Panel();
            this.panelMiddle = new QuestionMain.QuesView.ScrollListsub();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panelJX = new System.Windows.Forms.Panel();
            this.WrapperPaser = new MarkerForm.GUI.BookViewerWrapper();
            this.lblJQ = new System.Windows.Forms.Label();
            this.lbljie = new System.Windows.Forms.Label();
            this.lblda = new System.Windows.Forms.Label();
            this.WrapperSubContent = new MarkerForm.GUI.BookViewerWrapper();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.scrollListCtrl = new QuestionMain.QuesView.HScrollUC();
            this.WrapperContent = new MarkerForm.GUI.BookViewerWrapper();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel2.SuspendLayout();
            this.panelRight.SuspendLayout();
            this.panelJX.SuspendLayout();
            this.panelLeft.SuspendLayout();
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
            this.lblClose.Click += new System.EventHandler(this.lblClose_Click);
            this.lblClose.MouseEnter += new System.EventHandler(this.lblClose_MouseEnter);
            this.lblClose.MouseLeave += new System.EventHandler(this.lblClose_MouseLeave);
            // 
            // lblSkill
            // 
            this.lblSkill.BackColor = System.Drawing.Color.Transparent;
            this.lblSkill.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSkill.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSkill.Image = global::QuestionMain.Properties.Resources.技巧正常last;
            this.lblSkill.Location = new System.Drawing.Point(56, 527);
            this.lblSkill.Name = "lblSkill";
            this.lblSkill.Size = new System.Drawing.Size(76, 71);
            this.lblSkill.TabIndex = 1;
            this.lblSkill.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            // lblTS
            // 
            this.lblTS.AutoSize = true;
            this.lblTS.BackColor = System.Drawing.Color.Transparent;
            this.lblTS.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTS.ForeColor = System.Drawing.Color.Red;
            this.lblTS.Location = new System.Drawing.Point(182, 307);
            this.lblTS.Name = "lblTS";
            this.lblTS.Size = new System.Drawing.Size(74, 21);
            this.lblTS.TabIndex = 48;
            this.lblTS.Text = "提示内容";
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = global::QuestionMain.Properties.Resources.lbconbg;
            this.panel2.Controls.Add(this.lblNum);
            this.panel2.Controls.Add(this.lblNo);
            this.panel2.Controls.Add(this.lblYes);
            this.panel2.Location = new System.Drawing.Point(0, 9);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(357, 75);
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
            this.lblNo.Location = new System.Drawing.Point(43, 22);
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
            // panelRight
            // 
            this.panelRight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(36)))), ((int)(((byte)(48)))));
            this.panelRight.BackgroundImage = global::QuestionMain.Properties.Resources.DTotherBg;
            this.panelRight.Controls.Add(this.panelMiddle);
            this.panelRight.Controls.Add(this.panel4);
            this.panelRight.Controls.Add(this.panelJX);
            this.panelRight.Controls.Add(this.WrapperSubContent);
            this.panelRight.Location = new System.Drawing.Point(139, 12);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(811, 607);
            this.panelRight.TabIndex = 50;
            this.panelRight.Click += new System.EventHandler(this.panelRight_Click);
            // 
            // panelMiddle
            // 
            this.panelMiddle.BackColor = System.Drawing.Color.Transparent;
            this.panelMiddle.Location = new System.Drawing.Point(40, 50);
            this.panelMiddle.Name = "panelMiddle";
            this.panelMiddle.Size = new System.Drawing.Size(723, 33);
            this.panelMiddle.TabIndex = 51;
            this.panelMiddle.OnClick += new QuestionMain.QuesView.ScrollListsub.click(this.panelMiddle_OnClick);
            // 
            // panel4
            // 
            this.panel4.AutoSize = true;
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(232)))), ((int)(((byte)(233)))));
            this.panel4.BackgroundImage = global::QuestionMain.Properties.Resources.分割线;
            this.panel4.Location = new System.Drawing.Point(82, 301);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(648, 3);
            this.panel4.TabIndex = 50;
            // 
            // panelJX
            // 
            this.panelJX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(232)))), ((int)(((byte)(233)))));
            this.panelJX.Controls.Add(this.panel2);
            this.panelJX.Controls.Add(this.WrapperPaser);
            this.panelJX.Controls.Add(this.lblJQ);
            this.panelJX.Controls.Add(this.lbljie);
            this.panelJX.Controls.Add(this.lblda);
            this.panelJX.Location = new System.Drawing.Point(40, 310);
            this.panelJX.Name = "panelJX";
            this.panelJX.Size = new System.Drawing.Size(730, 272);
            this.panelJX.TabIndex = 46;
            // 
            // WrapperPaser
            // 
            this.WrapperPaser.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.WrapperPaser.AutoScroll = true;
            this.WrapperPaser.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(232)))), ((int)(((byte)(233)))));
            this.WrapperPaser.Location = new System.Drawing.Point(3, 12);
            this.WrapperPaser.Name = "WrapperPaser";
            this.WrapperPaser.Size = new System.Drawing.Size(727, 212);
            this.WrapperPaser.TabIndex = 49;
            this.WrapperPaser.Click += new System.EventHandler(this.panelRight_Click);
            // 
            // lblJQ
            // 
            this.lblJQ.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblJQ.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblJQ.ForeColor = System.Drawing.Color.White;
            this.lblJQ.Image = global::QuestionMain.Properties.Resources.按钮正常;
            this.lblJQ.Location = new System.Drawing.Point(542, 236);
            this.lblJQ.Name = "lblJQ";
            this.lblJQ.Size = new System.Drawing.Size(88, 28);
            this.lblJQ.TabIndex = 43;
            this.lblJQ.Text = "解题技巧";
            this.lblJQ.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblJQ.Click += new System.EventHandler(this.lblJQ_Click);
            // 
            // lbljie
            // 
            this.lbljie.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbljie.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbljie.ForeColor = System.Drawing.Color.White;
            this.lbljie.Image = global::QuestionMain.Properties.Resources.按钮正常;
            this.lbljie.Location = new System.Drawing.Point(320, 236);
            this.lbljie.Name = "lbljie";
            this.lbljie.Size = new System.Drawing.Size(88, 28);
            this.lbljie.TabIndex = 43;
            this.lbljie.Text = "试题解析";
            this.lbljie.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbljie.Click += new System.EventHandler(this.label8_Click);
            // 
            // lblda
            // 
            this.lblda.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblda.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblda.ForeColor = System.Drawing.Color.White;
            this.lblda.Image = global::QuestionMain.Properties.Resources.按钮正常;
            this.lblda.Location = new System.Drawing.Point(431, 236);
            this.lblda.Name = "lblda";
            this.lblda.Size = new System.Drawing.Size(88, 28);
            this.lblda.TabIndex = 43;
            this.lblda.Text = "正确答案";
            this.lblda.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblda.Click += new System.EventHandler(this.lblda_Click);
            // 
            // WrapperSubContent
            // 
            this.WrapperSubContent.AutoScroll = true;
            this.WrapperSubContent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(232)))), ((int)(((byte)(233)))));
            this.WrapperSubContent.Location = new System.Drawing.Point(40, 84);
            this.WrapperSubContent.Name = "WrapperSubContent";
            this.WrapperSubContent.Size = new System.Drawing.Size(730, 211);
            this.WrapperSubContent.TabIndex = 49;
            this.WrapperSubContent.Click += new System.EventHandler(this.panelRight_Click);
            // 
            // panelLeft
            // 
            this.panelLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(36)))), ((int)(((byte)(48)))));
            this.panelLeft.BackgroundImage = global::QuestionMain.Properties.Resources.DTcenterBg;
            this.panelLeft.Controls.Add(this.scrollListCtrl);
            this.panelLeft.Controls.Add(this.WrapperContent);
            this.panelLeft.Controls.Add(this.lblSkill);
            this.panelLeft.Location = new System.Drawing.Point(31, 30);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(809, 607);
            this.panelLeft.TabIndex = 51;
            this.panelLeft.Click += new System.EventHandler(this.panelLeft_Click);
            // 
            // scrollListCtrl
            // 
            this.scrollListCtrl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.scrollListCtrl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("scrollListCtrl.BackgroundImage")));
            this.scrollListCtrl.Location = new System.Drawing.Point(40, 53);
            this.scrollListCtrl.Name = "scrollListCtrl";
            this.scrollListCtrl.Size = new System.Drawing.Size(723, 25);
            this.scrollListCtrl.TabIndex = 50;
            this.scrollListCtrl.OnClick += new QuestionMain.QuesView.HScrollUC.click(this.scrollListCtrl_OnClick);
            // 
            // WrapperContent
            // 
            this.WrapperContent.AutoScroll = true;
            this.WrapperContent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(239)))), ((int)(((byte)(125)))));
            this.WrapperContent.Location = new System.Drawing.Point(53, 109);
            this.WrapperContent.Name = "WrapperContent";
            this.WrapperContent.Size = new System.Drawing.Size(729, 355);
            this.WrapperContent.TabIndex = 49;
            this.WrapperContent.Click += new System.EventHandler(this.panelLeft_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Image = global::QuestionMain.Properties.Resources.DTbg;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(970, 640);
            this.pictureBox1.TabIndex = 13;
            this.pictureBox1.TabStop = false;
            // 
            // UCQuestShowBOK
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.panelRight);
            this.Controls.Add(this.panelLeft);
            this.Controls.Add(this.lblClose);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblTS);
            this.Name = "UCQuestShowBOK";
            this.Size = new System.Drawing.Size(970, 640);
            this.Load += new System.EventHandler(this.FormQuestShowUD_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panelRight.ResumeLayout(false);
            this.panelRight.PerformLayout();
            this.panelJX.ResumeLayout(false);
            this.panelLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblSkill;
        private System.Windows.Forms.Label lblClose;

        private System.Windows.Forms.PictureBox pictureBox1; private System.Windows.Forms.ToolTip toolTip1; private MarkerForm.GUI.BookViewerWrapper WrapperContent; private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblNo;
        private System.Windows.Forms.Label lblYes;
        private System.Windows.Forms.Timer timer1;
        private MarkerForm.GUI.BookViewerWrapper WrapperSubContent;
        private System.Windows.Forms.Panel panelJX;
        private System.Windows.Forms.Panel panelRight;
        private System.Windows.Forms.Panel panelLeft;
        private System.Windows.Forms.Label lblNum;
        private System.Windows.Forms.Label lblJQ;
        private System.Windows.Forms.Label lbljie;
        private System.Windows.Forms.Label lblda;
        private MarkerForm.GUI.BookViewerWrapper WrapperPaser;
        private System.Windows.Forms.Label lblTS;
        private ScrollListsub panelMiddle;
        private System.Windows.Forms.Panel panel4;
        private HScrollUC scrollListCtrl;
    }
}
