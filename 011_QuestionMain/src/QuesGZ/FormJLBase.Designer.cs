namespace QuestionMain.QuesGZ
{
    partial class FormJLBase
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel pncontent;
        internal UcListVerticle ucListVerticle1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbnext;
        private System.Windows.Forms.Label lbpre;
        private UCSimpleQstShow ucSimpleQstShow1;
        private UCSelectOption ucSelectOption1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label lbcontent;
        private System.Windows.Forms.Label lbparse;
        private System.Windows.Forms.Label lbanswer;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lbskill;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Panel pnqst;
        private System.Windows.Forms.Label lblzscb;
        private System.Windows.Forms.Label lblexcise;
        private System.Windows.Forms.Panel pnrightmain;
        private System.Windows.Forms.Panel pnzscb;
        private System.Windows.Forms.Panel pnrighttop;
        private MarkerForm.GUI.BookViewerWrapper bookViewerWrapper1;
        private System.Windows.Forms.Label lblindex;

        /// <summary>
        /// 清理所有正在使用的资源。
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
            this.pncontent = new System.Windows.Forms.Panel();
            this.ucSimpleQstShow1 = new UCSimpleQstShow();
            this.ucSelectOption1 = new UCSelectOption();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblindex = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.lbcontent = new System.Windows.Forms.Label();
            this.lbanswer = new System.Windows.Forms.Label();
            this.lbparse = new System.Windows.Forms.Label();
            this.lbskill = new System.Windows.Forms.Label();
            this.lbnext = new System.Windows.Forms.Label();
            this.lbpre = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.pnqst = new System.Windows.Forms.Panel();
            this.pnrightmain = new System.Windows.Forms.Panel();
            this.pnrighttop = new System.Windows.Forms.Panel();
            this.lblexcise = new System.Windows.Forms.Label();
            this.lblzscb = new System.Windows.Forms.Label();
            this.pnzscb = new System.Windows.Forms.Panel();
            this.bookViewerWrapper1 = new MarkerForm.GUI.BookViewerWrapper();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ucListVerticle1 = new UcListVerticle();
            this.pncontent.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.pnqst.SuspendLayout();
            this.pnrightmain.SuspendLayout();
            this.pnrighttop.SuspendLayout();
            this.pnzscb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pncontent
            // 
            this.pncontent.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pncontent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pncontent.Controls.Add(this.ucSimpleQstShow1);
            this.pncontent.Controls.Add(this.ucSelectOption1);
            this.pncontent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pncontent.Location = new System.Drawing.Point(0, 0);
            this.pncontent.Name = "pncontent";
            this.pncontent.Size = new System.Drawing.Size(703, 433);
            this.pncontent.TabIndex = 2;
            // 
            // ucSimpleQstShow1
            // 
            this.ucSimpleQstShow1.BackColor = System.Drawing.Color.White;
            this.ucSimpleQstShow1.BgColor = System.Drawing.Color.White;
            this.ucSimpleQstShow1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSimpleQstShow1.IsShowScal = true;
            this.ucSimpleQstShow1.Location = new System.Drawing.Point(0, 0);
            this.ucSimpleQstShow1.Name = "ucSimpleQstShow1";
            this.ucSimpleQstShow1.Size = new System.Drawing.Size(701, 408);
            this.ucSimpleQstShow1.TabIndex = 4;
            // 
            // ucSelectOption1
            // 
            this.ucSelectOption1.BackColor = System.Drawing.Color.White;
            this.ucSelectOption1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucSelectOption1.Location = new System.Drawing.Point(0, 408);
            this.ucSelectOption1.Name = "ucSelectOption1";
            this.ucSelectOption1.Size = new System.Drawing.Size(701, 23);
            this.ucSelectOption1.TabIndex = 5;
            this.ucSelectOption1.Visible = false;
            this.ucSelectOption1.QstFinish += new System.EventHandler(this.ucSelectOption1_QstFinish);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(102, 202, 138);
            this.panel1.Controls.Add(this.lblindex);
            this.panel1.Controls.Add(this.flowLayoutPanel1);
            this.panel1.Controls.Add(this.lbnext);
            this.panel1.Controls.Add(this.lbpre);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 433);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(703, 40);
            this.panel1.TabIndex = 4;
            // 
            // lblindex
            // 
            this.lblindex.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblindex.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblindex.ForeColor = System.Drawing.Color.Black;
            this.lblindex.Location = new System.Drawing.Point(560, 0);
            this.lblindex.Name = "lblindex";
            this.lblindex.Size = new System.Drawing.Size(80, 40);
            this.lblindex.TabIndex = 3;
            this.lblindex.Text = "1/1";
            this.lblindex.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.lbcontent);
            this.flowLayoutPanel1.Controls.Add(this.lbanswer);
            this.flowLayoutPanel1.Controls.Add(this.lbparse);
            this.flowLayoutPanel1.Controls.Add(this.lbskill);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(100, 8);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(408, 29);
            this.flowLayoutPanel1.TabIndex = 2;
            this.flowLayoutPanel1.Resize += new System.EventHandler(this.flowLayoutPanel1_Resize);
            // 
            // lbcontent
            // 
            this.lbcontent.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbcontent.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbcontent.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lbcontent.Image = QuestionMain.Properties.Resources.按钮正常;
            this.lbcontent.Location = new System.Drawing.Point(3, 0);
            this.lbcontent.Name = "lbcontent";
            this.lbcontent.Size = new System.Drawing.Size(96, 29);
            this.lbcontent.TabIndex = 0;
            this.lbcontent.Tag = "0";
            this.lbcontent.Text = "题文";
            this.lbcontent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbcontent.Visible = false;
            this.lbcontent.Click += new System.EventHandler(this.lbcontent_Click);
            // 
            // lbanswer
            // 
            this.lbanswer.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbanswer.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.lbanswer.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lbanswer.Image = QuestionMain.Properties.Resources.按钮按下;
            this.lbanswer.Location = new System.Drawing.Point(105, 0);
            this.lbanswer.Name = "lbanswer";
            this.lbanswer.Size = new System.Drawing.Size(96, 29);
            this.lbanswer.TabIndex = 1;
            this.lbanswer.Tag = "0";
            this.lbanswer.Text = "答案";
            this.lbanswer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbanswer.Visible = false;
            this.lbanswer.Click += new System.EventHandler(this.lbanswer_Click);
            // 
            // lbparse
            // 
            this.lbparse.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbparse.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.lbparse.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lbparse.Image = QuestionMain.Properties.Resources.按钮正常;
            this.lbparse.Location = new System.Drawing.Point(207, 0);
            this.lbparse.Name = "lbparse";
            this.lbparse.Size = new System.Drawing.Size(96, 29);
            this.lbparse.TabIndex = 1;
            this.lbparse.Tag = "0";
            this.lbparse.Text = "解析";
            this.lbparse.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbparse.Visible = false;
            this.lbparse.Click += new System.EventHandler(this.lbparse_Click);
            // 
            // lbskill
            // 
            this.lbskill.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbskill.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.lbskill.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lbskill.Image = QuestionMain.Properties.Resources.按钮正常;
            this.lbskill.Location = new System.Drawing.Point(309, 0);
            this.lbskill.Name = "lbskill";
            this.lbskill.Size = new System.Drawing.Size(96, 29);
            this.lbskill.TabIndex = 1;
            this.lbskill.Tag = "0";
            this.lbskill.Text = "技巧";
            this.lbskill.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbskill.Visible = false;
            this.lbskill.Click += new System.EventHandler(this.lbskill_Click);
            // 
            // lbnext
            // 
            this.lbnext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbnext.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbnext.Image = QuestionMain.Properties.Resources.BPnext0;
            this.lbnext.Location = new System.Drawing.Point(640, 0);
            this.lbnext.Name = "lbnext";
            this.lbnext.Size = new System.Drawing.Size(63, 40);
            this.lbnext.TabIndex = 1;
            this.lbnext.Visible = false;
            this.lbnext.Click += new System.EventHandler(this.lbnext_Click);
            // 
            // lbpre
            // 
            this.lbpre.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbpre.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbpre.Image = QuestionMain.Properties.Resources.BPbef0;
            this.lbpre.Location = new System.Drawing.Point(0, 0);
            this.lbpre.Name = "lbpre";
            this.lbpre.Size = new System.Drawing.Size(63, 40);
            this.lbpre.TabIndex = 0;
            this.lbpre.Visible = false;
            this.lbpre.Click += new System.EventHandler(this.lbpre_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // pnqst
            // 
            this.pnqst.Controls.Add(this.pncontent);
            this.pnqst.Controls.Add(this.panel1);
            this.pnqst.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnqst.Location = new System.Drawing.Point(0, 29);
            this.pnqst.Name = "pnqst";
            this.pnqst.Size = new System.Drawing.Size(703, 473);
            this.pnqst.TabIndex = 6;
            // 
            // pnrightmain
            // 
            this.pnrightmain.Controls.Add(this.pnqst);
            this.pnrightmain.Controls.Add(this.pnrighttop);
            this.pnrightmain.Controls.Add(this.pnzscb);
            this.pnrightmain.Location = new System.Drawing.Point(255, 122);
            this.pnrightmain.Name = "pnrightmain";
            this.pnrightmain.Size = new System.Drawing.Size(703, 502);
            this.pnrightmain.TabIndex = 9;
            // 
            // pnrighttop
            // 
            this.pnrighttop.Controls.Add(this.lblexcise);
            this.pnrighttop.Controls.Add(this.lblzscb);
            this.pnrighttop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnrighttop.Location = new System.Drawing.Point(0, 0);
            this.pnrighttop.Name = "pnrighttop";
            this.pnrighttop.Size = new System.Drawing.Size(703, 29);
            this.pnrighttop.TabIndex = 10;
            // 
            // lblexcise
            // 
            this.lblexcise.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblexcise.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblexcise.Image = QuestionMain.Properties.Resources.按钮正常;
            this.lblexcise.Location = new System.Drawing.Point(96, 0);
            this.lblexcise.Name = "lblexcise";
            this.lblexcise.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblexcise.Size = new System.Drawing.Size(96, 29);
            this.lblexcise.TabIndex = 8;
            this.lblexcise.Text = "知识应用";
            this.lblexcise.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblexcise.Click += new System.EventHandler(this.lblexcise_Click);
            // 
            // lblzscb
            // 
            this.lblzscb.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblzscb.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblzscb.Image = QuestionMain.Properties.Resources.按钮正常;
            this.lblzscb.Location = new System.Drawing.Point(0, 0);
            this.lblzscb.Name = "lblzscb";
            this.lblzscb.Size = new System.Drawing.Size(96, 29);
            this.lblzscb.TabIndex = 7;
            this.lblzscb.Text = "知识储备";
            this.lblzscb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblzscb.Click += new System.EventHandler(this.lblzscb_Click);
            // 
            // pnzscb
            // 
            this.pnzscb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnzscb.Controls.Add(this.bookViewerWrapper1);
            this.pnzscb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnzscb.Location = new System.Drawing.Point(0, 0);
            this.pnzscb.Name = "pnzscb";
            this.pnzscb.Size = new System.Drawing.Size(703, 502);
            this.pnzscb.TabIndex = 11;
            // 
            // bookViewerWrapper1
            // 
            this.bookViewerWrapper1.AutoScroll = true;
            this.bookViewerWrapper1.BackColor = System.Drawing.Color.FromArgb(251, 248, 215);
            this.bookViewerWrapper1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bookViewerWrapper1.Location = new System.Drawing.Point(0, 0);
            this.bookViewerWrapper1.Name = "bookViewerWrapper1";
            this.bookViewerWrapper1.Size = new System.Drawing.Size(701, 500);
            this.bookViewerWrapper1.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Image = QuestionMain.Properties.Resources.KDJJbg;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(970, 640);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // ucListVerticle1
            // 
            this.ucListVerticle1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucListVerticle1.FontItemNormal = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ucListVerticle1.ForeColorItem = System.Drawing.Color.Black;
            this.ucListVerticle1.HeightItem = 35;
            this.ucListVerticle1.HeightTopDown = 21;
            this.ucListVerticle1.IdNames = null;
            this.ucListVerticle1.Img_DownNormal = null;
            this.ucListVerticle1.Img_DownOn = null;
            this.ucListVerticle1.Img_TopNormal = null;
            this.ucListVerticle1.Img_TopOn = null;
            this.ucListVerticle1.ImgItemChecked = null;
            this.ucListVerticle1.Imgitemnormal = null;
            this.ucListVerticle1.ImgItemOn = null;
            this.ucListVerticle1.ItemCheckedColor = System.Drawing.Color.FromArgb(244, 217, 138);
            this.ucListVerticle1.ItemNormalColor = System.Drawing.Color.White;
            this.ucListVerticle1.ItemOnColor = System.Drawing.Color.FromArgb(248, 232, 183);
            this.ucListVerticle1.ItemtextMaxLen = 10;
            this.ucListVerticle1.Location = new System.Drawing.Point(12, 116);
            this.ucListVerticle1.Name = "ucListVerticle1";
            this.ucListVerticle1.Size = new System.Drawing.Size(230, 492);
            this.ucListVerticle1.TabIndex = 3;
            this.ucListVerticle1.ItemClick += new System.EventHandler(this.ucListVerticle1_ItemClick);
            // 
            // FormJLBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnrightmain);
            this.Controls.Add(this.ucListVerticle1);
            this.Controls.Add(this.pictureBox1);
            this.Name = "FormJLBase";
            this.Load += new System.EventHandler(this.FormJLBase_Load);
            this.pncontent.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.pnqst.ResumeLayout(false);
            this.pnrightmain.ResumeLayout(false);
            this.pnrighttop.ResumeLayout(false);
            this.pnzscb.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
