using System;
using System.Windows.Forms;
using System.Drawing;

namespace Sounds
{
    partial class Stop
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
            this.toolTip1 = new System.Windows.Forms.ToolTip();
            this.lblStop = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblStop
            // 
            this.lblStop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblStop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStop.Image = global::Recorder.Properties.Resources.R_Stop;
            this.lblStop.Location = new System.Drawing.Point(0, 0);
            this.lblStop.Name = "lblStop";
            this.lblStop.Size = new System.Drawing.Size(69, 69);
            this.lblStop.TabIndex = 2;
            this.toolTip1.SetToolTip(this.lblStop, "停止");
            this.lblStop.Click += new System.EventHandler(this.lblStop_Click);
            this.lblStop.MouseEnter += new System.EventHandler(this.lblStop_MouseEnter);
            this.lblStop.MouseLeave += new System.EventHandler(this.lblStop_MouseLeave);
            // 
            // Stop
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblStop);
            this.Name = "Stop";
            this.Size = new System.Drawing.Size(69, 69);
            this.Load += new System.EventHandler(this.Stop_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private ToolTip toolTip1;
        private Label lblStop;


    }
}
