/*
 * A text box that draws a one-pixel border over its own painting. The border uses HotBorderColor
 * while the mouse is over the box or it has focus, and BorderColor otherwise. The mouse and focus
 * overrides keep that state and invalidate, so the border is redrawn in the right colour.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace UtilControl.Other
{
    /// <summary>
    /// 可设置边框颜色的文本框，鼠标进入或获得焦点时显示热点边框颜色
    /// </summary>
    public class TextBoxExtend : TextBox
    {
        #region 字段

        /// <summary>
        /// The Win32 paint message.
        /// </summary>
        private const int WM_PAINT = 0x000F;
        private Color borderColor = Color.Gray;
        private Color hotBorderColor = Color.Gray;
        private bool isHot;

        #endregion

        #region 属性

        /// <summary>
        /// 边框颜色
        /// </summary>
        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; Invalidate(); }
        }

        /// <summary>
        /// 鼠标进入或获得焦点时的边框颜色
        /// </summary>
        public Color HotBorderColor
        {
            get { return hotBorderColor; }
            set { hotBorderColor = value; Invalidate(); }
        }

        #endregion

        /// <summary>
        /// 文本框自绘内容后再在四周画边框
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // The base text box paints first, so the border drawn afterwards stays on top of its
            // content.
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT)
            {
                using (Graphics g = CreateGraphics())
                using (Pen pen = new Pen(isHot || Focused ? hotBorderColor : borderColor))
                {
                    // Width - 1 and Height - 1 keep the right and bottom edges of the pen inside
                    // the control.
                    g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                }
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            isHot = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            isHot = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            // Focus changes the border colour through Focused, so a repaint is needed here and on
            // losing focus.
            Invalidate();
            base.OnGotFocus(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            Invalidate();
            base.OnLostFocus(e);
        }
    }
}
