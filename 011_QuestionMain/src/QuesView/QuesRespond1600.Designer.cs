namespace QuestionMain.QuesView
{
    partial class QuesRespond1600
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
            this.components = new System.ComponentModel.Container();
            this.TimerDoing = new System.Windows.Forms.Timer(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblTotalPoint = new System.Windows.Forms.Label();
            this.btnClose = new UtilControl.Other.ImageButton();
            this.btnBef = new UtilControl.Other.ImageButton();
            this.btnNext = new UtilControl.Other.ImageButton();
            this.lblHelp = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.quesInfoShow1 = new QuesInfoShow();
            this.lbltimer2 = new System.Windows.Forms.Label();
            this.lblTime = new System.Windows.Forms.Label();
            this.lalfen = new System.Windows.Forms.Label();
            this.lblContent = new System.Windows.Forms.Label();
            this.lblParser = new System.Windows.Forms.Label();
            this.lblPoint = new System.Windows.Forms.Label();
            this.lblQueType = new System.Windows.Forms.Label();
            this.lblSubmit = new System.Windows.Forms.Label();
            this.lblResult = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // TimerDoing
            // 
            this.TimerDoing.Interval = 1000;
            this.TimerDoing.Tick += new System.EventHandler(this.TimerDoing_Tick);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImage = global::QuestionMain.Properties.Resources.BPbg1600_2;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel1.Controls.Add(this.lblTotalPoint);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.btnBef);
            this.panel1.Controls.Add(this.btnNext);
            this.panel1.Controls.Add(this.lblHelp);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.quesInfoShow1);
            this.panel1.Controls.Add(this.lbltimer2);
            this.panel1.Controls.Add(this.lblTime);
            this.panel1.Controls.Add(this.lalfen);
            this.panel1.Controls.Add(this.lblContent);
            this.panel1.Controls.Add(this.lblParser);
            this.panel1.Controls.Add(this.lblPoint);
            this.panel1.Controls.Add(this.lblQueType);
            this.panel1.Controls.Add(this.lblSubmit);
            this.panel1.Controls.Add(this.lblResult);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1600, 900);
            this.panel1.TabIndex = 27;
            // 
            // lblTotalPoint
            // 
            this.lblTotalPoint.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalPoint.Font = new System.Drawing.Font("幼圆", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTotalPoint.ForeColor = System.Drawing.Color.Firebrick;
            this.lblTotalPoint.Location = new System.Drawing.Point(271, 154);
            this.lblTotalPoint.Name = "lblTotalPoint";
            this.lblTotalPoint.Size = new System.Drawing.Size(138, 107);
            this.lblTotalPoint.TabIndex = 14;
            this.lblTotalPoint.Text = "0";
            this.lblTotalPoint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Btn_Text = "";
            this.btnClose.DisableImage = null;
            this.btnClose.DownImage = null;
            this.btnClose.ImageEnter = global::QuestionMain.Properties.Resources.BPcloseOn;
            this.btnClose.ImageLeave = global::QuestionMain.Properties.Resources.BPclose0;
            this.btnClose.Location = new System.Drawing.Point(1353, 58);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(39, 39);
            this.btnClose.TabIndex = 26;
            this.btnClose.ToopTip_Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.lblClose_Click);
            // 
            // btnBef
            // 
            this.btnBef.BackColor = System.Drawing.Color.Transparent;
            this.btnBef.Btn_Text = "";
            this.btnBef.DisableImage = global::QuestionMain.Properties.Resources.BPbef0;
            this.btnBef.DownImage = global::QuestionMain.Properties.Resources.BPbef1;
            this.btnBef.ImageEnter = global::QuestionMain.Properties.Resources.BPbef2;
            this.btnBef.ImageLeave = global::QuestionMain.Properties.Resources.BPbef0;
            this.btnBef.Location = new System.Drawing.Point(1077, 796);
            this.btnBef.Name = "btnBef";
            this.btnBef.Size = new System.Drawing.Size(63, 38);
            this.btnBef.TabIndex = 25;
            this.btnBef.ToopTip_Text = "上一题";
            this.btnBef.Click += new System.EventHandler(this.lblBef_Click);
            // 
            // btnNext
            // 
            this.btnNext.BackColor = System.Drawing.Color.Transparent;
            this.btnNext.Btn_Text = "";
            this.btnNext.DisableImage = global::QuestionMain.Properties.Resources.BPnext0;
            this.btnNext.DownImage = global::QuestionMain.Properties.Resources.BPnext1;
            this.btnNext.ImageEnter = global::QuestionMain.Properties.Resources.BPnext2;
            this.btnNext.ImageLeave = global::QuestionMain.Properties.Resources.BPnext0;
            this.btnNext.Location = new System.Drawing.Point(1292, 796);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(61, 38);
            this.btnNext.TabIndex = 24;
            this.btnNext.ToopTip_Text = "下一题";
            this.btnNext.Click += new System.EventHandler(this.lblNext_Click);
            // 
            // lblHelp
            // 
            this.lblHelp.BackColor = System.Drawing.Color.Transparent;
            this.lblHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblHelp.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblHelp.Image = global::QuestionMain.Properties.Resources.Btnhelp1;
            this.lblHelp.Location = new System.Drawing.Point(1298, 58);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new System.Drawing.Size(39, 39);
            this.lblHelp.TabIndex = 21;
            this.lblHelp.Click += new System.EventHandler(this.lblHelp_Click);
            this.lblHelp.MouseEnter += new System.EventHandler(this.lblHelp_MouseEnter);
            this.lblHelp.MouseLeave += new System.EventHandler(this.lblHelp_MouseLeave);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(1187, 146);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(19, 41);
            this.label1.TabIndex = 20;
            this.label1.Text = "：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // quesInfoShow1
            // 
            this.quesInfoShow1.Exam = null;
            this.quesInfoShow1.IsDo = false;
            this.quesInfoShow1.Location = new System.Drawing.Point(464, 214);
            this.quesInfoShow1.Name = "quesInfoShow1";
            this.quesInfoShow1.ShowType = null;
            this.quesInfoShow1.Size = new System.Drawing.Size(887, 559);
            this.quesInfoShow1.TabIndex = 19;
            // 
            // lbltimer2
            // 
            this.lbltimer2.BackColor = System.Drawing.Color.Transparent;
            this.lbltimer2.Font = new System.Drawing.Font("微软雅黑", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbltimer2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lbltimer2.Image = global::QuestionMain.Properties.Resources.BPtimerBg;
            this.lbltimer2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbltimer2.Location = new System.Drawing.Point(1207, 146);
            this.lbltimer2.Name = "lbltimer2";
            this.lbltimer2.Size = new System.Drawing.Size(82, 44);
            this.lbltimer2.TabIndex = 18;
            this.lbltimer2.Text = "0  0";
            this.lbltimer2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTime
            // 
            this.lblTime.BackColor = System.Drawing.Color.Transparent;
            this.lblTime.Font = new System.Drawing.Font("微软雅黑", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblTime.Image = global::QuestionMain.Properties.Resources.BPtimerBg;
            this.lblTime.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTime.Location = new System.Drawing.Point(1115, 146);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(72, 44);
            this.lblTime.TabIndex = 11;
            this.lblTime.Text = "0  0";
            this.lblTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lalfen
            // 
            this.lalfen.Font = new System.Drawing.Font("微软雅黑", 13F);
            this.lalfen.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lalfen.Location = new System.Drawing.Point(268, 351);
            this.lalfen.Name = "lalfen";
            this.lalfen.Size = new System.Drawing.Size(40, 112);
            this.lalfen.TabIndex = 16;
            this.lalfen.Text = "本题分数";
            this.lalfen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblContent
            // 
            this.lblContent.BackColor = System.Drawing.Color.Transparent;
            this.lblContent.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblContent.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblContent.ForeColor = System.Drawing.Color.White;
            this.lblContent.Image = global::QuestionMain.Properties.Resources.BPtab1;
            this.lblContent.Location = new System.Drawing.Point(602, 155);
            this.lblContent.Name = "lblContent";
            this.lblContent.Size = new System.Drawing.Size(91, 35);
            this.lblContent.TabIndex = 5;
            this.lblContent.Text = "题文";
            this.lblContent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblContent.Click += new System.EventHandler(this.lblContent_Click);
            // 
            // lblParser
            // 
            this.lblParser.BackColor = System.Drawing.Color.Transparent;
            this.lblParser.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblParser.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblParser.ForeColor = System.Drawing.Color.White;
            this.lblParser.Image = global::QuestionMain.Properties.Resources.BPTab0;
            this.lblParser.Location = new System.Drawing.Point(812, 154);
            this.lblParser.Name = "lblParser";
            this.lblParser.Size = new System.Drawing.Size(91, 35);
            this.lblParser.TabIndex = 7;
            this.lblParser.Text = "解析";
            this.lblParser.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblParser.Click += new System.EventHandler(this.lblParser_Click);
            // 
            // lblPoint
            // 
            this.lblPoint.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPoint.ForeColor = System.Drawing.Color.IndianRed;
            this.lblPoint.Location = new System.Drawing.Point(261, 464);
            this.lblPoint.Name = "lblPoint";
            this.lblPoint.Size = new System.Drawing.Size(56, 48);
            this.lblPoint.TabIndex = 13;
            this.lblPoint.Text = "0";
            this.lblPoint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblQueType
            // 
            this.lblQueType.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblQueType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblQueType.Location = new System.Drawing.Point(462, 160);
            this.lblQueType.Name = "lblQueType";
            this.lblQueType.Size = new System.Drawing.Size(109, 33);
            this.lblQueType.TabIndex = 12;
            this.lblQueType.Text = "题型";
            this.lblQueType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSubmit
            // 
            this.lblSubmit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSubmit.Image = global::QuestionMain.Properties.Resources.BPsubmit0;
            this.lblSubmit.Location = new System.Drawing.Point(1156, 796);
            this.lblSubmit.Name = "lblSubmit";
            this.lblSubmit.Size = new System.Drawing.Size(120, 38);
            this.lblSubmit.TabIndex = 10;
            this.lblSubmit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSubmit.Click += new System.EventHandler(this.lblSubmit_Click);
            this.lblSubmit.MouseEnter += new System.EventHandler(this.lblSubmit_MouseEnter);
            // 
            // lblResult
            // 
            this.lblResult.BackColor = System.Drawing.Color.Transparent;
            this.lblResult.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblResult.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblResult.ForeColor = System.Drawing.Color.White;
            this.lblResult.Image = global::QuestionMain.Properties.Resources.BPTab0;
            this.lblResult.Location = new System.Drawing.Point(707, 155);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(91, 35);
            this.lblResult.TabIndex = 6;
            this.lblResult.Text = "答案";
            this.lblResult.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblResult.Click += new System.EventHandler(this.lblResult_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImage = global::QuestionMain.Properties.Resources.pubBG1600;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(1600, 900);
            this.pictureBox1.TabIndex = 16;
            this.pictureBox1.TabStop = false;
            // 
            // QuesRespond1600
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pictureBox1);
            this.Name = "QuesRespond1600";
            this.Size = new System.Drawing.Size(1600, 900);
            this.Load += new System.EventHandler(this.QuesRespond_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblContent;
        private System.Windows.Forms.Label lblResult;
        private System.Windows.Forms.Label lblParser;
        private System.Windows.Forms.Label lblSubmit;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.Label lblQueType;
        private System.Windows.Forms.Label lblPoint;
        private System.Windows.Forms.Label lblTotalPoint;
        private System.Windows.Forms.Timer TimerDoing;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lalfen;
        private System.Windows.Forms.Label lbltimer2;
        private QuesInfoShow quesInfoShow1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblHelp;
        private UtilControl.Other.ImageButton btnNext;
        private UtilControl.Other.ImageButton btnBef;
        private UtilControl.Other.ImageButton btnClose;
        private System.Windows.Forms.Panel panel1;
    }
}
