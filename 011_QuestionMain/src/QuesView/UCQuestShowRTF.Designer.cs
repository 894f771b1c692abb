namespace QuestionMain.QuesView
{
    partial class UCQuestShowRTF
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timerShow = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.pnlQuesContent = new System.Windows.Forms.Panel();
            this.btnpn = new System.Windows.Forms.Panel();
            this.lblNum = new System.Windows.Forms.Label();
            this.lblYes = new System.Windows.Forms.Label();
            this.lblNo = new System.Windows.Forms.Label();
            this.lblTS = new System.Windows.Forms.Label();
            this.lblJTJQ = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.hScrollUC1 = new HScrollUC();
            this.pnlQuesRes = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pnlQuesContent.SuspendLayout();
            this.btnpn.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlQuesRes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // timerShow
            // 
            this.timerShow.Interval = 1000;
            this.timerShow.Tick += new System.EventHandler(this.timerShow_Tick);
            // 
            // timer2
            // 
            this.timer2.Interval = 1000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // pnlQuesContent
            // 
            this.pnlQuesContent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(36)))), ((int)(((byte)(48)))));
            this.pnlQuesContent.BackgroundImage = global::QuestionMain.Properties.Resources.DTcenterBg;
            this.pnlQuesContent.Controls.Add(this.btnpn);
            this.pnlQuesContent.Controls.Add(this.lblTS);
            this.pnlQuesContent.Controls.Add(this.lblJTJQ);
            this.pnlQuesContent.Controls.Add(this.panel1);
            this.pnlQuesContent.Location = new System.Drawing.Point(31, 22);
            this.pnlQuesContent.Name = "pnlQuesContent";
            this.pnlQuesContent.Size = new System.Drawing.Size(800, 604);
            this.pnlQuesContent.TabIndex = 2;
            this.pnlQuesContent.Click += new System.EventHandler(this.pnlQuesContent_Click);
            // 
            // btnpn
            // 
            this.btnpn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(239)))), ((int)(((byte)(122)))));
            this.btnpn.BackgroundImage = global::QuestionMain.Properties.Resources.lbconbg;
            this.btnpn.Controls.Add(this.lblNum);
            this.btnpn.Controls.Add(this.lblYes);
            this.btnpn.Controls.Add(this.lblNo);
            this.btnpn.Location = new System.Drawing.Point(210, 509);
            this.btnpn.Name = "btnpn";
            this.btnpn.Size = new System.Drawing.Size(357, 78);
            this.btnpn.TabIndex = 58;
            // 
            // lblNum
            // 
            this.lblNum.AutoSize = true;
            this.lblNum.BackColor = System.Drawing.Color.Transparent;
            this.lblNum.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblNum.ForeColor = System.Drawing.Color.Magenta;
            this.lblNum.Location = new System.Drawing.Point(167, 33);
            this.lblNum.Name = "lblNum";
            this.lblNum.Size = new System.Drawing.Size(23, 24);
            this.lblNum.TabIndex = 48;
            this.lblNum.Text = "9";
            // 
            // lblYes
            // 
            this.lblYes.BackColor = System.Drawing.Color.Transparent;
            this.lblYes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblYes.Image = global::QuestionMain.Properties.Resources.会做灰度;
            this.lblYes.Location = new System.Drawing.Point(212, 22);
            this.lblYes.Name = "lblYes";
            this.lblYes.Size = new System.Drawing.Size(123, 39);
            this.lblYes.TabIndex = 46;
            this.lblYes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblYes.Click += new System.EventHandler(this.lblYes_Click);
            // 
            // lblNo
            // 
            this.lblNo.BackColor = System.Drawing.Color.Transparent;
            this.lblNo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNo.Image = global::QuestionMain.Properties.Resources.不会做灰度;
            this.lblNo.Location = new System.Drawing.Point(18, 22);
            this.lblNo.Name = "lblNo";
            this.lblNo.Size = new System.Drawing.Size(123, 39);
            this.lblNo.TabIndex = 45;
            this.lblNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNo.Click += new System.EventHandler(this.lblNo_Click);
            // 
            // lblTS
            // 
            this.lblTS.AutoSize = true;
            this.lblTS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(239)))), ((int)(((byte)(122)))));
            this.lblTS.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTS.ForeColor = System.Drawing.Color.Red;
            this.lblTS.Location = new System.Drawing.Point(220, 465);
            this.lblTS.Name = "lblTS";
            this.lblTS.Size = new System.Drawing.Size(52, 27);
            this.lblTS.TabIndex = 57;
            this.lblTS.Text = "提示";
            // 
            // lblJTJQ
            // 
            this.lblJTJQ.BackColor = System.Drawing.Color.Transparent;
            this.lblJTJQ.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblJTJQ.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblJTJQ.Image = global::QuestionMain.Properties.Resources.技巧正常last;
            this.lblJTJQ.Location = new System.Drawing.Point(60, 542);
            this.lblJTJQ.Name = "lblJTJQ";
            this.lblJTJQ.Size = new System.Drawing.Size(76, 55);
            this.lblJTJQ.TabIndex = 56;
            this.lblJTJQ.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblJTJQ.Click += new System.EventHandler(this.lblJTJQ_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(31)))), ((int)(((byte)(5)))));
            this.panel1.Controls.Add(this.hScrollUC1);
            this.panel1.Location = new System.Drawing.Point(39, 58);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(732, 24);
            this.panel1.TabIndex = 0;
            // 
            // hScrollUC1
            // 
            this.hScrollUC1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(31)))), ((int)(((byte)(5)))));
            this.hScrollUC1.Location = new System.Drawing.Point(5, -4);
            this.hScrollUC1.Name = "hScrollUC1";
            this.hScrollUC1.Size = new System.Drawing.Size(723, 33);
            this.hScrollUC1.TabIndex = 1;
            this.hScrollUC1.OnClick += new HScrollUC.click(this.hScrollUC1_OnClick);
            // 
            // pnlQuesRes
            // 
            this.pnlQuesRes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(36)))), ((int)(((byte)(48)))));
            this.pnlQuesRes.BackgroundImage = global::QuestionMain.Properties.Resources.DTotherBg;
            this.pnlQuesRes.Controls.Add(this.label2);
            this.pnlQuesRes.Controls.Add(this.pictureBox2);
            this.pnlQuesRes.Location = new System.Drawing.Point(50, 18);
            this.pnlQuesRes.Name = "pnlQuesRes";
            this.pnlQuesRes.Size = new System.Drawing.Size(811, 604);
            this.pnlQuesRes.TabIndex = 1;
            this.pnlQuesRes.Click += new System.EventHandler(this.pnlQuesRes_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(169)))), ((int)(((byte)(208)))));
            this.label2.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(40, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(107, 25);
            this.label2.TabIndex = 51;
            this.label2.Text = "查看解析：";
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.BackgroundImage = global::QuestionMain.Properties.Resources.下一题正常last;
            this.pictureBox2.Location = new System.Drawing.Point(320, 444);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(129, 87);
            this.pictureBox2.TabIndex = 59;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::QuestionMain.Properties.Resources.DTbg;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(970, 640);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // UCQuestShowRTF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlQuesContent);
            this.Controls.Add(this.pnlQuesRes);
            this.Controls.Add(this.pictureBox1);
            this.Name = "UCQuestShowRTF";
            this.Size = new System.Drawing.Size(970, 640);
            this.Load += new System.EventHandler(this.UCQuestShowRTF_Load);
            this.pnlQuesContent.ResumeLayout(false);
            this.pnlQuesContent.PerformLayout();
            this.btnpn.ResumeLayout(false);
            this.btnpn.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.pnlQuesRes.ResumeLayout(false);
            this.pnlQuesRes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel pnlQuesRes;
        private System.Windows.Forms.Timer timerShow;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Panel pnlQuesContent;
        private System.Windows.Forms.Panel panel1;
        private HScrollUC hScrollUC1;
        private System.Windows.Forms.Label lblJTJQ;
        private System.Windows.Forms.Panel btnpn;
        private System.Windows.Forms.Label lblNum;
        private System.Windows.Forms.Label lblYes;
        private System.Windows.Forms.Label lblNo;
        private System.Windows.Forms.Label lblTS;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label2;
    }
}
