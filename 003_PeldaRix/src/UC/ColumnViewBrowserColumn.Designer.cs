namespace PeldaRix.UC
{
    partial class ColumnViewBrowserColumn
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.ucForBackButton1 = new UtilControl.Page.UCForBackButton();
            this.panelmain = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ucForBackButton1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(970, 37);
            this.panel1.TabIndex = 1;
            // 
            // ucForBackButton1
            // 
            this.ucForBackButton1.Allcount = 1;
            this.ucForBackButton1.BackColor = System.Drawing.Color.White;
            this.ucForBackButton1.Dock = System.Windows.Forms.DockStyle.Right;
            this.ucForBackButton1.Location = new System.Drawing.Point(820, 0);
            this.ucForBackButton1.Name = "ucForBackButton1";
            this.ucForBackButton1.Nowno = 1;
            this.ucForBackButton1.Size = new System.Drawing.Size(150, 37);
            this.ucForBackButton1.TabIndex = 1;
            this.ucForBackButton1.ButtonClick += new System.EventHandler(this.ucForBackButton1_ButtonClick);
            // 
            // panelmain
            // 
            this.panelmain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelmain.Location = new System.Drawing.Point(0, 37);
            this.panelmain.Name = "panelmain";
            this.panelmain.Size = new System.Drawing.Size(970, 603);
            this.panelmain.TabIndex = 2;
            // 
            // ColumnViewBrowserColumn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelmain);
            this.Controls.Add(this.panel1);
            this.Name = "ColumnViewBrowserColumn";
            this.Load += new System.EventHandler(this.ColumnViewBrowserBBK_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private UtilControl.Page.UCForBackButton ucForBackButton1;
        private System.Windows.Forms.Panel panelmain;
    }
}
