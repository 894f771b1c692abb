using System.ComponentModel;

namespace JCHG
{
    partial class FormPopItems
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components = null;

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

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.flpmain = new System.Windows.Forms.FlowLayoutPanel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // flpmain
            // 
            this.flpmain.AutoSize = true;
            this.flpmain.BackColor = System.Drawing.Color.White;
            this.flpmain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpmain.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpmain.Location = new System.Drawing.Point(0, 0);
            this.flpmain.Margin = new System.Windows.Forms.Padding(0);
            this.flpmain.Name = "flpmain";
            this.flpmain.Size = new System.Drawing.Size(10, 10);
            this.flpmain.TabIndex = 0;
            // 
            // FormPopItems
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(10, 10);
            this.Controls.Add(this.flpmain);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.HelpButton = true;
            this.Name = "FormPopItems";
            this.RightToLeftLayout = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FormPopItems";
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.Color.White;
            this.Deactivate += new System.EventHandler(this.FormPopItems_Deactivate);
            this.Load += new System.EventHandler(this.FormPopItems_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flpmain;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
