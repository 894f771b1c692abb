namespace PeldaRix.UC
{
	partial class VersionUpdate
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lbtitle = new System.Windows.Forms.Label();
			this.lbupdatebtn = new System.Windows.Forms.Label();
			this.updateControler1 = new PeldaRix.UC.UpdateControler();
			this.SuspendLayout();
			// 
			// lbtitle
			// 
			this.lbtitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbtitle.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lbtitle.ForeColor = System.Drawing.Color.White;
			this.lbtitle.Location = new System.Drawing.Point(0, 0);
			this.lbtitle.Name = "lbtitle";
			this.lbtitle.Padding = new System.Windows.Forms.Padding(16, 0, 0, 0);
			this.lbtitle.Size = new System.Drawing.Size(272, 26);
			this.lbtitle.TabIndex = 0;
			this.lbtitle.Text = "版本名称";
			this.lbtitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbupdatebtn
			// 
			this.lbupdatebtn.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lbupdatebtn.Dock = System.Windows.Forms.DockStyle.Right;
			this.lbupdatebtn.Image = global::PeldaRix.Properties.Resources.update_update1;
			this.lbupdatebtn.Location = new System.Drawing.Point(272, 0);
			this.lbupdatebtn.Name = "lbupdatebtn";
			this.lbupdatebtn.Size = new System.Drawing.Size(35, 26);
			this.lbupdatebtn.TabIndex = 1;
			this.lbupdatebtn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbupdatebtn.Click += new System.EventHandler(this.lbupdatebtn_Click);
			// 
			// updateControler1
			// 
			this.updateControler1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.updateControler1.Location = new System.Drawing.Point(0, 26);
			this.updateControler1.Name = "updateControler1";
			this.updateControler1.Size = new System.Drawing.Size(307, 10);
			this.updateControler1.TabIndex = 2;
			this.updateControler1.Visible = false;
			// 
			// VersionUpdate
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lbtitle);
			this.Controls.Add(this.lbupdatebtn);
			this.Controls.Add(this.updateControler1);
			this.Name = "VersionUpdate";
			this.Size = new System.Drawing.Size(307, 36);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Label lbtitle;
		private System.Windows.Forms.Label lbupdatebtn;
		private UpdateControler updateControler1;
	}
}
