/*
 * A horizontal bar control that draws a grey track, a coloured fill and a round white thumb for a
 * value between 0 and MaxValue. Playback code moves it silently through ChangePos, while a mouse
 * press or a left-button drag sets the value from the pointer's x position and raises
 * eventPosChanged with it. The setters, ChangePos and the mouse path all call Invalidate, so
 * OnPaint redraws from the shared value field.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteVia.UC
{
    /// <summary>
    /// 进度条（播放进度、音量）：点击或拖动时以 0 到 MaxValue 的值触发 eventPosChanged
    /// </summary>
    public class MusicBar : UserControl
    {
        private int barWidth = 4;
        private int maxValue = 100;
        /// <summary>
        /// Kept as a double so mouse and playback positions are not rounded; the Value property
        /// truncates it to int.
        /// </summary>
        private double value;

        /// <summary>
        /// 用户点击或拖动到的值（0 到 MaxValue）
        /// </summary>
        public event Action<double> eventPosChanged;

        /// <summary>
        /// 条的粗细
        /// </summary>
        public int BarWidth
        {
            get { return barWidth; }
            set { barWidth = value; Invalidate(); }
        }

        public int MaxValue
        {
            get { return maxValue; }
            set { maxValue = value; Invalidate(); }
        }

        public int Value
        {
            get { return (int)value; }
            set { this.value = value; Invalidate(); }
        }

        public MusicBar()
        {
            this.DoubleBuffered = true;
            this.Cursor = Cursors.Hand;
        }

        /// <summary>
        /// 按播放位置移动进度（秒），不触发 eventPosChanged
        /// </summary>
        public void ChangePos(double position, double duration)
        {
            // The fraction of the duration, capped at 1, is scaled to MaxValue: position 30 of 120
            // seconds with MaxValue 100 gives 25. A zero or negative duration gives 0.
            value = duration > 0 ? Math.Min(1, position / duration) * maxValue : 0;
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            SetByMouse(e.X);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Only left-button drags move the value; plain hovering changes nothing.
            if (e.Button == MouseButtons.Left)
            {
                SetByMouse(e.X);
            }
        }

        private void SetByMouse(int x)
        {
            // Pointer x maps linearly onto 0..MaxValue and is clamped at both ends, so dragging
            // past an edge gives 0 or MaxValue; x 150 on a 300-pixel bar with MaxValue 100 gives
            // 50. Math.Max(1, Width) avoids dividing by zero when the control has no width.
            value = Math.Max(0, Math.Min(maxValue, (double)x * maxValue / Math.Max(1, Width)));
            Invalidate();
            if (eventPosChanged != null)
            {
                eventPosChanged(value);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int y = (Height - barWidth) / 2;
            // Filled width in pixels; a MaxValue of 0 draws no fill instead of dividing by zero.
            int x = maxValue > 0 ? (int)(value * Width / maxValue) : 0;
            using (Brush back = new SolidBrush(Color.FromArgb(88, 88, 88)))
            using (Brush fore = new SolidBrush(ColorTranslator.FromHtml("#12A284")))
            {
                e.Graphics.FillRectangle(back, 0, y, Width, barWidth);
                e.Graphics.FillRectangle(fore, 0, y, x, barWidth);
                // The thumb is a circle as tall as the control, its left edge at the end of the
                // fill but held back so it stays inside the right edge.
                e.Graphics.FillEllipse(Brushes.White, Math.Min(x, Width - Height), 0, Height - 1, Height - 1);
            }
        }
    }
}
