/*
 * A multiline text box with a submit label that raises SubmitClick with SourceTxt and the trimmed
 * input. Blank input shows a message and raises nothing. With IsClickOnce, which starts true, the
 * first valid submit also disables the button and makes the box read-only; otherwise every valid
 * click raises the event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MemoryChinese.UC
{
	public class BigUCTextBoxWithSubmit : UserControl
	{
		public string SourceTxt
		{
			get
			{
				return this.sourcetxt;
			}
			set
			{
				this.sourcetxt = value;
			}
		}

		public bool IsClickOnce
		{
			get
			{
				return this.isclickonce;
			}
			set
			{
				this.isclickonce = value;
			}
		}

		/// <summary>
		/// Arguments are the stored SourceTxt and the trimmed user text, in that order.
		/// </summary>
		public event Action<string, string> SubmitClick;

		public BigUCTextBoxWithSubmit()
		{
			this.InitializeComponent();
		}

		private void lbsubmit_Click(object sender, EventArgs e)
		{
			if (this.textBox1.Text == null || this.textBox1.Text.Trim() == "")
			{
				BaseView.MessageBoxForm.Show("请输入有效内容!", "");
				return;
			}
			if (this.isclickonce)
			{
				this.lbsubmit.Enabled = false;
				this.textBox1.ReadOnly = true;
				if (this.SubmitClick != null)
				{
					this.SubmitClick(this.SourceTxt, this.textBox1.Text.Trim());
					return;
				}
			}
			else
			{
				this.isdown = true;
				if (this.SubmitClick != null)
				{
					this.SubmitClick(this.SourceTxt, this.textBox1.Text.Trim());
				}
			}
		}

		/// <summary>
		/// Hovering swaps the button image to yellow and leaving swaps it back to blue.
		/// </summary>
		private void lbsubmit_MouseEnter(object sender, EventArgs e)
		{
			(sender as Label).Image = global::MemoryChinese.Properties.Resources.BtnYellow;
		}

		private void lbsubmit_MouseLeave(object sender, EventArgs e)
		{
			(sender as Label).Image = global::MemoryChinese.Properties.Resources.BtnBlue;
		}

		private void panel1_Paint(object sender, PaintEventArgs e)
		{
		}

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
			this.panel1 = new Panel();
			this.textBox1 = new UtilControl.Other.TextBoxExtend();
			this.lbsubmit = new Label();
			this.panel1.SuspendLayout();
			base.SuspendLayout();
			this.panel1.Anchor = (AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom);
			this.panel1.BackColor = Color.FromArgb(245, 243, 244);
			this.panel1.Controls.Add(this.textBox1);
			this.panel1.Location = new Point(0, 5);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(897, 160);
			this.panel1.TabIndex = 0;
			this.panel1.Paint += new PaintEventHandler(this.panel1_Paint);
			this.textBox1.BorderColor = Color.FromArgb(159, 214, 185);
			this.textBox1.BorderStyle = BorderStyle.FixedSingle;
			this.textBox1.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.textBox1.HotBorderColor = Color.Lime;
			this.textBox1.Location = new Point(11, 14);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new Size(873, 127);
			this.textBox1.TabIndex = 2;
			this.lbsubmit.Cursor = Cursors.Hand;
			this.lbsubmit.Font = new Font("微软雅黑", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.lbsubmit.ForeColor = Color.White;
			this.lbsubmit.Image = global::MemoryChinese.Properties.Resources.BtnBlue;
			this.lbsubmit.Location = new Point(380, 184);
			this.lbsubmit.Name = "lbsubmit";
			this.lbsubmit.Size = new Size(118, 36);
			this.lbsubmit.TabIndex = 1;
			this.lbsubmit.Text = "确定";
			this.lbsubmit.TextAlign = ContentAlignment.MiddleCenter;
			this.lbsubmit.Click += new EventHandler(this.lbsubmit_Click);
			this.lbsubmit.MouseEnter += new EventHandler(this.lbsubmit_MouseEnter);
			this.lbsubmit.MouseLeave += new EventHandler(this.lbsubmit_MouseLeave);
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.panel1);
			base.Controls.Add(this.lbsubmit);
			base.Name = "BigUCTextBoxWithSubmit";
			base.Size = new Size(900, 240);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			base.ResumeLayout(false);
		}

		private string sourcetxt;

		private bool isdown = false;

		private bool isclickonce = true;

		private IContainer components = null;

		private Panel panel1;

		private Label lbsubmit;

		private UtilControl.Other.TextBoxExtend textBox1;
    }
}
