using System;
using BaseView;


namespace JCHG
{
    partial class BigJCMain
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
            this.flpmain = new System.Windows.Forms.FlowLayoutPanel();
            this.lbltitle = new System.Windows.Forms.Label();
            this.pageInfo1 = new UtilControl.Page.PageInfo();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flpmain
            // 
            this.flpmain.BackColor = System.Drawing.Color.White;
            this.flpmain.Location = new System.Drawing.Point(33, 86);
            this.flpmain.Name = "flpmain";
            this.flpmain.Size = new System.Drawing.Size(1140, 596);
            this.flpmain.TabIndex = 0;
            // 
            // lbltitle
            // 
            this.lbltitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(175)))), ((int)(((byte)(123)))));
            this.lbltitle.Font = new System.Drawing.Font("微软雅黑", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbltitle.ForeColor = System.Drawing.Color.White;
            this.lbltitle.Location = new System.Drawing.Point(407, 1);
            this.lbltitle.Name = "lbltitle";
            this.lbltitle.Size = new System.Drawing.Size(346, 53);
            this.lbltitle.TabIndex = 14;
            this.lbltitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pageInfo1
            // 
            this.pageInfo1.BackColor = System.Drawing.Color.White;
            this.pageInfo1.BgColor = System.Drawing.Color.White;
            this.pageInfo1.ForeColor = System.Drawing.Color.Green;
            this.pageInfo1.Location = new System.Drawing.Point(309, 688);
            this.pageInfo1.Name = "pageInfo1";
            this.pageInfo1.Size = new System.Drawing.Size(539, 40);
            this.pageInfo1.TabIndex = 1;
            this.pageInfo1.onPageClick += new UtilControl.Page.PageInfo.pageClick(this.pageInfo1_onPageClick);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(175)))), ((int)(((byte)(123)))));
            this.panel1.Controls.Add(this.lbltitle);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1200, 55);
            this.panel1.TabIndex = 2;
            // 
            // BigJCMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::JCHG.Properties.Resources.L_Background;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pageInfo1);
            this.Controls.Add(this.flpmain);
            this.Name = "BigJCMain";
            this.Size = new System.Drawing.Size(1200, 752);
            this.Load += new System.EventHandler(this.JCMain_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        protected System.Windows.Forms.FlowLayoutPanel flpmain;
        private System.Windows.Forms.Label lbltitle;
        protected UtilControl.Page.PageInfo pageInfo1;
        private System.Windows.Forms.Panel panel1;
     

   


    }
}
