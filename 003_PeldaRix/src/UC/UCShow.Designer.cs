namespace PeldaRix.UC
{
    partial class UCShow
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
            this.flowLayoutPanelmain = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbshowall = new System.Windows.Forms.Label();
            this.lbtitle = new System.Windows.Forms.Label();
            this.lbsplit = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanelmain
            // 
            this.flowLayoutPanelmain.AutoSize = true;
            this.flowLayoutPanelmain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanelmain.BackColor = System.Drawing.Color.FromArgb(240, 242, 245);
            this.flowLayoutPanelmain.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanelmain.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.flowLayoutPanelmain.Location = new System.Drawing.Point(0, 37);
            this.flowLayoutPanelmain.Name = "flowLayoutPanelmain";
            this.flowLayoutPanelmain.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.flowLayoutPanelmain.Size = new System.Drawing.Size(515, 0);
            this.flowLayoutPanelmain.TabIndex = 1;
            this.flowLayoutPanelmain.Click += new System.EventHandler(this.flowLayoutPanelmain_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(15, 15, 2, 245);
            this.panel1.BackgroundImage = PeldaRix.Properties.Resources.dir_ItemGropbg;
            this.panel1.Controls.Add(this.lbshowall);
            this.panel1.Controls.Add(this.lbtitle);
            this.panel1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(515, 32);
            this.panel1.TabIndex = 2;
            this.panel1.Click += new System.EventHandler(this.lbshowall_Click);
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            this.panel1.MouseEnter += new System.EventHandler(this.panel1_MouseEnter);
            this.panel1.MouseLeave += new System.EventHandler(this.panel1_MouseLeave);
            // 
            // lbshowall
            // 
            this.lbshowall.BackColor = System.Drawing.Color.Transparent;
            this.lbshowall.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbshowall.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbshowall.ForeColor = System.Drawing.Color.White;
            this.lbshowall.Image = PeldaRix.Properties.Resources.dir_ItemGropColse;
            this.lbshowall.Location = new System.Drawing.Point(491, 0);
            this.lbshowall.Name = "lbshowall";
            this.lbshowall.Size = new System.Drawing.Size(24, 32);
            this.lbshowall.TabIndex = 1;
            this.lbshowall.Tag = "0";
            this.lbshowall.Click += new System.EventHandler(this.lbshowall_Click);
            this.lbshowall.MouseEnter += new System.EventHandler(this.panel1_MouseEnter);
            this.lbshowall.MouseLeave += new System.EventHandler(this.panel1_MouseLeave);
            // 
            // lbtitle
            // 
            this.lbtitle.AutoEllipsis = true;
            this.lbtitle.BackColor = System.Drawing.Color.Transparent;
            this.lbtitle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbtitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbtitle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbtitle.ForeColor = System.Drawing.Color.Black;
            this.lbtitle.Location = new System.Drawing.Point(0, 0);
            this.lbtitle.Name = "lbtitle";
            this.lbtitle.Size = new System.Drawing.Size(472, 32);
            this.lbtitle.TabIndex = 0;
            this.lbtitle.Text = "label1";
            this.lbtitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbtitle.Click += new System.EventHandler(this.lbshowall_Click);
            this.lbtitle.MouseEnter += new System.EventHandler(this.panel1_MouseEnter);
            this.lbtitle.MouseLeave += new System.EventHandler(this.panel1_MouseLeave);
            // 
            // lbsplit
            // 
            this.lbsplit.BackColor = System.Drawing.Color.FromArgb(240, 242, 245);
            this.lbsplit.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbsplit.Location = new System.Drawing.Point(0, 32);
            this.lbsplit.Name = "lbsplit";
            this.lbsplit.Size = new System.Drawing.Size(515, 5);
            this.lbsplit.TabIndex = 3;
            this.lbsplit.Click += new System.EventHandler(this.lbsplit_Click);
            // 
            // UCShow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(240, 242, 245);
            this.Controls.Add(this.flowLayoutPanelmain);
            this.Controls.Add(this.lbsplit);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UCShow";
            this.Size = new System.Drawing.Size(515, 122);
            this.Load += new System.EventHandler(this.UCShow_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelmain;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbshowall;
        private System.Windows.Forms.Label lbtitle;
        private System.Windows.Forms.Label lbsplit;
    }
}
