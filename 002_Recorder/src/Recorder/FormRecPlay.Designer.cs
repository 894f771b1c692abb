namespace Recorder
{
    partial class FormRecPlay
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRecPlay));
            this.lblTitle = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.vScrollBar2 = new VScrollBar();
            this.mShowRich = new ShowRichText();
            this.mShowMark = new ShowMarkText();
            this.lblTimes = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.mTimer = new System.Windows.Forms.Timer(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.stop1 = new Sounds.Stop();
            this.media1 = new Sounds.Media();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lbtnClose = new UtilControl.Other.ImageButton();
            this.pbProcess = new ProgressBar(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(77, 175, 123);
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(292, 5);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(449, 39);
            this.lblTitle.TabIndex = 29;
            this.lblTitle.Text = "我的录音";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.vScrollBar2);
            this.panel1.Controls.Add(this.mShowRich);
            this.panel1.Controls.Add(this.mShowMark);
            this.panel1.Location = new System.Drawing.Point(17, 60);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(950, 458);
            this.panel1.TabIndex = 30;
            // 
            // vScrollBar2
            // 
            this.vScrollBar2.Location = new System.Drawing.Point(789, 201);
            this.vScrollBar2.MaxValue = 0;
            this.vScrollBar2.MinValue = -3000;
            this.vScrollBar2.Name = "vScrollBar2";
            this.vScrollBar2.Size = new System.Drawing.Size(30, 252);
            this.vScrollBar2.TabIndex = 91;
            this.vScrollBar2.Value = -3000;
            this.vScrollBar2.Visible = false;
            // 
            // mShowRich
            // 
            this.mShowRich.BackColor = System.Drawing.Color.White;
            this.mShowRich.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mShowRich.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.mShowRich.Location = new System.Drawing.Point(0, 1);
            this.mShowRich.Name = "mShowRich";
            this.mShowRich.ReadOnly = true;
            this.mShowRich.Size = new System.Drawing.Size(948, 456);
            this.mShowRich.TabIndex = 2;
            this.mShowRich.TabStop = false;
            this.mShowRich.Text = "";
            // 
            // mShowMark
            // 
            this.mShowMark.Location = new System.Drawing.Point(0, 0);
            this.mShowMark.Name = "mShowMark";
            this.mShowMark.Size = new System.Drawing.Size(948, 456);
            this.mShowMark.TabIndex = 0;
            // 
            // lblTimes
            // 
            this.lblTimes.BackColor = System.Drawing.Color.FromArgb(242, 240, 241);
            this.lblTimes.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTimes.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.lblTimes.Location = new System.Drawing.Point(842, 558);
            this.lblTimes.Name = "lblTimes";
            this.lblTimes.Size = new System.Drawing.Size(120, 25);
            this.lblTimes.TabIndex = 31;
            this.lblTimes.Text = "00:00/00:00";
            this.lblTimes.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // mTimer
            // 
            this.mTimer.Tick += new System.EventHandler(this.mTimer_Tick);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            this.label1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label1.Image = Recorder.Properties.Resources.Bigyin;
            this.label1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Location = new System.Drawing.Point(804, 559);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 26);
            this.label1.TabIndex = 104;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label1_MouseDown);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            this.label5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label5.Image = Recorder.Properties.Resources.Bigjiedu;
            this.label5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label5.Location = new System.Drawing.Point(212, 552);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(43, 43);
            this.label5.TabIndex = 103;
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stop1
            // 
            this.stop1.BackColor = System.Drawing.Color.Transparent;
            this.stop1.ImgStartOver = Recorder.Properties.Resources.R_StopOver;
            this.stop1.ImgStop = Recorder.Properties.Resources.R_Stop;
            this.stop1.Location = new System.Drawing.Point(123, 543);
            this.stop1.Name = "stop1";
            this.stop1.Size = new System.Drawing.Size(69, 69);
            this.stop1.TabIndex = 34;
            this.stop1.Stop_Click += new System.EventHandler(this.stop1_Stop_Click);
            // 
            // media1
            // 
            this.media1.BackColor = System.Drawing.Color.Transparent;
            this.media1.CurrentPosition = 0D;
            this.media1.FileName = null;
            this.media1.ImgPause = Recorder.Properties.Resources.R_Pause;
            this.media1.ImgPauseOver = Recorder.Properties.Resources.R_PauseOver;
            this.media1.ImgPlay = Recorder.Properties.Resources.R_Play;
            this.media1.ImgPlayOver = Recorder.Properties.Resources.R_PlayOver;
            this.media1.Location = new System.Drawing.Point(34, 542);
            this.media1.Name = "media1";
            this.media1.Size = new System.Drawing.Size(70, 69);
            this.media1.Statu = "waiting";
            this.media1.TabIndex = 33;
            this.media1.Volume = 0;
            this.media1.Stopping += new System.EventHandler(this.media1_Stopping);
            this.media1.Play_Click += new System.EventHandler(this.media1_Play_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.BackgroundImage = Recorder.Properties.Resources.SoundBG;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(980, 620);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
            // 
            // lbtnClose
            // 
            this.lbtnClose.BackColor = System.Drawing.Color.FromArgb(77, 175, 123);
            this.lbtnClose.Btn_Text = "";
            this.lbtnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbtnClose.DisableImage = null;
            this.lbtnClose.DownImage = null;
            this.lbtnClose.ImageEnter = ((System.Drawing.Image)(resources.GetObject("lbtnClose.ImageEnter")));
            this.lbtnClose.ImageLeave = ((System.Drawing.Image)(resources.GetObject("lbtnClose.ImageLeave")));
            this.lbtnClose.Location = new System.Drawing.Point(933, 5);
            this.lbtnClose.Name = "lbtnClose";
            this.lbtnClose.Size = new System.Drawing.Size(39, 39);
            this.lbtnClose.TabIndex = 89;
            this.lbtnClose.ToopTip_Text = null;
            this.lbtnClose.Click += new System.EventHandler(this.lbtnClose_Click);
            // 
            // pbProcess
            // 
            this.pbProcess.BgColor1 = System.Drawing.Color.FromArgb(223, 239, 247);
            this.pbProcess.BgColor2 = System.Drawing.Color.White;
            this.pbProcess.Enabled = false;
            this.pbProcess.IsSound = false;
            this.pbProcess.Location = new System.Drawing.Point(256, 569);
            this.pbProcess.MaxValue = 1;
            this.pbProcess.MinValue = 0;
            this.pbProcess.Name = "pbProcess";
            this.pbProcess.Size = new System.Drawing.Size(534, 8);
            this.pbProcess.TabIndex = 32;
            this.pbProcess.Text = "progressBar1";
            this.pbProcess.Value = 0;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(77, 175, 123);
            this.panel2.Controls.Add(this.lblTitle);
            this.panel2.Controls.Add(this.lbtnClose);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(980, 48);
            this.panel2.TabIndex = 105;
            // 
            // FormRecPlay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(980, 620);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.stop1);
            this.Controls.Add(this.media1);
            this.Controls.Add(this.pbProcess);
            this.Controls.Add(this.lblTimes);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormRecPlay";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.FormRecPlay_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel panel1;
        private ShowRichText mShowRich;
        private ShowMarkText mShowMark;
        private System.Windows.Forms.Label lblTimes;
        private ProgressBar pbProcess;
        private Sounds.Media media1;
        private Sounds.Stop stop1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Timer mTimer;
        private UtilControl.Other.ImageButton lbtnClose;
        private System.Windows.Forms.Label label5;
        private VScrollBar vScrollBar2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
    }
}
