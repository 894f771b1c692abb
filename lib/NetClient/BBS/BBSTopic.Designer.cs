namespace NetClient.BBS
{
    partial class BBSTopic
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
            this.pn_title = new System.Windows.Forms.Panel();
            this.lbl_title = new System.Windows.Forms.Label();
            this.lbl_close = new System.Windows.Forms.Label();
            this.lbl_block = new System.Windows.Forms.Label();
            this.pn_title.SuspendLayout();
            this.SuspendLayout();
            // 
            // pn_title
            // 
            this.pn_title.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.pn_title.Controls.Add(this.lbl_title);
            this.pn_title.Controls.Add(this.lbl_close);
            this.pn_title.Dock = System.Windows.Forms.DockStyle.Top;
            this.pn_title.Location = new System.Drawing.Point(0, 0);
            this.pn_title.Name = "pn_title";
            this.pn_title.Size = new System.Drawing.Size(700, 30);
            this.pn_title.TabIndex = 0;
            // 
            // lbl_title
            // 
            this.lbl_title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_title.ForeColor = System.Drawing.Color.White;
            this.lbl_title.Location = new System.Drawing.Point(0, 0);
            this.lbl_title.Name = "lbl_title";
            this.lbl_title.Size = new System.Drawing.Size(670, 30);
            this.lbl_title.TabIndex = 0;
            this.lbl_title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_close
            // 
            this.lbl_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_close.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_close.ForeColor = System.Drawing.Color.White;
            this.lbl_close.Location = new System.Drawing.Point(670, 0);
            this.lbl_close.Name = "lbl_close";
            this.lbl_close.Size = new System.Drawing.Size(30, 30);
            this.lbl_close.TabIndex = 1;
            this.lbl_close.Text = "×";
            this.lbl_close.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_close.Click += new System.EventHandler(this.lbl_close_Click);
            // 
            // lbl_block
            // 
            this.lbl_block.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_block.Location = new System.Drawing.Point(0, 30);
            this.lbl_block.Name = "lbl_block";
            this.lbl_block.Padding = new System.Windows.Forms.Padding(10);
            this.lbl_block.Size = new System.Drawing.Size(700, 738);
            this.lbl_block.TabIndex = 1;
            // 
            // BBSTopic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lbl_block);
            this.Controls.Add(this.pn_title);
            this.Name = "BBSTopic";
            this.Size = new System.Drawing.Size(700, 768);
            this.pn_title.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pn_title;
        private System.Windows.Forms.Label lbl_title;
        private System.Windows.Forms.Label lbl_close;
        private System.Windows.Forms.Label lbl_block;
    }
}
