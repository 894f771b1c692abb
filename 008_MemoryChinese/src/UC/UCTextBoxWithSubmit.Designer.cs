namespace MemoryChinese.UC
{
    partial class UCTextBoxWithSubmit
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.textBox1 = new UtilControl.Other.TextBoxExtend();
            this.lbsubmit = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(243)))), ((int)(((byte)(244)))));
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Location = new System.Drawing.Point(0, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(817, 109);
            this.panel1.TabIndex = 0;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // textBox1
            // 
            this.textBox1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(214)))), ((int)(((byte)(185)))));
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox1.HotBorderColor = System.Drawing.Color.Lime;
            this.textBox1.Location = new System.Drawing.Point(8, 12);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(800, 85);
            this.textBox1.TabIndex = 2;
            // 
            // lbsubmit
            // 
            this.lbsubmit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbsubmit.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbsubmit.ForeColor = System.Drawing.Color.White;
            this.lbsubmit.Image = global::MemoryChinese.Properties.Resources.BtnBlue;
            this.lbsubmit.Location = new System.Drawing.Point(348, 133);
            this.lbsubmit.Name = "lbsubmit";
            this.lbsubmit.Size = new System.Drawing.Size(118, 36);
            this.lbsubmit.TabIndex = 1;
            this.lbsubmit.Text = "确定";
            this.lbsubmit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbsubmit.Click += new System.EventHandler(this.lbsubmit_Click);
            this.lbsubmit.MouseEnter += new System.EventHandler(this.lbsubmit_MouseEnter);
            this.lbsubmit.MouseLeave += new System.EventHandler(this.lbsubmit_MouseLeave);
            // 
            // UCTextBoxWithSubmit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lbsubmit);
            this.Name = "UCTextBoxWithSubmit";
            this.Size = new System.Drawing.Size(820, 180);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbsubmit;
        private UtilControl.Other.TextBoxExtend textBox1;
    }
}
