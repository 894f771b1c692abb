/*
 * A vertical slider that paints itself and turns the mouse position into a value from MinValue to
 * MaxValue, with the top as the maximum. A left-button press sets the value at the pointer and
 * starts tracking. Mouse moves keep setting the value until any button is released. Mouse input
 * and assignments from code both go through the Value setter. It clamps the value, repaints, and
 * raises ValueChanged only when the clamped value differs from the current one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Recorder
{
    /// <summary>
    /// 竖直滑块（音量）：上端为最大值，下端为最小值，按下或拖动时取鼠标所在位置的值
    /// </summary>
    public class VScrollBar : Control
    {
        /// <summary>
        /// 滑块的高度
        /// </summary>
        private const int cThumbHeight = 12;

        public delegate void DlgValueChanged(int value);
        /// <summary>
        /// 值改变（拖动或赋值）
        /// </summary>
        public event DlgValueChanged ValueChanged;

        private int mMinValue = 0;
        /// <summary>
        /// 最小值
        /// </summary>
        public int MinValue
        {
            get { return mMinValue; }
            set
            {
                mMinValue = value;
                Invalidate();
            }
        }

        private int mMaxValue = 100;
        /// <summary>
        /// 最大值
        /// </summary>
        public int MaxValue
        {
            get { return mMaxValue; }
            set
            {
                mMaxValue = value;
                Invalidate();
            }
        }

        private int mValue = 0;
        /// <summary>
        /// 值，限在最小值和最大值之间
        /// </summary>
        public int Value
        {
            get { return mValue; }
            set
            {
                // Clamps into range, and yields MinValue if MinValue is above MaxValue. An
                // unchanged result returns early, so dragging over one position raises no repeated
                // events.
                int v = Math.Max(mMinValue, Math.Min(mMaxValue, value));
                if (v == mValue)
                {
                    return;
                }
                mValue = v;
                Invalidate();
                if (ValueChanged != null)
                {
                    ValueChanged(mValue);
                }
            }
        }

        private bool mMouseDown = false;

        public VScrollBar()
        {
            // Owner-drawn and double-buffered. ResizeRedraw repaints on resize because the thumb
            // position depends on Height.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            this.BackColor = Color.FromArgb(247, 247, 247);
            this.Cursor = Cursors.Hand;
        }

        /// <summary>
        /// 滑块可移动的高度
        /// </summary>
        private int TrackHeight
        {
            // The thumb top can travel from 0 to Height minus the thumb height. The value is kept
            // at least 1 so OnPaint and SetValueAt never divide by zero on a very short control.
            get { return Math.Max(1, this.Height - cThumbHeight); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int x = this.Width / 2;
            // The thumb top is proportional to the distance below MaxValue, and the long cast
            // avoids overflow in the product. Example: Height 112, range 0-100 and Value 50 give a
            // track of 100 and a top of 50, so the thumb spans 50 to 62.
            int range = Math.Max(1, mMaxValue - mMinValue);
            int top = (int)((long)TrackHeight * (mMaxValue - mValue) / range);
            using (Pen track = new Pen(Color.FromArgb(82, 135, 93), 4))
            {
                // The track runs between the highest and lowest possible thumb centres.
                e.Graphics.DrawLine(track, x, cThumbHeight / 2, x, this.Height - cThumbHeight / 2);
            }
            using (Brush fill = new SolidBrush(Color.FromArgb(77, 175, 123)))
            {
                e.Graphics.FillRectangle(fill, 2, top, this.Width - 4, cThumbHeight);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
            {
                mMouseDown = true;
                SetValueAt(e.Y);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (mMouseDown)
            {
                SetValueAt(e.Y);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            mMouseDown = false;
        }

        /// <summary>
        /// 鼠标纵坐标换成值：滑块中心在最上时为最大值，在最下时为最小值
        /// </summary>
        private void SetValueAt(int y)
        {
            // Subtracts half the thumb so the pointer sits at the thumb centre, then inverts. On a
            // 112-high control with range 0-100, y 56 gives pos 50 and value 100 - 100*50/100 =
            // 50, which matches the paint example.
            int pos = Math.Max(0, Math.Min(TrackHeight, y - cThumbHeight / 2));
            this.Value = mMaxValue - (int)((long)(mMaxValue - mMinValue) * pos / TrackHeight);
        }
    }
}
