namespace QuestionMain.QuesGZ
{
    partial class FormBOKTest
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
            this.lblAll = new System.Windows.Forms.Label();
            this.panelContent = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbdown = new System.Windows.Forms.Label();
            this.lbup = new System.Windows.Forms.Label();
            this.flpitems = new System.Windows.Forms.FlowLayoutPanel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lblResult = new System.Windows.Forms.Label();
            this.lblJie = new System.Windows.Forms.Label();
            this.SoundCtrl = new Recorder.ProgressBar(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblAll
            // 
            this.lblAll.BackColor = System.Drawing.Color.FromArgb(244, 245, 245);
            this.lblAll.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAll.ForeColor = System.Drawing.Color.Black;
            this.lblAll.Location = new System.Drawing.Point(69, 67);
            this.lblAll.Name = "lblAll";
            this.lblAll.Size = new System.Drawing.Size(845, 41);
            this.lblAll.TabIndex = 45;
            this.lblAll.Text = "认真思考";
            this.lblAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelContent
            // 
            this.panelContent.AutoScroll = true;
            this.panelContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelContent.Location = new System.Drawing.Point(256, 127);
            this.panelContent.Name = "panelContent";
            this.panelContent.Padding = new System.Windows.Forms.Padding(2);
            this.panelContent.Size = new System.Drawing.Size(701, 438);
            this.panelContent.TabIndex = 47;
            this.panelContent.Paint += new System.Windows.Forms.PaintEventHandler(this.panelContent_Paint);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lbdown);
            this.panel1.Controls.Add(this.lbup);
            this.panel1.Controls.Add(this.flpitems);
            this.panel1.Location = new System.Drawing.Point(12, 124);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(227, 502);
            this.panel1.TabIndex = 48;
            // 
            // lbdown
            // 
            this.lbdown.BackColor = System.Drawing.Color.FromArgb(82, 184, 119);
            this.lbdown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbdown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbdown.ForeColor = System.Drawing.Color.White;
            this.lbdown.Location = new System.Drawing.Point(0, 479);
            this.lbdown.Name = "lbdown";
            this.lbdown.Size = new System.Drawing.Size(227, 23);
            this.lbdown.TabIndex = 1;
            this.lbdown.Text = "︾";
            this.lbdown.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbdown.Click += new System.EventHandler(this.lbdown_Click);
            // 
            // lbup
            // 
            this.lbup.BackColor = System.Drawing.Color.FromArgb(82, 184, 119);
            this.lbup.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbup.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbup.ForeColor = System.Drawing.Color.White;
            this.lbup.Location = new System.Drawing.Point(0, 0);
            this.lbup.Name = "lbup";
            this.lbup.Size = new System.Drawing.Size(227, 23);
            this.lbup.TabIndex = 0;
            this.lbup.Text = "︽";
            this.lbup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbup.Click += new System.EventHandler(this.lbup_Click);
            // 
            // flpitems
            // 
            this.flpitems.AutoSize = true;
            this.flpitems.BackColor = System.Drawing.SystemColors.Control;
            this.flpitems.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpitems.ForeColor = System.Drawing.Color.Bisque;
            this.flpitems.Location = new System.Drawing.Point(0, 26);
            this.flpitems.Margin = new System.Windows.Forms.Padding(0);
            this.flpitems.Name = "flpitems";
            this.flpitems.Size = new System.Drawing.Size(227, 453);
            this.flpitems.TabIndex = 2;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lblResult
            // 
            this.lblResult.BackColor = System.Drawing.Color.White;
            this.lblResult.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblResult.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblResult.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblResult.Image = QuestionMain.Properties.Resources.按钮正常;
            this.lblResult.Location = new System.Drawing.Point(665, 588);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(96, 29);
            this.lblResult.TabIndex = 45;
            this.lblResult.Text = "查看结果";
            this.lblResult.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblResult.Click += new System.EventHandler(this.label3_Click);
            // 
            // lblJie
            // 
            this.lblJie.BackColor = System.Drawing.Color.White;
            this.lblJie.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblJie.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblJie.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblJie.Image = QuestionMain.Properties.Resources.按钮正常;
            this.lblJie.Location = new System.Drawing.Point(532, 588);
            this.lblJie.Name = "lblJie";
            this.lblJie.Size = new System.Drawing.Size(96, 29);
            this.lblJie.TabIndex = 45;
            this.lblJie.Text = "查看讲解";
            this.lblJie.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblJie.Click += new System.EventHandler(this.label2_Click);
            // 
            // SoundCtrl
            // 
            this.SoundCtrl.BackgroundImage = QuestionMain.Properties.Resources.soundbg;
            this.SoundCtrl.BgColor1 = System.Drawing.Color.Aqua;
            this.SoundCtrl.BgColor2 = System.Drawing.Color.White;
            this.SoundCtrl.IsSound = true;
            this.SoundCtrl.Location = new System.Drawing.Point(846, 13);
            this.SoundCtrl.MaxValue = 10;
            this.SoundCtrl.MinValue = 0;
            this.SoundCtrl.Name = "SoundCtrl";
            this.SoundCtrl.Size = new System.Drawing.Size(77, 16);
            this.SoundCtrl.TabIndex = 43;
            this.SoundCtrl.Value = 0;
            this.SoundCtrl.Visible = false;
            this.SoundCtrl.Scroll += new System.EventHandler(this.SoundCtrl_Scroll);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.Image = QuestionMain.Properties.Resources.KDJJbg;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(970, 640);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // FormBOKTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelContent);
            this.Controls.Add(this.lblResult);
            this.Controls.Add(this.lblJie);
            this.Controls.Add(this.lblAll);
            this.Controls.Add(this.SoundCtrl);
            this.Controls.Add(this.pictureBox1);
            this.Name = "FormBOKTest";
            this.Load += new System.EventHandler(this.FormBOKTest_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        private Recorder.ProgressBar SoundCtrl;
        private System.Windows.Forms.Label lblJie;
        private System.Windows.Forms.Label lblResult;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblAll;
        private System.Windows.Forms.Panel panelContent;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbdown;
        private System.Windows.Forms.Label lbup;
        private System.Windows.Forms.FlowLayoutPanel flpitems;
        private System.Windows.Forms.Timer timer1;
    }
}
