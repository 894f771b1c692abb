namespace MemoryChinese.UC
{
    partial class UCSentenceWord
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
            this.lblcontentbase = new System.Windows.Forms.Label();
            this.lblcontenttop = new System.Windows.Forms.Label();
            this.pnoption = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // lblcontentbase
            // 
            this.lblcontentbase.Font = new System.Drawing.Font("宋体", 21.25F, System.Drawing.FontStyle.Bold);
            this.lblcontentbase.Location = new System.Drawing.Point(0, 0);
            this.lblcontentbase.Margin = new System.Windows.Forms.Padding(0);
            this.lblcontentbase.Name = "lblcontentbase";
            this.lblcontentbase.Size = new System.Drawing.Size(791, 181);
            this.lblcontentbase.TabIndex = 0;
            this.lblcontentbase.Text = "      藉";
            this.lblcontentbase.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblcontenttop
            // 
            this.lblcontenttop.BackColor = System.Drawing.Color.Transparent;
            this.lblcontenttop.Font = new System.Drawing.Font("宋体", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblcontenttop.ForeColor = System.Drawing.Color.Red;
            this.lblcontenttop.Location = new System.Drawing.Point(0, 0);
            this.lblcontenttop.Margin = new System.Windows.Forms.Padding(0);
            this.lblcontenttop.Name = "lblcontenttop";
            this.lblcontenttop.Size = new System.Drawing.Size(791, 181);
            this.lblcontenttop.TabIndex = 0;
            this.lblcontenttop.Text = "杯盘狼藉";
            this.lblcontenttop.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnoption
            // 
            this.pnoption.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnoption.Location = new System.Drawing.Point(174, 204);
            this.pnoption.Name = "pnoption";
            this.pnoption.Size = new System.Drawing.Size(446, 184);
            this.pnoption.TabIndex = 1;
            // 
            // UCSentenceWord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(160)))), ((int)(((byte)(126)))));
            this.Controls.Add(this.pnoption);
            this.Controls.Add(this.lblcontenttop);
            this.Controls.Add(this.lblcontentbase);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UCSentenceWord";
            this.Size = new System.Drawing.Size(791, 400);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblcontentbase;
        private System.Windows.Forms.Label lblcontenttop;
        private System.Windows.Forms.Panel pnoption;

    }
}
