namespace ZalteVia.UC
{
    partial class UCLessonRow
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
            this.lblDetail = new System.Windows.Forms.Label();
            this.lblEnter = new System.Windows.Forms.Label();
            this.panelDownload = new System.Windows.Forms.Panel();
            this.lblDownLoad = new System.Windows.Forms.Label();
            this.lblBottom = new System.Windows.Forms.Label();
            this.lblText1 = new System.Windows.Forms.Label();
            this.lblText3 = new System.Windows.Forms.Label();
            this.lblCancel = new System.Windows.Forms.Label();
            this.lblStart = new System.Windows.Forms.Label();
            this.lblText2 = new System.Windows.Forms.Label();
            this.panelDownload.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDetail
            // 
            this.lblDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDetail.AutoSize = true;
            this.lblDetail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDetail.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblDetail.Location = new System.Drawing.Point(668, 16);
            this.lblDetail.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDetail.Name = "lblDetail";
            this.lblDetail.Size = new System.Drawing.Size(74, 21);
            this.lblDetail.TabIndex = 1;
            this.lblDetail.Text = "详细信息";
            this.lblDetail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDetail.Click += new System.EventHandler(this.lblDetail_Click);
            // 
            // lblEnter
            // 
            this.lblEnter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEnter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblEnter.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblEnter.ForeColor = System.Drawing.Color.White;
            this.lblEnter.Image = global::ZalteVia.Properties.Resources.play_new_1;
            this.lblEnter.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblEnter.Location = new System.Drawing.Point(750, 14);
            this.lblEnter.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEnter.Name = "lblEnter";
            this.lblEnter.Size = new System.Drawing.Size(35, 32);
            this.lblEnter.TabIndex = 2;
            this.lblEnter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblEnter.Click += new System.EventHandler(this.lblEnter_Click);
            this.lblEnter.MouseEnter += new System.EventHandler(this.lblEnter_MouseEnter);
            this.lblEnter.MouseLeave += new System.EventHandler(this.lblEnter_MouseLeave);
            // 
            // panelDownload
            // 
            this.panelDownload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelDownload.Controls.Add(this.lblDownLoad);
            this.panelDownload.Controls.Add(this.lblText3);
            this.panelDownload.Controls.Add(this.lblCancel);
            this.panelDownload.Controls.Add(this.lblText2);
            this.panelDownload.Controls.Add(this.lblText1);
            this.panelDownload.Controls.Add(this.lblStart);
            this.panelDownload.Location = new System.Drawing.Point(465, 0);
            this.panelDownload.Name = "panelDownload";
            this.panelDownload.Size = new System.Drawing.Size(200, 55);
            this.panelDownload.TabIndex = 10;
            // 
            // lblDownLoad
            // 
            this.lblDownLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDownLoad.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDownLoad.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblDownLoad.Image = global::ZalteVia.Properties.Resources.new_download1;
            this.lblDownLoad.Location = new System.Drawing.Point(11, 7);
            this.lblDownLoad.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDownLoad.Name = "lblDownLoad";
            this.lblDownLoad.Size = new System.Drawing.Size(49, 20);
            this.lblDownLoad.TabIndex = 3;
            this.lblDownLoad.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDownLoad.Click += new System.EventHandler(this.lblDownLoad_Click);
            // 
            // lblBottom
            // 
            this.lblBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
            this.lblBottom.Location = new System.Drawing.Point(0, 57);
            this.lblBottom.Name = "lblBottom";
            this.lblBottom.Size = new System.Drawing.Size(850, 1);
            this.lblBottom.TabIndex = 11;
            this.lblBottom.Text = "label1";
            // 
            // lblText1
            // 
            this.lblText1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblText1.AutoSize = true;
            this.lblText1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(181)))), ((int)(((byte)(190)))));
            this.lblText1.Location = new System.Drawing.Point(8, 31);
            this.lblText1.Name = "lblText1";
            this.lblText1.Size = new System.Drawing.Size(52, 16);
            this.lblText1.TabIndex = 6;
            this.lblText1.Text = "点击下载";
            // 
            // lblText3
            // 
            this.lblText3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblText3.AutoSize = true;
            this.lblText3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(181)))), ((int)(((byte)(190)))));
            this.lblText3.Location = new System.Drawing.Point(162, 31);
            this.lblText3.Name = "lblText3";
            this.lblText3.Size = new System.Drawing.Size(30, 16);
            this.lblText3.TabIndex = 9;
            this.lblText3.Text = "删除";
            // 
            // lblCancel
            // 
            this.lblCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCancel.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblCancel.Image = global::ZalteVia.Properties.Resources.new_cancel_1;
            this.lblCancel.Location = new System.Drawing.Point(166, 9);
            this.lblCancel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCancel.Name = "lblCancel";
            this.lblCancel.Size = new System.Drawing.Size(17, 17);
            this.lblCancel.TabIndex = 5;
            this.lblCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCancel.Click += new System.EventHandler(this.lblCancel_Click);
            // 
            // lblStart
            // 
            this.lblStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStart.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblStart.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblStart.Image = global::ZalteVia.Properties.Resources.new_start_1;
            this.lblStart.Location = new System.Drawing.Point(97, 10);
            this.lblStart.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new System.Drawing.Size(16, 16);
            this.lblStart.TabIndex = 7;
            this.lblStart.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblStart.Click += new System.EventHandler(this.lblStart_Click);
            // 
            // lblText2
            // 
            this.lblText2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblText2.AutoSize = true;
            this.lblText2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(181)))), ((int)(((byte)(190)))));
            this.lblText2.Location = new System.Drawing.Point(92, 31);
            this.lblText2.Name = "lblText2";
            this.lblText2.Size = new System.Drawing.Size(30, 16);
            this.lblText2.TabIndex = 8;
            this.lblText2.Text = "继续";
            // 
            // UCLessonRow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblBottom);
            this.Controls.Add(this.panelDownload);
            this.Controls.Add(this.lblEnter);
            this.Controls.Add(this.lblDetail);
            this.Font = new System.Drawing.Font("微软雅黑", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "UCLessonRow";
            this.Size = new System.Drawing.Size(850, 58);
            this.MouseEnter += new System.EventHandler(this.UCLessonRow_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.UCLessonRow_MouseLeave);
            this.panelDownload.ResumeLayout(false);
            this.panelDownload.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label lblDetail;
        private System.Windows.Forms.Panel panelDownload;
        private System.Windows.Forms.Label lblBottom;
        public System.Windows.Forms.Label lblEnter;
        public System.Windows.Forms.Label lblDownLoad;
        private System.Windows.Forms.Label lblText3;
        private System.Windows.Forms.Label lblCancel;
        private System.Windows.Forms.Label lblText2;
        private System.Windows.Forms.Label lblText1;
        public System.Windows.Forms.Label lblStart;
    }
}
