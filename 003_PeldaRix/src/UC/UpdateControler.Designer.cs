namespace PeldaRix.UC
{
    partial class UpdateControler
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
            this.pnleft = new System.Windows.Forms.Panel();
            this.lbtext = new System.Windows.Forms.Label();
            this.pnprogress = new System.Windows.Forms.Panel();
            this.lbprogress = new System.Windows.Forms.Label();
            this.lblstart = new System.Windows.Forms.Label();
            this.lblpause = new System.Windows.Forms.Label();
            this.lbldelete = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pnleft.SuspendLayout();
            this.pnprogress.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnleft
            // 
            this.pnleft.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnleft.Controls.Add(this.lbtext);
            this.pnleft.Controls.Add(this.pnprogress);
            this.pnleft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnleft.Location = new System.Drawing.Point(0, 0);
            this.pnleft.Name = "pnleft";
            this.pnleft.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.pnleft.Size = new System.Drawing.Size(102, 20);
            this.pnleft.TabIndex = 1;
            // 
            // lbtext
            // 
            this.lbtext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbtext.Location = new System.Drawing.Point(1, 0);
            this.lbtext.Name = "lbtext";
            this.lbtext.Size = new System.Drawing.Size(100, 17);
            this.lbtext.TabIndex = 1;
            this.lbtext.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbtext.Visible = false;
            // 
            // pnprogress
            // 
            this.pnprogress.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnprogress.BackColor = System.Drawing.Color.FromArgb(81, 86, 66);
            this.pnprogress.Controls.Add(this.lbprogress);
            this.pnprogress.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnprogress.Location = new System.Drawing.Point(1, 17);
            this.pnprogress.Name = "pnprogress";
            this.pnprogress.Padding = new System.Windows.Forms.Padding(1);
            this.pnprogress.Size = new System.Drawing.Size(100, 3);
            this.pnprogress.TabIndex = 0;
            // 
            // lbprogress
            // 
            this.lbprogress.BackColor = System.Drawing.Color.Lime;
            this.lbprogress.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbprogress.Location = new System.Drawing.Point(1, 1);
            this.lbprogress.Name = "lbprogress";
            this.lbprogress.Size = new System.Drawing.Size(1, 1);
            this.lbprogress.TabIndex = 0;
            // 
            // lblstart
            // 
            this.lblstart.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblstart.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblstart.Image = PeldaRix.Properties.Resources.update_start;
            this.lblstart.Location = new System.Drawing.Point(124, 0);
            this.lblstart.Name = "lblstart";
            this.lblstart.Size = new System.Drawing.Size(22, 20);
            this.lblstart.TabIndex = 0;
            this.lblstart.Visible = false;
            this.lblstart.Click += new System.EventHandler(this.lblstart_Click);
            // 
            // lblpause
            // 
            this.lblpause.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblpause.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblpause.Image = PeldaRix.Properties.Resources.update_pause;
            this.lblpause.Location = new System.Drawing.Point(102, 0);
            this.lblpause.Name = "lblpause";
            this.lblpause.Size = new System.Drawing.Size(22, 20);
            this.lblpause.TabIndex = 0;
            this.lblpause.Visible = false;
            this.lblpause.Click += new System.EventHandler(this.lblpause_Click);
            // 
            // lbldelete
            // 
            this.lbldelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbldelete.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbldelete.Image = PeldaRix.Properties.Resources.update_delete;
            this.lbldelete.Location = new System.Drawing.Point(146, 0);
            this.lbldelete.Name = "lbldelete";
            this.lbldelete.Size = new System.Drawing.Size(22, 20);
            this.lbldelete.TabIndex = 0;
            this.lbldelete.Visible = false;
            this.lbldelete.Click += new System.EventHandler(this.lbldelete_Click);
            // 
            // UpdateControler
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnleft);
            this.Controls.Add(this.lblpause);
            this.Controls.Add(this.lblstart);
            this.Controls.Add(this.lbldelete);
            this.Name = "UpdateControler";
            this.Size = new System.Drawing.Size(168, 20);
            this.pnleft.ResumeLayout(false);
            this.pnprogress.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblpause;
        private System.Windows.Forms.Label lblstart;
        private System.Windows.Forms.Label lbldelete;
        private System.Windows.Forms.Panel pnleft;
        private System.Windows.Forms.Panel pnprogress;
        private System.Windows.Forms.Label lbprogress;
        private System.Windows.Forms.Label lbtext;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
