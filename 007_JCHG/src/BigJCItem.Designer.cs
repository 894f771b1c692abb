namespace JCHG
{
    partial class BigJCItem
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolTip toolTip1;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BigJCItem));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.flpmain = new System.Windows.Forms.FlowLayoutPanel();
            this.pbresult = new System.Windows.Forms.PictureBox();
            this.audioplayer = new MultiPlayer.SimpleAudioPlayer();
            this.pbmain = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbresult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbmain)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // flpmain
            // 
            this.flpmain.BackColor = System.Drawing.Color.White;
            this.flpmain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.flpmain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpmain.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.flpmain.Location = new System.Drawing.Point(0, 0);
            this.flpmain.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.flpmain.Name = "flpmain";
            this.flpmain.Size = new System.Drawing.Size(416, 146);
            this.flpmain.TabIndex = 1;
            // 
            // pbresult
            // 
            this.pbresult.BackColor = System.Drawing.Color.Transparent;
            this.pbresult.BackgroundImage = global::JCHG.Properties.Resources.QRight;
            this.pbresult.Location = new System.Drawing.Point(3, 6);
            this.pbresult.Name = "pbresult";
            this.pbresult.Size = new System.Drawing.Size(123, 35);
            this.pbresult.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbresult.TabIndex = 6;
            this.pbresult.TabStop = false;
            // 
            // audioplayer
            // 
            this.audioplayer.BackColor = System.Drawing.Color.White;
            this.audioplayer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("audioplayer.BackgroundImage")));
            this.audioplayer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.audioplayer.Cursor = System.Windows.Forms.Cursors.Hand;
            this.audioplayer.ForeColor = System.Drawing.Color.Transparent;
            this.audioplayer.IsCirclePlay = false;
            this.audioplayer.Location = new System.Drawing.Point(0, 0);
            this.audioplayer.MediaFile = "c:\\635\\pb.avi";
            this.audioplayer.Name = "audioplayer";
            this.audioplayer.PlayLenth = 0;
            this.audioplayer.Size = new System.Drawing.Size(99, 99);
            this.audioplayer.StartTime = 0;
            this.audioplayer.TabIndex = 2;
            this.audioplayer.Type = "waiting";
            this.audioplayer.Visible = false;
            // 
            // pbmain
            // 
            this.pbmain.BackColor = System.Drawing.Color.White;
            this.pbmain.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pbmain.Location = new System.Drawing.Point(0, 146);
            this.pbmain.Name = "pbmain";
            this.pbmain.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.pbmain.Size = new System.Drawing.Size(553, 434);
            this.pbmain.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbmain.TabIndex = 1;
            this.pbmain.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.flpmain);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(416, 146);
            this.panel1.TabIndex = 7;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.pbresult);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(421, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(132, 146);
            this.panel2.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(3, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(125, 12);
            this.label1.TabIndex = 9;
            this.label1.Text = "敲击回车键，提交答案";
            this.label1.Visible = false;
            // 
            // BigJCItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.audioplayer);
            this.Controls.Add(this.pbmain);
            this.Name = "BigJCItem";
            this.Size = new System.Drawing.Size(553, 580);
            ((System.ComponentModel.ISupportInitialize)(this.pbresult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbmain)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pbmain;
        private System.Windows.Forms.FlowLayoutPanel flpmain;
        private MultiPlayer.SimpleAudioPlayer audioplayer;
        private System.Windows.Forms.PictureBox pbresult;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
    }
}
