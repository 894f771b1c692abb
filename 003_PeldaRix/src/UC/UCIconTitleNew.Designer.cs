namespace PeldaRix.UC
{
    partial class UCIconTitleNew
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbicon = new System.Windows.Forms.Label();
            this.lbtitle = new System.Windows.Forms.Label();
            this.lbdown = new System.Windows.Forms.Label();
            this.updateControler1 = new PeldaRix.UC.UpdateControler();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.删除本课内容ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbicon
            // 
            this.lbicon.BackColor = System.Drawing.Color.Transparent;
            this.lbicon.Location = new System.Drawing.Point(3, 15);
            this.lbicon.Name = "lbicon";
            this.lbicon.Size = new System.Drawing.Size(59, 50);
            this.lbicon.TabIndex = 0;
            this.lbicon.Text = "icon";
            this.lbicon.Paint += new System.Windows.Forms.PaintEventHandler(this.lbicon_Paint);
            this.lbicon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbtitle_MouseClick);
            this.lbicon.MouseEnter += new System.EventHandler(this.lbicon_MouseEnter);
            this.lbicon.MouseLeave += new System.EventHandler(this.lbicon_MouseLeave);
            // 
            // lbtitle
            // 
            this.lbtitle.AutoEllipsis = true;
            this.lbtitle.BackColor = System.Drawing.Color.Transparent;
            this.lbtitle.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbtitle.ForeColor = System.Drawing.Color.Black;
            this.lbtitle.Location = new System.Drawing.Point(68, 0);
            this.lbtitle.Name = "lbtitle";
            this.lbtitle.Size = new System.Drawing.Size(92, 79);
            this.lbtitle.TabIndex = 1;
            this.lbtitle.Text = "title";
            this.lbtitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbtitle.UseMnemonic = false;
            this.lbtitle.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbtitle_MouseClick);
            this.lbtitle.MouseEnter += new System.EventHandler(this.lbtitle_MouseEnter);
            this.lbtitle.MouseLeave += new System.EventHandler(this.lbtitle_MouseLeave);
            // 
            // lbdown
            // 
            this.lbdown.Image = global::PeldaRix.Properties.Resources.update_download;
            this.lbdown.Location = new System.Drawing.Point(137, 59);
            this.lbdown.Name = "lbdown";
            this.lbdown.Size = new System.Drawing.Size(20, 20);
            this.lbdown.TabIndex = 2;
            this.lbdown.Visible = false;
            this.lbdown.Click += new System.EventHandler(this.lbdown_Click);
            this.lbdown.MouseEnter += new System.EventHandler(this.lbdown_MouseEnter);
            this.lbdown.MouseLeave += new System.EventHandler(this.lbdown_MouseLeave);
            // 
            // updateControler1
            // 
            this.updateControler1.Location = new System.Drawing.Point(0, 59);
            this.updateControler1.Name = "updateControler1";
            this.updateControler1.Size = new System.Drawing.Size(160, 20);
            this.updateControler1.TabIndex = 3;
            this.updateControler1.Visible = false;
            this.updateControler1.DeleteClicked += new System.Action<string>(this.updateControler1_DeleteClicked);
            this.updateControler1.PauseClicked += new System.Action<string>(this.updateControler1_PauseClicked);
            this.updateControler1.StartClicked += new System.Action<string>(this.updateControler1_StartClicked);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.删除本课内容ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(149, 26);
            // 
            // 删除本课内容ToolStripMenuItem
            // 
            this.删除本课内容ToolStripMenuItem.Name = "删除本课内容ToolStripMenuItem";
            this.删除本课内容ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.删除本课内容ToolStripMenuItem.Text = "删除本课内容";
            this.删除本课内容ToolStripMenuItem.Click += new System.EventHandler(this.删除本课内容ToolStripMenuItem_Click);
            // 
            // UCIconTitleNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(242)))), ((int)(((byte)(245)))));
            this.BackgroundImage = global::PeldaRix.Properties.Resources.dir_item_bg0;
            this.Controls.Add(this.updateControler1);
            this.Controls.Add(this.lbdown);
            this.Controls.Add(this.lbtitle);
            this.Controls.Add(this.lbicon);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UCIconTitleNew";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.Size = new System.Drawing.Size(160, 79);
            this.Load += new System.EventHandler(this.UCIconTitle_Load);
            this.Click += new System.EventHandler(this.UCIconTitleNew_Click);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.UCIconTitleNew_Paint);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lbicon;
        private System.Windows.Forms.Label lbtitle;
        private System.Windows.Forms.Label lbdown;
        private UpdateControler updateControler1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 删除本课内容ToolStripMenuItem;
    }
}
