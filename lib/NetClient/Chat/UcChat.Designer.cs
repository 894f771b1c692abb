namespace NetClient.Chat
{
    partial class UcChat
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && client != null)
            {
                client.Close();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pn_title = new System.Windows.Forms.Panel();
            this.lbl_title = new System.Windows.Forms.Label();
            this.lbl_close = new System.Windows.Forms.Label();
            this.rtb_msg = new System.Windows.Forms.RichTextBox();
            this.pn_input = new System.Windows.Forms.Panel();
            this.txt_input = new System.Windows.Forms.TextBox();
            this.btn_send = new System.Windows.Forms.Button();
            this.pn_title.SuspendLayout();
            this.pn_input.SuspendLayout();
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
            this.pn_title.Size = new System.Drawing.Size(300, 30);
            this.pn_title.TabIndex = 0;
            // 
            // lbl_title
            // 
            this.lbl_title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_title.ForeColor = System.Drawing.Color.White;
            this.lbl_title.Location = new System.Drawing.Point(0, 0);
            this.lbl_title.Name = "lbl_title";
            this.lbl_title.Size = new System.Drawing.Size(270, 30);
            this.lbl_title.TabIndex = 0;
            this.lbl_title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_close
            // 
            this.lbl_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_close.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_close.ForeColor = System.Drawing.Color.White;
            this.lbl_close.Location = new System.Drawing.Point(270, 0);
            this.lbl_close.Name = "lbl_close";
            this.lbl_close.Size = new System.Drawing.Size(30, 30);
            this.lbl_close.TabIndex = 1;
            this.lbl_close.Text = "×";
            this.lbl_close.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_close.Click += new System.EventHandler(this.lbl_close_Click);
            // 
            // rtb_msg
            // 
            this.rtb_msg.BackColor = System.Drawing.Color.White;
            this.rtb_msg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtb_msg.Location = new System.Drawing.Point(0, 30);
            this.rtb_msg.Name = "rtb_msg";
            this.rtb_msg.ReadOnly = true;
            this.rtb_msg.Size = new System.Drawing.Size(300, 678);
            this.rtb_msg.TabIndex = 1;
            this.rtb_msg.Text = "";
            // 
            // pn_input
            // 
            this.pn_input.Controls.Add(this.txt_input);
            this.pn_input.Controls.Add(this.btn_send);
            this.pn_input.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pn_input.Location = new System.Drawing.Point(0, 708);
            this.pn_input.Name = "pn_input";
            this.pn_input.Size = new System.Drawing.Size(300, 60);
            this.pn_input.TabIndex = 2;
            // 
            // txt_input
            // 
            this.txt_input.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_input.ForeColor = System.Drawing.Color.Black;
            this.txt_input.Location = new System.Drawing.Point(0, 0);
            this.txt_input.Multiline = true;
            this.txt_input.Name = "txt_input";
            this.txt_input.Size = new System.Drawing.Size(240, 60);
            this.txt_input.TabIndex = 0;
            // 
            // btn_send
            // 
            this.btn_send.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn_send.Location = new System.Drawing.Point(240, 0);
            this.btn_send.Name = "btn_send";
            this.btn_send.Size = new System.Drawing.Size(60, 60);
            this.btn_send.TabIndex = 1;
            this.btn_send.Text = "发送";
            this.btn_send.Click += new System.EventHandler(this.btn_send_Click);
            // 
            // UcChat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rtb_msg);
            this.Controls.Add(this.pn_input);
            this.Controls.Add(this.pn_title);
            this.Name = "UcChat";
            this.Size = new System.Drawing.Size(300, 768);
            this.pn_title.ResumeLayout(false);
            this.pn_input.ResumeLayout(false);
            this.pn_input.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pn_title;
        private System.Windows.Forms.Label lbl_title;
        private System.Windows.Forms.Label lbl_close;
        private System.Windows.Forms.RichTextBox rtb_msg;
        private System.Windows.Forms.Panel pn_input;
        private System.Windows.Forms.TextBox txt_input;
        private System.Windows.Forms.Button btn_send;
    }
}
