/*
 * Draws a clickable control whose face is one of four images, chosen by the enabled, mouse-over
 * and left-button-down state, with optional text centred on top. The mouse overrides set isEnter
 * and isDown and invalidate. OnPaint then asks CurrentImage for the image, which falls back to the
 * leave image for any unset one, and stretches it over the client area. The image and text setters
 * also invalidate, so changes show on the next paint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace UtilControl.Other
{
    /// <summary>
    /// 图片按钮：按状态显示离开、进入、按下、禁用四张图片，可叠加文字
    /// </summary>
    public class ImageButton : System.Windows.Forms.Control
    {
        #region 字段

        private string btn_Text = "";
        private Image imageLeave;
        private Image imageEnter;
        private Image downImage;
        private Image disableImage;
        private string toopTip_Text;
        /// <summary>
        /// Owned by this control and released in Dispose.
        /// </summary>
        private ToolTip toolTip = new ToolTip();
        private bool isEnter;
        private bool isDown;

        #endregion

        #region 属性

        /// <summary>
        /// 按钮上居中显示的文字
        /// </summary>
        public string Btn_Text
        {
            get { return btn_Text; }
            // Null is stored as an empty string, so OnPaint's comparison with "" is enough to skip
            // drawing text.
            set { btn_Text = value ?? ""; Invalidate(); }
        }

        /// <summary>
        /// 鼠标离开（常态）时的图片
        /// </summary>
        public Image ImageLeave
        {
            get { return imageLeave; }
            set { imageLeave = value; Invalidate(); }
        }

        /// <summary>
        /// 鼠标进入时的图片，为空时用常态图片
        /// </summary>
        public Image ImageEnter
        {
            get { return imageEnter; }
            set { imageEnter = value; Invalidate(); }
        }

        /// <summary>
        /// 鼠标按下时的图片，为空时用进入图片
        /// </summary>
        public Image DownImage
        {
            get { return downImage; }
            set { downImage = value; Invalidate(); }
        }

        /// <summary>
        /// 禁用时的图片，为空时用常态图片
        /// </summary>
        public Image DisableImage
        {
            get { return disableImage; }
            set { disableImage = value; Invalidate(); }
        }

        /// <summary>
        /// 鼠标停留时的提示文字，为空时不提示
        /// </summary>
        public string ToopTip_Text
        {
            get { return toopTip_Text; }
            set
            {
                toopTip_Text = value;
                // For a null or empty value, null is passed, which removes the tip for this
                // control.
                toolTip.SetToolTip(this, string.IsNullOrEmpty(value) ? null : value);
            }
        }

        #endregion

        public ImageButton()
        {
            // UserPaint with AllPaintingInWmPaint and OptimizedDoubleBuffer lets OnPaint draw the
            // whole face into a buffer. ResizeRedraw repaints on every size change, since the
            // image is stretched to the client area.
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint
                | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// 当前状态应显示的图片
        /// </summary>
        private Image CurrentImage()
        {
            if (!Enabled)
            {
                // The disabled state wins over every mouse state. For example, a disabled button
                // under the pointer with no disable image shows the leave image.
                return disableImage ?? imageLeave;
            }
            // The down image shows only while the pointer is still over the button as well as
            // pressed.
            if (isDown && isEnter)
            {
                return downImage ?? imageEnter ?? imageLeave;
            }
            if (isEnter)
            {
                return imageEnter ?? imageLeave;
            }
            return imageLeave;
        }

        #region 绘制与鼠标状态

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Image img = CurrentImage();
            if (img != null)
            {
                e.Graphics.DrawImage(img, ClientRectangle);
            }
            if (btn_Text != "")
            {
                TextRenderer.DrawText(e.Graphics, btn_Text, Font, ClientRectangle, ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            isEnter = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            isEnter = false;
            // Leaving also clears the pressed state, so the down image is not shown again until a
            // new left press.
            isDown = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Only the left button sets the pressed look; other buttons just go on to the base
            // handler.
            if (e.Button == MouseButtons.Left)
            {
                isDown = true;
                Invalidate();
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            isDown = false;
            Invalidate();
            base.OnMouseUp(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            // Drops any press in progress, so a re-enabled button does not come back showing the
            // down image.
            isDown = false;
            Invalidate();
            base.OnEnabledChanged(e);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
