namespace JCHG
{
    partial class JCItem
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JCItem));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.flpmain = new System.Windows.Forms.FlowLayoutPanel();
            this.pnright = new System.Windows.Forms.Panel();
            this.pnleft = new System.Windows.Forms.Panel();
            this.pbmain = new System.Windows.Forms.PictureBox();
            this.pbresult = new System.Windows.Forms.PictureBox();
            this.audioplayer = new MultiPlayer.SimpleAudioPlayer();
            this.label1 = new System.Windows.Forms.Label();
            this.pnright.SuspendLayout();
            this.pnleft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbmain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbresult)).BeginInit();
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
            this.flpmain.Size = new System.Drawing.Size(449, 327);
            this.flpmain.TabIndex = 1;
            // 
            // pnright
            // 
            this.pnright.Controls.Add(this.flpmain);
            this.pnright.Location = new System.Drawing.Point(479, 101);
            this.pnright.Name = "pnright";
            this.pnright.Size = new System.Drawing.Size(449, 327);
            this.pnright.TabIndex = 3;
            // 
            // pnleft
            // 
            this.pnleft.BackColor = System.Drawing.Color.White;
            this.pnleft.Controls.Add(this.pbmain);
            this.pnleft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnleft.Location = new System.Drawing.Point(0, 0);
            this.pnleft.Name = "pnleft";
            this.pnleft.Size = new System.Drawing.Size(458, 500);
            this.pnleft.TabIndex = 7;
            // 
            // pbmain
            // 
            this.pbmain.BackColor = System.Drawing.Color.White;
            this.pbmain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbmain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbmain.Location = new System.Drawing.Point(0, 0);
            this.pbmain.Name = "pbmain";
            this.pbmain.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.pbmain.Size = new System.Drawing.Size(458, 500);
            this.pbmain.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbmain.TabIndex = 1;
            this.pbmain.TabStop = false;
            // 
            // pbresult
            // 
            this.pbresult.BackColor = System.Drawing.Color.Transparent;
            this.pbresult.BackgroundImage = global::JCHG.Properties.Resources.QRight;
            this.pbresult.Location = new System.Drawing.Point(794, 35);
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
            this.audioplayer.StartTime = 0D;
            this.audioplayer.TabIndex = 2;
            this.audioplayer.Type = "waiting";
            this.audioplayer.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(791, 1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(125, 12);
            this.label1.TabIndex = 10;
            this.label1.Text = "敲击回车键，提交答案";
            this.label1.Visible = false;
            // 
            // JCItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pnleft);
            this.Controls.Add(this.pbresult);
            this.Controls.Add(this.pnright);
            this.Controls.Add(this.audioplayer);
            this.Name = "JCItem";
            this.Size = new System.Drawing.Size(920, 500);
            this.pnright.ResumeLayout(false);
            this.pnleft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbmain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbresult)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flpmain;
        private System.Windows.Forms.PictureBox pbmain;
        private System.Windows.Forms.ToolTip toolTip1;
        private MultiPlayer.SimpleAudioPlayer audioplayer;
        private System.Windows.Forms.Panel pnright;
        private System.Windows.Forms.PictureBox pbresult;
        private System.Windows.Forms.Panel pnleft;
        private System.Windows.Forms.Label label1;
    }
}
