namespace MemoryChinese.UC
{
    partial class UCCWordItem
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
            this.panelmain = new System.Windows.Forms.Panel();
            this.lbllearn = new System.Windows.Forms.Label();
            this.lblreview = new System.Windows.Forms.Label();
            this.lbltest = new System.Windows.Forms.Label();
            this.lblexc = new System.Windows.Forms.Label();
            this.pntitle = new System.Windows.Forms.Panel();
            this.lbtitle = new System.Windows.Forms.Label();
            this.lblopen = new System.Windows.Forms.Label();
            this.lblsplite = new System.Windows.Forms.Label();
            this.panelmain.SuspendLayout();
            this.pntitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelmain
            // 
            this.panelmain.AutoSize = true;
            this.panelmain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.panelmain.Controls.Add(this.lbllearn);
            this.panelmain.Controls.Add(this.lblreview);
            this.panelmain.Controls.Add(this.lbltest);
            this.panelmain.Controls.Add(this.lblexc);
            this.panelmain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelmain.Location = new System.Drawing.Point(0, 56);
            this.panelmain.Margin = new System.Windows.Forms.Padding(0);
            this.panelmain.Name = "panelmain";
            this.panelmain.Size = new System.Drawing.Size(920, 252);
            this.panelmain.TabIndex = 2;
            // 
            // lbllearn
            // 
            this.lbllearn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.lbllearn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbllearn.Image = global::MemoryChinese.Properties.Resources.learn;
            this.lbllearn.Location = new System.Drawing.Point(50, 23);
            this.lbllearn.Name = "lbllearn";
            this.lbllearn.Size = new System.Drawing.Size(161, 196);
            this.lbllearn.TabIndex = 0;
            this.lbllearn.Tag = "0";
            this.lbllearn.Click += new System.EventHandler(this.label1_Click);
            this.lbllearn.MouseEnter += new System.EventHandler(this.lbllearn_MouseEnter);
            this.lbllearn.MouseLeave += new System.EventHandler(this.lbllearn_MouseLeave);
            // 
            // lblreview
            // 
            this.lblreview.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.lblreview.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblreview.Image = global::MemoryChinese.Properties.Resources.learnreview;
            this.lblreview.Location = new System.Drawing.Point(484, 23);
            this.lblreview.Name = "lblreview";
            this.lblreview.Size = new System.Drawing.Size(161, 196);
            this.lblreview.TabIndex = 0;
            this.lblreview.Tag = "1";
            this.lblreview.Click += new System.EventHandler(this.label1_Click);
            this.lblreview.MouseEnter += new System.EventHandler(this.lblreview_MouseEnter);
            this.lblreview.MouseLeave += new System.EventHandler(this.lblreview_MouseLeave);
            // 
            // lbltest
            // 
            this.lbltest.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.lbltest.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbltest.Image = global::MemoryChinese.Properties.Resources.learntest1;
            this.lbltest.Location = new System.Drawing.Point(700, 24);
            this.lbltest.Name = "lbltest";
            this.lbltest.Size = new System.Drawing.Size(161, 196);
            this.lbltest.TabIndex = 0;
            this.lbltest.Tag = "3";
            this.lbltest.Click += new System.EventHandler(this.label1_Click);
            this.lbltest.MouseEnter += new System.EventHandler(this.lbltest_MouseEnter);
            this.lbltest.MouseLeave += new System.EventHandler(this.lbltest_MouseLeave);
            // 
            // lblexc
            // 
            this.lblexc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.lblexc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblexc.Image = global::MemoryChinese.Properties.Resources.learnexcise;
            this.lblexc.Location = new System.Drawing.Point(265, 22);
            this.lblexc.Name = "lblexc";
            this.lblexc.Size = new System.Drawing.Size(161, 196);
            this.lblexc.TabIndex = 0;
            this.lblexc.Tag = "2";
            this.lblexc.Click += new System.EventHandler(this.label1_Click);
            this.lblexc.MouseEnter += new System.EventHandler(this.lblexc_MouseEnter);
            this.lblexc.MouseLeave += new System.EventHandler(this.lblexc_MouseLeave);
            // 
            // pntitle
            // 
            this.pntitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(226)))), ((int)(((byte)(226)))));
            this.pntitle.Controls.Add(this.lbtitle);
            this.pntitle.Controls.Add(this.lblopen);
            this.pntitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pntitle.Location = new System.Drawing.Point(0, 0);
            this.pntitle.Margin = new System.Windows.Forms.Padding(0);
            this.pntitle.Name = "pntitle";
            this.pntitle.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.pntitle.Size = new System.Drawing.Size(920, 55);
            this.pntitle.TabIndex = 1;
            // 
            // lbtitle
            // 
            this.lbtitle.BackColor = System.Drawing.Color.Transparent;
            this.lbtitle.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbtitle.Location = new System.Drawing.Point(17, 5);
            this.lbtitle.Name = "lbtitle";
            this.lbtitle.Size = new System.Drawing.Size(178, 39);
            this.lbtitle.TabIndex = 0;
            this.lbtitle.Text = "易错字音";
            this.lbtitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbtitle.Click += new System.EventHandler(this.lbtitle_Click);
            // 
            // lblopen
            // 
            this.lblopen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblopen.BackColor = System.Drawing.Color.Transparent;
            this.lblopen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblopen.Image = global::MemoryChinese.Properties.Resources.opencw;
            this.lblopen.Location = new System.Drawing.Point(872, 8);
            this.lblopen.Name = "lblopen";
            this.lblopen.Size = new System.Drawing.Size(31, 31);
            this.lblopen.TabIndex = 1;
            this.lblopen.Click += new System.EventHandler(this.lbtitle_Click);
            // 
            // lblsplite
            // 
            this.lblsplite.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblsplite.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblsplite.Location = new System.Drawing.Point(0, 55);
            this.lblsplite.Name = "lblsplite";
            this.lblsplite.Size = new System.Drawing.Size(920, 1);
            this.lblsplite.TabIndex = 3;
            // 
            // UCCWordItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelmain);
            this.Controls.Add(this.lblsplite);
            this.Controls.Add(this.pntitle);
            this.Name = "UCCWordItem";
            this.Size = new System.Drawing.Size(920, 308);
            this.Load += new System.EventHandler(this.UCCWordItem_Load);
            this.panelmain.ResumeLayout(false);
            this.pntitle.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel pntitle;
        private System.Windows.Forms.Label lblopen;
        private System.Windows.Forms.Label lbtitle;
        private System.Windows.Forms.Label lbltest;
        private System.Windows.Forms.Label lblexc;
        private System.Windows.Forms.Panel panelmain;
        private System.Windows.Forms.Label lblreview;
        private System.Windows.Forms.Label lbllearn;
        private System.Windows.Forms.Label lblsplite;
    }
}
