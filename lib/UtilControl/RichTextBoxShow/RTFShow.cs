using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace UtilControl.RichTextBoxShow
{
    /// <summary>
    /// RTF 显示框：只读、无边框；换内容或缩放后报告内容大小（ContentsResized），
    /// 缩放比例（ZoomFactor）按比例放大内容中的字号
    /// </summary>
    public class RTFShow : RichTextBox
    {
        #region 字段

        /// <summary>
        /// 当前内容所用的缩放比例，新内容从1开始
        /// </summary>
        private float zoom = 1f;

        /// <summary>
        /// 比例为1时的内容（设置的 RTF，或第一次缩放时的内容），缩放都从它算起
        /// </summary>
        private string rtfAtOne;

        /// <summary>
        /// 上次报告内容大小时的宽度
        /// </summary>
        private int fitWidth = -1;

        #endregion

        public RTFShow()
        {
            BorderStyle = BorderStyle.None;
            ReadOnly = true;
            BackColor = SystemColors.Window;
        }

        #region 属性

        /// <summary>
        /// RTF 内容
        /// </summary>
        public new string Rtf
        {
            get { return base.Rtf; }
            set
            {
                base.Rtf = value;
                ContentChanged();
                // This must come after ContentChanged, which clears rtfAtOne.
                rtfAtOne = value;
            }
        }

        /// <summary>
        /// 纯文本内容
        /// </summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                ContentChanged();
            }
        }

        /// <summary>
        /// 显示比例：1 为原大小
        /// </summary>
        public new float ZoomFactor
        {
            get { return zoom; }
            set
            {
                // An unchanged factor returns at once, so the content is not rebuilt.
                if (value == zoom)
                {
                    return;
                }
                if (rtfAtOne == null)
                {
                    // For content that was set as plain text, the unscaled RTF is captured at the
                    // first zoom.
                    rtfAtOne = base.Rtf;
                }
                zoom = value;
                // \fsN 是以半磅计的字号
                base.Rtf = Regex.Replace(rtfAtOne, @"\\fs(\d+)", delegate (Match m)
                {
                    // For example, \fs24 at 1.5 becomes \fs36. Math.Max keeps very small factors
                    // from producing \fs0.
                    return "\\fs" + Math.Max(1, (int)Math.Round(int.Parse(m.Groups[1].Value) * value));
                });
                FitContents();
            }
        }

        #endregion

        private void ContentChanged()
        {
            zoom = 1f;
            rtfAtOne = null;
            FitContents();
        }

        /// <summary>
        /// 按排好的内容报告所需大小：内容末尾所在行的顶端加上该行字体高度
        /// </summary>
        private void FitContents()
        {
            // 没有窗口句柄时内容还没有排版，等句柄建好后再报告
            if (!IsHandleCreated)
            {
                return;
            }
            // Select is used to read the last character's font, which moves the selection. The
            // selection is saved here and restored afterwards.
            int start = SelectionStart;
            int length = SelectionLength;
            int lineHeight = Font.Height;
            if (TextLength > 0)
            {
                Select(TextLength - 1, 1);
                if (SelectionFont != null)
                {
                    lineHeight = SelectionFont.Height;
                }
                Select(start, length);
            }
            // The width is remembered so that OnSizeChanged skips changes that only affect height.
            fitWidth = Width;
            // 位置相对于可见区，减去首字符的位置得到内容内的位置
            int height = GetPositionFromCharIndex(TextLength).Y - GetPositionFromCharIndex(0).Y + lineHeight + 2;
            // Only the height comes from the content. The reported width is the control's own
            // width.
            OnContentsResized(new ContentsResizedEventArgs(new Rectangle(0, 0, Width, height)));
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            FitContents();
        }

        /// <summary>
        /// 宽度变了，折行跟着变，重新报告内容大小
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (IsHandleCreated && Width != fitWidth)
            {
                FitContents();
            }
        }
    }
}
