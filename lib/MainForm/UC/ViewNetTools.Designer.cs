namespace MainForm.UC
{
    partial class ViewNetTools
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
            this.btn_bbs = new System.Windows.Forms.Button();
            this.btn_chat = new System.Windows.Forms.Button();
            this.btn_pm = new System.Windows.Forms.Button();
            this.btn_js = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btn_bbs
            // 
            this.btn_bbs.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_bbs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_bbs.ForeColor = System.Drawing.Color.White;
            this.btn_bbs.Location = new System.Drawing.Point(8, 110);
            this.btn_bbs.Name = "btn_bbs";
            this.btn_bbs.Size = new System.Drawing.Size(77, 60);
            this.btn_bbs.TabIndex = 0;
            this.btn_bbs.Text = "论坛";
            this.btn_bbs.Click += new System.EventHandler(this.btn_bbs_Click);
            // 
            // btn_chat
            // 
            this.btn_chat.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_chat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_chat.ForeColor = System.Drawing.Color.White;
            this.btn_chat.Location = new System.Drawing.Point(8, 180);
            this.btn_chat.Name = "btn_chat";
            this.btn_chat.Size = new System.Drawing.Size(77, 60);
            this.btn_chat.TabIndex = 1;
            this.btn_chat.Text = "聊天";
            this.btn_chat.Click += new System.EventHandler(this.btn_chat_Click);
            // 
            // btn_pm
            // 
            this.btn_pm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_pm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_pm.ForeColor = System.Drawing.Color.White;
            this.btn_pm.Location = new System.Drawing.Point(8, 250);
            this.btn_pm.Name = "btn_pm";
            this.btn_pm.Size = new System.Drawing.Size(77, 60);
            this.btn_pm.TabIndex = 2;
            this.btn_pm.Text = "排名";
            this.btn_pm.Click += new System.EventHandler(this.btn_pm_Click);
            // 
            // btn_js
            // 
            this.btn_js.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_js.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_js.ForeColor = System.Drawing.Color.White;
            this.btn_js.Location = new System.Drawing.Point(8, 320);
            this.btn_js.Name = "btn_js";
            this.btn_js.Size = new System.Drawing.Size(77, 60);
            this.btn_js.TabIndex = 3;
            this.btn_js.Text = "竞赛";
            this.btn_js.Click += new System.EventHandler(this.btn_js_Click);
            // 
            // ViewNetTools
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.Controls.Add(this.btn_bbs);
            this.Controls.Add(this.btn_chat);
            this.Controls.Add(this.btn_pm);
            this.Controls.Add(this.btn_js);
            this.Name = "ViewNetTools";
            this.Size = new System.Drawing.Size(93, 768);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btn_bbs;
        private System.Windows.Forms.Button btn_chat;
        private System.Windows.Forms.Button btn_pm;
        private System.Windows.Forms.Button btn_js;
    }
}
