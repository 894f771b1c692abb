/*
 * Acts as the single host window. Its client area is fixed at 1600x900 or 1024x768 according to
 * F_Context.SizeMode. Screens, views and dialogs are added to it as child controls and brought to
 * the front, so later ones cover earlier ones. ShowDialog first lays a mask over the whole client
 * area and hands it to the dialog, then places the dialog like a view. GetLocation turns an
 * alignment into a top-left position.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BaseView
{
    /// <summary>
    /// 主窗体：按F_Context.SizeMode定大小，承载Screen、View和对话框
    /// </summary>
    public class FormMain : Form
    {
        public FormMain()
        {
            InitializeComponent();
            // SizeMode is read only here, so it must be set before the form is created.
            if (F_Context.SizeMode == ESizeMode.Size1600)
            {
                this.ClientSize = new Size(1600, 900);
            }
            else
            {
                this.ClientSize = new Size(1024, 768);
            }
        }

        #region --- 显示界面 ---

        /// <summary>
        /// 把Screen显示在当前界面之上，Screen关闭后露出下面的界面
        /// </summary>
        public void ShowScreen(V_Screen screen)
        {
            screen.Location = new Point(0, 0);
            this.Controls.Add(screen);
            screen.BringToFront();
        }

        public void ShowView(V_View view)
        {
            ShowView(view, ContentAlignment.MiddleCenter);
        }

        /// <summary>
        /// 按对齐方式显示View
        /// </summary>
        public void ShowView(V_View view, ContentAlignment align)
        {
            view.Location = GetLocation(view.Size, align);
            this.Controls.Add(view);
            view.BringToFront();
        }

        public void ShowDialog(V_Dialog dialog)
        {
            ShowDialog(dialog, ContentAlignment.MiddleCenter);
        }

        /// <summary>
        /// 在遮罩层之上显示对话框
        /// </summary>
        public void ShowDialog(V_Dialog dialog, ContentAlignment align)
        {
            MaskLayer mask = new MaskLayer();
            mask.Bounds = this.ClientRectangle;
            this.Controls.Add(mask);
            mask.BringToFront();
            // The mask is stored on the dialog. It is added before the dialog, so the dialog,
            // brought to the front afterwards, sits above it.
            dialog.Mask = mask;
            ShowView(dialog, align);
        }

        public void ShowMessage(string msg)
        {
            MessageBoxForm.Show(msg);
        }

        /// <summary>
        /// 计算按对齐方式放置时的位置
        /// </summary>
        private Point GetLocation(Size size, ContentAlignment align)
        {
            // The centre is the default: a 760x480 dialog in a 1024x768 client starts at (132,
            // 144). The two switches then override x and y separately.
            int x = (this.ClientSize.Width - size.Width) / 2;
            int y = (this.ClientSize.Height - size.Height) / 2;
            switch (align)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.BottomLeft:
                    x = 0;
                    break;
                case ContentAlignment.TopRight:
                case ContentAlignment.MiddleRight:
                case ContentAlignment.BottomRight:
                    // A view wider than the client gives a negative x here, and likewise in the
                    // centre case.
                    x = this.ClientSize.Width - size.Width;
                    break;
            }
            switch (align)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.TopCenter:
                case ContentAlignment.TopRight:
                    y = 0;
                    break;
                case ContentAlignment.BottomLeft:
                case ContentAlignment.BottomCenter:
                case ContentAlignment.BottomRight:
                    y = this.ClientSize.Height - size.Height;
                    break;
            }
            return new Point(x, y);
        }

        #endregion

        #region --- Windows Form Designer generated code ---

        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // FormMain
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }

        #endregion
    }
}
