/*
 * Base control for word items. It holds the entity, a column id and the status code, and lets
 * subclasses report a finished question through the OnfinishQst event. Subclasses override
 * RefreshView to build their layout; the base versions only store the entity or do nothing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MemoryChinese.UC
{
	public class UCChineseWordItemBase : UserControl
	{
		public string Columnid
		{
			get
			{
				return this.columnid;
			}
			set
			{
				this.columnid = value;
			}
		}

		public MemoryChinese.Entity.ChineseWord WordEntity
		{
			get
			{
				return this.wordentity;
			}
			set
			{
				this.wordentity = value;
			}
		}

		public MemoryChinese.Entity.StatusCode StCode
		{
			get
			{
				return this.stcode;
			}
			set
			{
				this.stcode = value;
			}
		}

		/// <summary>
		/// Raised with the word id and whether the answer was right; OnfinishQstDo skips it when no
		/// handler is attached.
		/// </summary>
		public event Action<string, bool> OnfinishQst;

		protected virtual void OnfinishQstDo(string wid, bool isright)
		{
			if (this.OnfinishQst != null)
			{
				this.OnfinishQst(wid, isright);
			}
		}

		public UCChineseWordItemBase()
		{
			this.InitializeComponent();
		}

		public virtual void RefreshView(MemoryChinese.Entity.ChineseWord entity)
		{
			this.WordEntity = entity;
		}

		public virtual void RefreshView()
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
			base.SuspendLayout();
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Name = "UCChineseWordItemBase";
			base.Size = new Size(600, 400);
			base.ResumeLayout(false);
		}

		private string columnid;

		private MemoryChinese.Entity.ChineseWord wordentity;

		private MemoryChinese.Entity.StatusCode stcode;

		private IContainer components = null;
	}
}
