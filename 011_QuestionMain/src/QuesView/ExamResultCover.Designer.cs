namespace QuestionMain.QuesView
{
    partial class ExamResultCover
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

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblPoint = new System.Windows.Forms.Label();
            this.lblStartTime = new System.Windows.Forms.Label();
            this.lblTotalTime = new System.Windows.Forms.Label();
            this.lblDoTimes = new System.Windows.Forms.Label();
            this.lblTotalPoint = new System.Windows.Forms.Label();
            this.SeeResuBtn = new UtilControl.Other.ImageButton();
            this.BeginBtn = new UtilControl.Other.ImageButton();
            this.btnReBeginBtn = new UtilControl.Other.ImageButton();
            this.pictureBoxBg = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBg)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(237, 253, 243);
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(70, 149);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 21);
            this.label1.TabIndex = 1;
            this.label1.Text = "开始时间：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.FromArgb(237, 253, 243);
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(69, 178);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(94, 21);
            this.label2.TabIndex = 2;
            this.label2.Text = "总  用  时：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.FromArgb(237, 253, 243);
            this.label3.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(70, 209);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 21);
            this.label3.TabIndex = 3;
            this.label3.Text = "做题次数：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.FromArgb(237, 253, 243);
            this.label4.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(71, 242);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(84, 21);
            this.label4.TabIndex = 4;
            this.label4.Text = "总 分 数：";
            // 
            // lblPoint
            // 
            this.lblPoint.BackColor = System.Drawing.Color.FromArgb(237, 253, 243);
            this.lblPoint.Font = new System.Drawing.Font("华文行楷", 60F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPoint.ForeColor = System.Drawing.Color.FromArgb(244, 74, 70);
            this.lblPoint.Location = new System.Drawing.Point(54, 51);
            this.lblPoint.Name = "lblPoint";
            this.lblPoint.Size = new System.Drawing.Size(269, 77);
            this.lblPoint.TabIndex = 5;
            this.lblPoint.Text = "100";
            this.lblPoint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStartTime
            // 
            this.lblStartTime.AutoSize = true;
            this.lblStartTime.BackColor = System.Drawing.Color.FromArgb(237, 253, 243);
            this.lblStartTime.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblStartTime.ForeColor = System.Drawing.Color.Black;
            this.lblStartTime.Location = new System.Drawing.Point(151, 149);
            this.lblStartTime.Name = "lblStartTime";
            this.lblStartTime.Size = new System.Drawing.Size(55, 21);
            this.lblStartTime.TabIndex = 10;
            this.lblStartTime.Text = "label7";
            // 
            // lblTotalTime
            // 
            this.lblTotalTime.AutoSize = true;
            this.lblTotalTime.BackColor = System.Drawing.Color.FromArgb(237, 253, 243);
            this.lblTotalTime.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblTotalTime.ForeColor = System.Drawing.Color.Black;
            this.lblTotalTime.Location = new System.Drawing.Point(151, 178);
            this.lblTotalTime.Name = "lblTotalTime";
            this.lblTotalTime.Size = new System.Drawing.Size(55, 21);
            this.lblTotalTime.TabIndex = 11;
            this.lblTotalTime.Text = "label7";
            // 
            // lblDoTimes
            // 
            this.lblDoTimes.AutoSize = true;
            this.lblDoTimes.BackColor = System.Drawing.Color.FromArgb(237, 253, 243);
            this.lblDoTimes.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblDoTimes.ForeColor = System.Drawing.Color.Black;
            this.lblDoTimes.Location = new System.Drawing.Point(151, 210);
            this.lblDoTimes.Name = "lblDoTimes";
            this.lblDoTimes.Size = new System.Drawing.Size(55, 21);
            this.lblDoTimes.TabIndex = 12;
            this.lblDoTimes.Text = "label7";
            // 
            // lblTotalPoint
            // 
            this.lblTotalPoint.AutoSize = true;
            this.lblTotalPoint.BackColor = System.Drawing.Color.FromArgb(237, 253, 243);
            this.lblTotalPoint.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblTotalPoint.ForeColor = System.Drawing.Color.FromArgb(244, 74, 70);
            this.lblTotalPoint.Location = new System.Drawing.Point(151, 244);
            this.lblTotalPoint.Name = "lblTotalPoint";
            this.lblTotalPoint.Size = new System.Drawing.Size(55, 21);
            this.lblTotalPoint.TabIndex = 13;
            this.lblTotalPoint.Text = "label7";
            // 
            // SeeResuBtn
            // 
            this.SeeResuBtn.BackColor = System.Drawing.Color.Transparent;
            this.SeeResuBtn.Btn_Text = "查看结果";
            this.SeeResuBtn.DisableImage = null;
            this.SeeResuBtn.DownImage = global::QuestionMain.Properties.Resources.BPtab2;
            this.SeeResuBtn.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.SeeResuBtn.ForeColor = System.Drawing.Color.Black;
            this.SeeResuBtn.ImageEnter = global::QuestionMain.Properties.Resources.BPtab1;
            this.SeeResuBtn.ImageLeave = global::QuestionMain.Properties.Resources.BPTab0;
            this.SeeResuBtn.Location = new System.Drawing.Point(224, 282);
            this.SeeResuBtn.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.SeeResuBtn.Name = "SeeResuBtn";
            this.SeeResuBtn.Size = new System.Drawing.Size(91, 35);
            this.SeeResuBtn.TabIndex = 29;
            this.SeeResuBtn.ToopTip_Text = "";
            this.SeeResuBtn.Click += new System.EventHandler(this.lblSeeResuBtn_Click);
            // 
            // BeginBtn
            // 
            this.BeginBtn.BackColor = System.Drawing.Color.FromArgb(77, 176, 122);
            this.BeginBtn.Btn_Text = "";
            this.BeginBtn.DisableImage = null;
            this.BeginBtn.DownImage = global::QuestionMain.Properties.Resources.BeginTest1;
            this.BeginBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BeginBtn.ForeColor = System.Drawing.Color.White;
            this.BeginBtn.ImageEnter = global::QuestionMain.Properties.Resources.BeginTest1;
            this.BeginBtn.ImageLeave = global::QuestionMain.Properties.Resources.BeginTest0;
            this.BeginBtn.Location = new System.Drawing.Point(115, 269);
            this.BeginBtn.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.BeginBtn.Name = "BeginBtn";
            this.BeginBtn.Size = new System.Drawing.Size(147, 44);
            this.BeginBtn.TabIndex = 28;
            this.BeginBtn.ToopTip_Text = "";
            this.BeginBtn.Click += new System.EventHandler(this.lblBeginBtn_Click);
            // 
            // btnReBeginBtn
            // 
            this.btnReBeginBtn.BackColor = System.Drawing.Color.Transparent;
            this.btnReBeginBtn.Btn_Text = "重新做题";
            this.btnReBeginBtn.DisableImage = null;
            this.btnReBeginBtn.DownImage = global::QuestionMain.Properties.Resources.BPtab2;
            this.btnReBeginBtn.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnReBeginBtn.ForeColor = System.Drawing.Color.Black;
            this.btnReBeginBtn.ImageEnter = global::QuestionMain.Properties.Resources.BPtab1;
            this.btnReBeginBtn.ImageLeave = global::QuestionMain.Properties.Resources.BPTab0;
            this.btnReBeginBtn.Location = new System.Drawing.Point(65, 282);
            this.btnReBeginBtn.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnReBeginBtn.Name = "btnReBeginBtn";
            this.btnReBeginBtn.Size = new System.Drawing.Size(91, 35);
            this.btnReBeginBtn.TabIndex = 27;
            this.btnReBeginBtn.ToopTip_Text = "";
            this.btnReBeginBtn.Click += new System.EventHandler(this.lblReBeginBtn_Click);
            // 
            // pictureBoxBg
            // 
            this.pictureBoxBg.ErrorImage = null;
            this.pictureBoxBg.Image = global::QuestionMain.Properties.Resources.ExamStart1;
            this.pictureBoxBg.Location = new System.Drawing.Point(0, 3);
            this.pictureBoxBg.Name = "pictureBoxBg";
            this.pictureBoxBg.Size = new System.Drawing.Size(384, 405);
            this.pictureBoxBg.TabIndex = 0;
            this.pictureBoxBg.TabStop = false;
            // 
            // ExamResultCover
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.SeeResuBtn);
            this.Controls.Add(this.BeginBtn);
            this.Controls.Add(this.btnReBeginBtn);
            this.Controls.Add(this.lblPoint);
            this.Controls.Add(this.lblTotalPoint);
            this.Controls.Add(this.lblDoTimes);
            this.Controls.Add(this.lblTotalTime);
            this.Controls.Add(this.lblStartTime);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBoxBg);
            this.Name = "ExamResultCover";
            this.Size = new System.Drawing.Size(384, 405);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox pictureBoxBg;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblPoint;
        private System.Windows.Forms.Label lblStartTime;
        private System.Windows.Forms.Label lblTotalTime;
        private System.Windows.Forms.Label lblDoTimes;
        private System.Windows.Forms.Label lblTotalPoint;
        private UtilControl.Other.ImageButton btnReBeginBtn;
        private UtilControl.Other.ImageButton BeginBtn;
        private UtilControl.Other.ImageButton SeeResuBtn;
    }
}
