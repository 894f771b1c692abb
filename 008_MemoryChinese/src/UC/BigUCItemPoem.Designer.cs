using System.ComponentModel;

namespace MemoryChinese.UC
{
	public partial class BigUCItemPoem : UCChineseWordItemBase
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
			base.SuspendLayout();
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Name = "BigUCItemPoem";
			base.Size = new System.Drawing.Size(927, 469);
			base.ResumeLayout(false);
		}

		private IContainer components = null;
	}
}
