using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MemoryChinese.UC
{
	public partial class BigUCSentenceWord : UCChineseWordItemBase
	{
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lblcontentbase = new Label();
			this.lblcontenttop = new Label();
			this.pnoption = new Panel();
			base.SuspendLayout();
			this.lblcontentbase.Font = new System.Drawing.Font("宋体", 21.25f, System.Drawing.FontStyle.Bold);
			this.lblcontentbase.Location = new System.Drawing.Point(0, 0);
			this.lblcontentbase.Margin = new System.Windows.Forms.Padding(0);
			this.lblcontentbase.Name = "lblcontentbase";
			this.lblcontentbase.Size = new System.Drawing.Size(850, 200);
			this.lblcontentbase.TabIndex = 0;
			this.lblcontentbase.Text = "      藉";
			this.lblcontentbase.TextAlign = ContentAlignment.MiddleCenter;
			this.lblcontenttop.BackColor = Color.Transparent;
			this.lblcontenttop.Font = new Font("宋体", 27.75f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.lblcontenttop.ForeColor = Color.Red;
			this.lblcontenttop.Location = new Point(0, 0);
			this.lblcontenttop.Margin = new Padding(0);
			this.lblcontenttop.Name = "lblcontenttop";
			this.lblcontenttop.Size = new Size(850, 200);
			this.lblcontenttop.TabIndex = 0;
			this.lblcontenttop.Text = "杯盘狼藉";
			this.lblcontenttop.TextAlign = ContentAlignment.MiddleCenter;
			this.pnoption.Anchor = (AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom);
			this.pnoption.Location = new Point(205, 249);
			this.pnoption.Name = "pnoption";
			this.pnoption.Size = new Size(446, 216);
			this.pnoption.TabIndex = 1;
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.FromArgb(99, 160, 126);
			base.Controls.Add(this.pnoption);
			base.Controls.Add(this.lblcontenttop);
			base.Controls.Add(this.lblcontentbase);
			base.Margin = new Padding(0);
			base.Name = "BigUCSentenceWord";
			base.Size = new Size(850, 478);
			base.ResumeLayout(false);
		}

		private IContainer components = null;

		private Label lblcontentbase;

		private Label lblcontenttop;

		private Panel pnoption;
	}
}
