/*
 * Base screen for the dictation views: a green 60-high title bar docked at the top, with a centred
 * title and a close label that calls CloseMe. In Size1600 mode the constructor resizes the screen
 * after the designer's 1024 by 768. The bar and title are protected so derived screens can set the
 * text and restack the bar.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BaseView;

namespace MemoryChinese
{
    /// <summary>
    /// 默写课堂的界面：标题栏（标题、关闭）；1600 模式为 1600*900
    /// </summary>
    public class CWordScreen : V_Screen
    {
        public CWordScreen()
        {
            InitializeComponent();
            if (F_Context.SizeMode == ESizeMode.Size1600)
            {
                this.Size = new Size(1600, 900);
            }
        }

        private void lblclose_Click(object sender, EventArgs e)
        {
            CloseMe();
        }

        #region Designer

        protected Panel pntitle;
        protected Label lbltitle;
        private Label lblclose;

        private void InitializeComponent()
        {
            this.pntitle = new Panel();
            this.lbltitle = new Label();
            this.lblclose = new Label();
            this.pntitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // pntitle
            // 
            this.pntitle.BackColor = Color.FromArgb(77, 175, 123);
            this.pntitle.Controls.Add(this.lblclose);
            this.pntitle.Controls.Add(this.lbltitle);
            this.pntitle.Dock = DockStyle.Top;
            this.pntitle.Location = new Point(0, 0);
            this.pntitle.Name = "pntitle";
            this.pntitle.Size = new Size(1024, 60);
            this.pntitle.TabIndex = 0;
            // 
            // lbltitle
            // 
            this.lbltitle.Anchor = AnchorStyles.Top;
            this.lbltitle.Font = new Font("微软雅黑", 21.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbltitle.ForeColor = Color.White;
            this.lbltitle.Location = new Point(112, 8);
            this.lbltitle.Name = "lbltitle";
            this.lbltitle.Size = new Size(800, 44);
            this.lbltitle.TabIndex = 0;
            this.lbltitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblclose
            // 
            this.lblclose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblclose.Cursor = Cursors.Hand;
            this.lblclose.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblclose.ForeColor = Color.White;
            this.lblclose.Image = global::MemoryChinese.Properties.Resources.cwclose0;
            this.lblclose.Location = new Point(970, 10);
            this.lblclose.Name = "lblclose";
            this.lblclose.Size = new Size(40, 40);
            this.lblclose.TabIndex = 1;
            this.lblclose.Text = "×";
            this.lblclose.TextAlign = ContentAlignment.MiddleCenter;
            this.lblclose.Click += new EventHandler(this.lblclose_Click);
            // 
            // CWordScreen
            // 
            this.Controls.Add(this.pntitle);
            this.Name = "CWordScreen";
            this.Size = new Size(1024, 768);
            this.pntitle.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
