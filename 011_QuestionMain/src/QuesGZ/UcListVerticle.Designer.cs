namespace QuestionMain.QuesGZ
{
    partial class UcListVerticle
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
            this.components = new System.ComponentModel.Container();
            this.lbtop = new System.Windows.Forms.Label();
            this.lbbottom = new System.Windows.Forms.Label();
            this.flpitems = new System.Windows.Forms.FlowLayoutPanel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lbtop
            // 
            this.lbtop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(184)))), ((int)(((byte)(119)))));
            this.lbtop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbtop.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbtop.ForeColor = System.Drawing.Color.White;
            this.lbtop.Location = new System.Drawing.Point(0, 0);
            this.lbtop.Name = "lbtop";
            this.lbtop.Size = new System.Drawing.Size(241, 21);
            this.lbtop.TabIndex = 0;
            this.lbtop.Text = "︽";
            this.lbtop.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbtop.Click += new System.EventHandler(this.lbtop_Click);
            this.lbtop.MouseEnter += new System.EventHandler(this.lbtop_MouseEnter);
            this.lbtop.MouseLeave += new System.EventHandler(this.lbtop_MouseLeave);
            // 
            // lbbottom
            // 
            this.lbbottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(184)))), ((int)(((byte)(119)))));
            this.lbbottom.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbbottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbbottom.ForeColor = System.Drawing.Color.White;
            this.lbbottom.Location = new System.Drawing.Point(0, 392);
            this.lbbottom.Name = "lbbottom";
            this.lbbottom.Size = new System.Drawing.Size(241, 23);
            this.lbbottom.TabIndex = 1;
            this.lbbottom.Text = "︾";
            this.lbbottom.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbbottom.Click += new System.EventHandler(this.lbbottom_Click);
            this.lbbottom.MouseEnter += new System.EventHandler(this.lbbottom_MouseEnter);
            this.lbbottom.MouseLeave += new System.EventHandler(this.lbbottom_MouseLeave);
            // 
            // flpitems
            // 
            this.flpitems.AutoSize = true;
            this.flpitems.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpitems.BackColor = System.Drawing.Color.White;
            this.flpitems.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpitems.Location = new System.Drawing.Point(0, 24);
            this.flpitems.Margin = new System.Windows.Forms.Padding(0);
            this.flpitems.Name = "flpitems";
            this.flpitems.Size = new System.Drawing.Size(0, 0);
            this.flpitems.TabIndex = 2;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // UcListVerticle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbbottom);
            this.Controls.Add(this.lbtop);
            this.Controls.Add(this.flpitems);
            this.Name = "UcListVerticle";
            this.Size = new System.Drawing.Size(241, 415);
            this.Load += new System.EventHandler(this.UcListVerticle_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbtop;
        private System.Windows.Forms.Label lbbottom;
        private System.Windows.Forms.FlowLayoutPanel flpitems;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Timer timer1;
    }
}
