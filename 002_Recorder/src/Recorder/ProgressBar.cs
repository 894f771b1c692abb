/*
 * A custom-drawn slider that paints either a rounded track with a 20-pixel drag handle or, in
 * sound mode, a rising triangle with a 10-pixel handle. mWidth1, the filled width in pixels, links
 * the drawing to Value: the Value setter converts a value to a width, and a drag moves the width
 * directly and converts it back to Value on mouse up. All rectangles and paths are rebuilt in
 * OnPaint from the size recorded by OnSizeChanged, and the mouse handlers hit-test against the
 * last painted rectangles. The setters keep MaxValue above MinValue, so the value-to-width
 * division always has a non-zero range.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Drawing.Design;

namespace Recorder
{
    public partial class ProgressBar : Control
    {        
        /// <summary>
        /// Copies of Width and Height, updated in OnSizeChanged and read when painting.
        /// </summary>
        private int mWidth = 100;

        private int mHeight = 10;

        /// <summary>
        /// Filled width in pixels; it is also the handle's X, because the drag rectangle starts at
        /// the progress rectangle's width.
        /// </summary>
        private int mWidth1 = 10;

        /// <summary>
        /// Used only in sound mode, where the fill height grows with its width.
        /// </summary>
        private int mProgressHeight;

        /// <summary>
        /// Empty until the first paint, so setting Value before then yields a fill width of 0.
        /// </summary>
        private Rectangle mBgRect;
        private Rectangle mProgressRect;
        private Rectangle mDragRect;

        private GraphicsPath mBgPath;
        private GraphicsPath mProgressPath;
        private GraphicsPath mDragPath;

        private LinearGradientBrush mBrush1;
        private LinearGradientBrush mDragBrush;
        private LinearGradientBrush mBgBrush;

        /// <summary>
        /// Top and bottom colours of the track's vertical gradient.
        /// </summary>
        private Color mBgColor1 = Color.Aqua;
        private Color mBgColor2 = Color.White;
        /// <summary>
        /// 背景色1
        /// </summary>
        public Color BgColor1
        {
            set
            {
                mBgColor1 = value;
                Invalidate(true);
            }
            get
            {
                return mBgColor1;
            }
        }
        /// <summary>
        /// 背景色2
        /// </summary>
        public Color BgColor2
        {
            set
            {
                mBgColor2 = value;
                Invalidate(true);
            }
            get
            {
                return mBgColor2;
            }
        }

        private Color mColor1 = Color.FromArgb(125, 190, 10);
        private Color mColor2 = Color.FromArgb(162, 217, 63);
        int mMinValue = 0;
        /// <summary>
        /// 最小值
        /// </summary>
        public int MinValue
        {
            set
            {
                mMinValue = value;
                // Pushes the maximum above a new minimum: with max 100, setting min to 150 gives
                // max 151 and a value of 150.
                if (mMinValue >= mMaxValue)
                {
                    mMaxValue = mMinValue + 1;
                    mValue = mMinValue;
                }
                Invalidate();
            }
            get
            {
                return mMinValue;
            }
        }

        private int mMaxValue = 100;
        /// <summary>
        /// 最大值
        /// </summary>      
        public int MaxValue
        {
            set
            {
                mMaxValue = value;
                // Pushes the minimum below a new maximum: with min 0, setting max to 0 gives min
                // -1 and a value of -1.
                if (mMaxValue <= mMinValue)
                { 
                    mMinValue = mMaxValue - 1;
                    mValue = mMinValue;
                }
                Invalidate();
            }
            get
            {
                return mMaxValue;
            }
        }

        private int mValue = 0;

        private bool myMouseDown = false;

        private int mMouseOffX = 0;

        /// <summary>
        /// 值
        /// </summary>  
        public int Value
        {
            set
            {
                // Clamps the value into the range from MinValue to MaxValue.
                if (value >= mMaxValue)
                {
                    mValue = mMaxValue;
                }
                else 
                    if (value < mMinValue)
                    {
                        mValue = mMinValue;
                    }
                    else
                    {
                        mValue = value;
                    }

                // Maps the value onto the travel left after the handle: a 100-pixel track, a
                // 20-pixel handle and value 50 of 0 to 100 give 80 * 50 / 100 = 40 pixels.
                mWidth1 = (int)((mBgRect.Width - mDragRect.Width) * (float)(mValue-mMinValue) / (mMaxValue-mMinValue));
                Invalidate(true);
            }
            get
            {                
                return mValue;
            }
        }

        private bool mIsSound = false;

        /// <summary>
        /// 是否为声音
        /// </summary>
        public bool IsSound
        {
            set
            {
                // The shape switches at the next paint, because OnPaint picks the geometry from
                // this flag.
                mIsSound = value;
                Invalidate(true);
            }
            get
            {                
                return mIsSound;
            }
        }

        public ProgressBar() 
        {
            InitializeComponent();            
        }

        /// <summary>
        /// Registers with a designer container before initialising, so the container disposes it.
        /// </summary>
        public ProgressBar(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        GraphicsPath GetRoundRect(Rectangle rect, float radius)
        {
            return GetRoundRect(rect.X, rect.Y, rect.Width, rect.Height, radius);
        }

        /// <summary>
        /// Builds the outline clockwise from the top edge, with a 90-degree arc at each corner
        /// drawn in a square whose side is twice the radius.
        /// </summary>
        GraphicsPath GetRoundRect(float X, float Y, float width, float height, float radius)
        {
            GraphicsPath gp = new GraphicsPath();
            gp.AddLine(X + radius, Y, X + width - (radius * 2), Y);
            gp.AddArc(X + width - (radius * 2), Y, radius * 2, radius * 2, 270, 90);
            gp.AddLine(X + width, Y + radius, X + width, Y + height - (radius * 2));
            gp.AddArc(X + width - (radius * 2), Y + height - (radius * 2), radius * 2, radius * 2, 0, 90);
            gp.AddLine(X + width - (radius * 2), Y + height, X + radius, Y + height);
            gp.AddArc(X, Y + height - (radius * 2), radius * 2, radius * 2, 90, 90);
            gp.AddLine(X, Y + height - (radius * 2), X, Y + radius);
            gp.AddArc(X, Y, radius * 2, radius * 2, 180, 90);
            gp.CloseFigure();
            return gp;
        }

        GraphicsPath GetTrigon(Rectangle rect)
        {
            return GetTrigon(rect.X, rect.Y, rect.Width, rect.Height);
        }

        /// <summary>
        /// Makes a right triangle from (X, Y) along the baseline to (width, Y) and up to (width, Y
        /// - height). The second point uses width rather than X + width, which matches because both
        /// callers pass X = 0.
        /// </summary>
        GraphicsPath GetTrigon(int X, int Y, int width, int height)
        {
            GraphicsPath gp = new GraphicsPath();
            Point p1 = new Point(X, Y);
            Point p2 = new Point(width, Y);
            Point p3 = new Point(width, Y - height);
            Point[] ps = { p1, p2, p3 };
            gp.AddPolygon(ps);
            gp.CloseFigure();
            return gp;
        }
        /// <summary>
        /// Raised on mouse up after Value is updated, with a null sender.
        /// </summary>
        public event EventHandler Scroll;

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            // Sound mode puts the triangle's baseline at the bottom of the control (Y = mHeight),
            // so it rises to the top edge on the right.
            if (mIsSound)
            {
                //背景
                mBgRect = new Rectangle(0, mHeight, mWidth, mHeight);
                //进度条              
                mProgressHeight = mHeight * mWidth1 / mWidth;
                // The fill triangle keeps the track's slope: height 10, width 100 and a fill of 40
                // give a height of 4, with corners (0,10), (40,10) and (40,6).
                mProgressRect = new Rectangle(0, mHeight, mWidth1, mProgressHeight);

                //拖动快
                mDragRect = new Rectangle(mProgressRect.Width, 0, 10, mHeight);


                mBgPath = GetTrigon(mBgRect);

                mProgressPath = GetTrigon(mProgressRect);

                mDragPath = GetRoundRect(mDragRect, 3);
            }
            else
            {
                //背景
                mBgRect = new Rectangle(0, 0, mWidth, mHeight);                
                //进度条
                mProgressRect = new Rectangle(1, 1, mWidth1, mHeight-1);
                //拖动快
                mDragRect = new Rectangle(mProgressRect.Width, 0, 20, mHeight);


                // The background uses corner radius 3, and the fill, inset one pixel at (1, 1),
                // uses radius 1.
                mBgPath = GetRoundRect(mBgRect, 3);

                mProgressPath = GetRoundRect(mProgressRect, 1);

                mDragPath = GetRoundRect(mDragRect, 3);
            }
         

            // New brushes are created on each paint from the current rectangles.
            mBgBrush = new LinearGradientBrush(mBgRect, 
                mBgColor1, mBgColor2, LinearGradientMode.Vertical);

            // Both gradient ends share one colour, so the handle is a solid fill.
            mDragBrush = new LinearGradientBrush(mDragRect,
                Color.FromArgb(82,135,93),Color.FromArgb(82,135,93), LinearGradientMode.ForwardDiagonal);

            // Fill order is track, then fill, then handle, so the handle sits on top.
            g.FillPath(mBgBrush, mBgPath);

            g.FillPath(Brushes.Green, mProgressPath);            
           
            g.FillPath(mDragBrush, mDragPath);

            g.DrawPath(new Pen(Color.FromArgb(82, 135, 93), 0), mBgPath);

            g.DrawPath(new Pen(Color.Green, 1), mProgressPath);
           
            g.DrawPath(new Pen(Color.FromArgb(82, 135, 93), 1), mDragPath);


        }

        /// <summary>
        /// All three events use the mMouseDown delegate type.
        /// </summary>
        public event mMouseDown onMouseDown;
        public delegate void mMouseDown(MouseEventArgs e);

        public event mMouseDown onMouseMove;
        public delegate void mMouseMove(MouseEventArgs e);

        public event mMouseDown onMouseUp;
        public delegate void mMouseUp(MouseEventArgs e);

        protected override void OnSizeChanged(EventArgs e)
        {
            // Only records the new size; the geometry is rebuilt when the invalidated control
            // repaints.
            mWidth = Width;
            mHeight = Height;
            base.OnSizeChanged(e);
            Invalidate(true);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Starts a drag only when the press lands strictly inside the handle's horizontal
            // span. The vertical test runs from the handle top down by the control height.
            if (e.X > mDragRect.X && e.X < mDragRect.X + mDragRect.Width &&
                    e.Y > mDragRect.Y && e.Y < mDragRect.Y + this.Height)
            {
                if (onMouseDown != null)
                {
                    onMouseDown(e);
                }
                // Remembers the press X, so each move applies only the change since the previous
                // event.
                mMouseOffX = e.X;
                myMouseDown = true;
            }            
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (myMouseDown)
            {
                // Moving from X 50 to 57 adds 7 pixels to the fill.
                mWidth1 += (e.X - mMouseOffX);
                mMouseOffX = e.X;
                // At either end the width is clamped and the value set to the limit, with no
                // repaint or onMouseMove. Inside the range the control repaints and onMouseMove
                // fires, while mValue stays unchanged until mouse up.
                if (mWidth1 < 0)
                {
                    mWidth1 = 0;
                    mValue = mMinValue;
                }
                else
                {
                    if (mWidth1 > mBgRect.Width - mDragRect.Width)
                    {
                        mWidth1 = mBgRect.Width - mDragRect.Width;
                        mValue = mMaxValue;
                    }
                    else
                    {
                        Invalidate();
                        if (onMouseMove != null)
                        {
                            onMouseMove(e);
                        }
                    }
                }
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (myMouseDown)
            {
                // Converts pixels back to a value: a 40-pixel fill on an 80-pixel travel over 0 to
                // 100 gives 50. Going through the Value setter recomputes mWidth1, which snaps the
                // handle to that integer value's position.
                Value = mMinValue + (int)((float)mWidth1 * (mMaxValue - mMinValue) / (mBgRect.Width - mDragRect.Width));
                if (Scroll != null)
                {
                    Scroll(null, e);
                }
                myMouseDown = false;
                if (onMouseUp != null)
                {
                    onMouseUp(e);
                }
            }
        }


    }
}
