using System;
using System.Drawing;
using System.Windows.Forms;

namespace InstallSubject
{
	partial class FormVersionList
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
        private System.Windows.Forms.Panel pntop;
        private Label lbltitle;
        private Label lblsubtitle;
        private FlowLayoutPanel flpmain;
        private Label lblyes;
        private Label lblno;
        private ToolTip toolTip1;
        private Label lblinfo;

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormVersionList));
            this.pntop = new System.Windows.Forms.Panel();
            this.lbltitle = new System.Windows.Forms.Label();
            this.lblsubtitle = new System.Windows.Forms.Label();
            this.flpmain = new System.Windows.Forms.FlowLayoutPanel();
            this.lblno = new System.Windows.Forms.Label();
            this.lblyes = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblinfo = new System.Windows.Forms.Label();
            this.pntop.SuspendLayout();
            this.SuspendLayout();
            // 
            // pntop
            // 
            this.pntop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(115)))), ((int)(((byte)(81)))));
            this.pntop.Controls.Add(this.lbltitle);
            this.pntop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pntop.Location = new System.Drawing.Point(0, 0);
            this.pntop.Name = "pntop";
            this.pntop.Padding = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.pntop.Size = new System.Drawing.Size(640, 58);
            this.pntop.TabIndex = 0;
            // 
            // lbltitle
            // 
            this.lbltitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(175)))), ((int)(((byte)(124)))));
            this.lbltitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbltitle.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbltitle.ForeColor = System.Drawing.Color.White;
            this.lbltitle.Location = new System.Drawing.Point(0, 0);
            this.lbltitle.Name = "lbltitle";
            this.lbltitle.Size = new System.Drawing.Size(640, 54);
            this.lbltitle.TabIndex = 0;
            this.lbltitle.Text = "版本选择";
            this.lbltitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblsubtitle
            // 
            this.lblsubtitle.AutoSize = true;
            this.lblsubtitle.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblsubtitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(118)))), ((int)(((byte)(118)))), ((int)(((byte)(118)))));
            this.lblsubtitle.Location = new System.Drawing.Point(22, 65);
            this.lblsubtitle.Name = "lblsubtitle";
            this.lblsubtitle.Size = new System.Drawing.Size(212, 27);
            this.lblsubtitle.TabIndex = 1;
            this.lblsubtitle.Text = "请选择您要安装的版本";
            // 
            // flpmain
            // 
            this.flpmain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.flpmain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flpmain.Location = new System.Drawing.Point(40, 102);
            this.flpmain.Name = "flpmain";
            this.flpmain.Size = new System.Drawing.Size(551, 326);
            this.flpmain.TabIndex = 2;
            // 
            // lblno
            // 
            this.lblno.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblno.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblno.ForeColor = System.Drawing.Color.White;
            this.lblno.Image = ((System.Drawing.Image)(resources.GetObject("lblno.Image")));
            this.lblno.Location = new System.Drawing.Point(406, 438);
            this.lblno.Name = "lblno";
            this.lblno.Size = new System.Drawing.Size(99, 33);
            this.lblno.TabIndex = 4;
            this.lblno.Text = "关闭";
            this.lblno.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblno.Click += new System.EventHandler(this.lblno_Click);
            this.lblno.MouseEnter += new System.EventHandler(this.lblyes_MouseEnter);
            this.lblno.MouseLeave += new System.EventHandler(this.lblyes_MouseLeave);
            // 
            // lblyes
            // 
            this.lblyes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblyes.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblyes.ForeColor = System.Drawing.Color.White;
            this.lblyes.Image = global::InstallSubject.Properties.Resources.btnnormal;
            this.lblyes.Location = new System.Drawing.Point(529, 438);
            this.lblyes.Name = "lblyes";
            this.lblyes.Size = new System.Drawing.Size(99, 33);
            this.lblyes.TabIndex = 3;
            this.lblyes.Text = "确定";
            this.lblyes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblyes.Click += new System.EventHandler(this.lblyes_Click);
            this.lblyes.MouseEnter += new System.EventHandler(this.lblyes_MouseEnter);
            this.lblyes.MouseLeave += new System.EventHandler(this.lblyes_MouseLeave);
            // 
            // lblinfo
            // 
            this.lblinfo.ForeColor = System.Drawing.Color.Red;
            this.lblinfo.Location = new System.Drawing.Point(4, 442);
            this.lblinfo.Name = "lblinfo";
            this.lblinfo.Size = new System.Drawing.Size(360, 29);
            this.lblinfo.TabIndex = 5;
            this.lblinfo.Text = "综合版为必装版本，其他版本盘可根据自己需要酌情安装（同学科下，除综合盘外您最多可安装两个版本）";
            this.lblinfo.Visible = false;
            // 
            // FormVersionList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.lblinfo);
            this.Controls.Add(this.lblno);
            this.Controls.Add(this.lblyes);
            this.Controls.Add(this.flpmain);
            this.Controls.Add(this.lblsubtitle);
            this.Controls.Add(this.pntop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormVersionList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "思学通电脑家教1对1（初中网络版）学科安装";
            this.Load += new System.EventHandler(this.FormVersionList_Load);
            this.pntop.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
