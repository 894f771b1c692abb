namespace InstallSubject
{
    partial class FormInstallSbj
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormInstallSbj));
            this.pntop = new System.Windows.Forms.Panel();
            this.lbltitle = new System.Windows.Forms.Label();
            this.lblfinish = new System.Windows.Forms.Label();
            this.lblessondata = new System.Windows.Forms.Label();
            this.lblcopystructure = new System.Windows.Forms.Label();
            this.lblsaveinstalled = new System.Windows.Forms.Label();
            this.lbprecheck = new System.Windows.Forms.Label();
            this.progressBar2 = new System.Windows.Forms.ProgressBar();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.pnbottom = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtSrcPath = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtDstPath = new System.Windows.Forms.TextBox();
            this.bgwmain = new System.ComponentModel.BackgroundWorker();
            this.btnClose = new System.Windows.Forms.Label();
            this.btnDstPath = new System.Windows.Forms.Label();
            this.btnSrcPath = new System.Windows.Forms.Label();
            this.lbsbjpic = new System.Windows.Forms.Label();
            this.lbstart = new System.Windows.Forms.Label();
            this.lbmain = new System.Windows.Forms.Label();
            this.pntop.SuspendLayout();
            this.pnbottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pntop
            // 
            this.pntop.BackColor = System.Drawing.Color.FromArgb(77, 175, 124);
            this.pntop.Controls.Add(this.lbltitle);
            this.pntop.Controls.Add(this.lblfinish);
            this.pntop.Controls.Add(this.lblessondata);
            this.pntop.Controls.Add(this.lblcopystructure);
            this.pntop.Controls.Add(this.lblsaveinstalled);
            this.pntop.Controls.Add(this.lbprecheck);
            this.pntop.Controls.Add(this.progressBar2);
            this.pntop.Controls.Add(this.progressBar1);
            this.pntop.Controls.Add(this.lbsbjpic);
            this.pntop.Controls.Add(this.lbstart);
            this.pntop.Controls.Add(this.lbmain);
            this.pntop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pntop.Location = new System.Drawing.Point(0, 0);
            this.pntop.Name = "pntop";
            this.pntop.Size = new System.Drawing.Size(640, 358);
            this.pntop.TabIndex = 0;
            // 
            // lbltitle
            // 
            this.lbltitle.AutoSize = true;
            this.lbltitle.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbltitle.ForeColor = System.Drawing.Color.White;
            this.lbltitle.Location = new System.Drawing.Point(12, 19);
            this.lbltitle.Name = "lbltitle";
            this.lbltitle.Size = new System.Drawing.Size(208, 24);
            this.lbltitle.TabIndex = 5;
            this.lbltitle.Text = "将要安装初中语文人教版";
            // 
            // lblfinish
            // 
            this.lblfinish.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblfinish.ForeColor = System.Drawing.Color.LightGray;
            this.lblfinish.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblfinish.Location = new System.Drawing.Point(243, 330);
            this.lblfinish.Name = "lblfinish";
            this.lblfinish.Size = new System.Drawing.Size(149, 23);
            this.lblfinish.TabIndex = 4;
            this.lblfinish.Text = "     5、安装完毕";
            // 
            // lblessondata
            // 
            this.lblessondata.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblessondata.ForeColor = System.Drawing.Color.LightGray;
            this.lblessondata.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblessondata.Location = new System.Drawing.Point(421, 291);
            this.lblessondata.Name = "lblessondata";
            this.lblessondata.Size = new System.Drawing.Size(161, 23);
            this.lblessondata.TabIndex = 4;
            this.lblessondata.Text = "     3、安装课程内容";
            // 
            // lblcopystructure
            // 
            this.lblcopystructure.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblcopystructure.ForeColor = System.Drawing.Color.LightGray;
            this.lblcopystructure.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblcopystructure.Location = new System.Drawing.Point(243, 291);
            this.lblcopystructure.Name = "lblcopystructure";
            this.lblcopystructure.Size = new System.Drawing.Size(172, 23);
            this.lblcopystructure.TabIndex = 4;
            this.lblcopystructure.Text = "     2、安装教材结构";
            // 
            // lblsaveinstalled
            // 
            this.lblsaveinstalled.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblsaveinstalled.ForeColor = System.Drawing.Color.LightGray;
            this.lblsaveinstalled.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblsaveinstalled.Location = new System.Drawing.Point(76, 330);
            this.lblsaveinstalled.Name = "lblsaveinstalled";
            this.lblsaveinstalled.Size = new System.Drawing.Size(161, 23);
            this.lblsaveinstalled.TabIndex = 4;
            this.lblsaveinstalled.Text = "     4、保存安装信息";
            // 
            // lbprecheck
            // 
            this.lbprecheck.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbprecheck.ForeColor = System.Drawing.Color.LightGray;
            this.lbprecheck.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbprecheck.Location = new System.Drawing.Point(76, 291);
            this.lbprecheck.Name = "lbprecheck";
            this.lbprecheck.Size = new System.Drawing.Size(161, 23);
            this.lbprecheck.TabIndex = 4;
            this.lbprecheck.Text = "     1、检查安装信息";
            // 
            // progressBar2
            // 
            this.progressBar2.Location = new System.Drawing.Point(80, 265);
            this.progressBar2.Name = "progressBar2";
            this.progressBar2.Size = new System.Drawing.Size(534, 23);
            this.progressBar2.TabIndex = 3;
            this.progressBar2.Visible = false;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(80, 239);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(534, 23);
            this.progressBar1.TabIndex = 3;
            this.progressBar1.Visible = false;
            // 
            // pnbottom
            // 
            this.pnbottom.BackColor = System.Drawing.Color.FromArgb(223, 245, 232);
            this.pnbottom.Controls.Add(this.btnClose);
            this.pnbottom.Controls.Add(this.btnDstPath);
            this.pnbottom.Controls.Add(this.btnSrcPath);
            this.pnbottom.Controls.Add(this.label1);
            this.pnbottom.Controls.Add(this.txtSrcPath);
            this.pnbottom.Controls.Add(this.label5);
            this.pnbottom.Controls.Add(this.txtDstPath);
            this.pnbottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnbottom.Location = new System.Drawing.Point(0, 358);
            this.pnbottom.Name = "pnbottom";
            this.pnbottom.Size = new System.Drawing.Size(640, 122);
            this.pnbottom.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("宋体", 10F);
            this.label1.Location = new System.Drawing.Point(60, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 14);
            this.label1.TabIndex = 15;
            this.label1.Text = "源文件夹";
            // 
            // txtSrcPath
            // 
            this.txtSrcPath.BackColor = System.Drawing.Color.White;
            this.txtSrcPath.Location = new System.Drawing.Point(123, 16);
            this.txtSrcPath.Name = "txtSrcPath";
            this.txtSrcPath.ReadOnly = true;
            this.txtSrcPath.Size = new System.Drawing.Size(383, 21);
            this.txtSrcPath.TabIndex = 14;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("宋体", 10F);
            this.label5.Location = new System.Drawing.Point(60, 49);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(63, 14);
            this.label5.TabIndex = 13;
            this.label5.Text = "安 装 到";
            // 
            // txtDstPath
            // 
            this.txtDstPath.BackColor = System.Drawing.Color.FromArgb(223, 223, 223);
            this.txtDstPath.Location = new System.Drawing.Point(123, 46);
            this.txtDstPath.Name = "txtDstPath";
            this.txtDstPath.ReadOnly = true;
            this.txtDstPath.Size = new System.Drawing.Size(383, 21);
            this.txtDstPath.TabIndex = 12;
            // 
            // bgwmain
            // 
            this.bgwmain.WorkerReportsProgress = true;
            this.bgwmain.WorkerSupportsCancellation = true;
            this.bgwmain.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwmain_DoWork);
            this.bgwmain.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgwmain_ProgressChanged);
            this.bgwmain.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwmain_RunWorkerCompleted);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.White;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnClose.ForeColor = System.Drawing.Color.DimGray;
            this.btnClose.Image = global::InstallSubject.Properties.Resources.closebg0;
            this.btnClose.Location = new System.Drawing.Point(553, 90);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(76, 26);
            this.btnClose.TabIndex = 24;
            this.btnClose.Text = "关闭";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnDstPath
            // 
            this.btnDstPath.BackColor = System.Drawing.Color.White;
            this.btnDstPath.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDstPath.Enabled = false;
            this.btnDstPath.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnDstPath.ForeColor = System.Drawing.Color.White;
            this.btnDstPath.Image = global::InstallSubject.Properties.Resources.browse0;
            this.btnDstPath.Location = new System.Drawing.Point(525, 45);
            this.btnDstPath.Name = "btnDstPath";
            this.btnDstPath.Size = new System.Drawing.Size(71, 24);
            this.btnDstPath.TabIndex = 23;
            this.btnDstPath.Text = "浏  览";
            this.btnDstPath.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDstPath.Click += new System.EventHandler(this.btnDstPath_Click);
            // 
            // btnSrcPath
            // 
            this.btnSrcPath.BackColor = System.Drawing.Color.White;
            this.btnSrcPath.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSrcPath.Enabled = false;
            this.btnSrcPath.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSrcPath.ForeColor = System.Drawing.Color.White;
            this.btnSrcPath.Image = global::InstallSubject.Properties.Resources.browse0;
            this.btnSrcPath.Location = new System.Drawing.Point(525, 16);
            this.btnSrcPath.Name = "btnSrcPath";
            this.btnSrcPath.Size = new System.Drawing.Size(71, 24);
            this.btnSrcPath.TabIndex = 22;
            this.btnSrcPath.Text = "浏  览";
            this.btnSrcPath.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSrcPath.Click += new System.EventHandler(this.btnSrcPath_Click);
            // 
            // lbsbjpic
            // 
            this.lbsbjpic.Image = global::InstallSubject.Properties.Resources.sx;
            this.lbsbjpic.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbsbjpic.Location = new System.Drawing.Point(63, 68);
            this.lbsbjpic.Name = "lbsbjpic";
            this.lbsbjpic.Size = new System.Drawing.Size(333, 168);
            this.lbsbjpic.TabIndex = 2;
            this.lbsbjpic.Visible = false;
            // 
            // lbstart
            // 
            this.lbstart.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbstart.Image = global::InstallSubject.Properties.Resources.startinstal0;
            this.lbstart.Location = new System.Drawing.Point(414, 137);
            this.lbstart.Name = "lbstart";
            this.lbstart.Size = new System.Drawing.Size(131, 41);
            this.lbstart.TabIndex = 1;
            this.lbstart.Visible = false;
            this.lbstart.Click += new System.EventHandler(this.lbstart_Click);
            // 
            // lbmain
            // 
            this.lbmain.Image = global::InstallSubject.Properties.Resources.sxtmain;
            this.lbmain.Location = new System.Drawing.Point(479, 6);
            this.lbmain.Name = "lbmain";
            this.lbmain.Size = new System.Drawing.Size(152, 64);
            this.lbmain.TabIndex = 0;
            // 
            // FormInstallSbj
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.pnbottom);
            this.Controls.Add(this.pntop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormInstallSbj";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormInstallSbj";
            this.Load += new System.EventHandler(this.FormInstallSbj_Load);
            this.pntop.ResumeLayout(false);
            this.pntop.PerformLayout();
            this.pnbottom.ResumeLayout(false);
            this.pnbottom.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pntop;
        private System.Windows.Forms.Label lbmain;
        private System.Windows.Forms.Label lbstart;
        private System.Windows.Forms.Label lbsbjpic;
        private System.Windows.Forms.Label lbprecheck;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Panel pnbottom;
        private System.Windows.Forms.Label lblfinish;
        private System.Windows.Forms.Label lblessondata;
        private System.Windows.Forms.Label lblcopystructure;
        private System.Windows.Forms.Label lblsaveinstalled;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtSrcPath;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox txtDstPath;
        private System.Windows.Forms.Label btnDstPath;
        private System.Windows.Forms.Label btnSrcPath;
        private System.Windows.Forms.Label btnClose;
        private System.ComponentModel.BackgroundWorker bgwmain;
        private System.Windows.Forms.ProgressBar progressBar2;
        private System.Windows.Forms.Label lbltitle;
    }
}
