/*
 * Draws marked-up text wrapped to the control's width and sets its own Height to fit. SetContent
 * stores the text and calls LayoutContent. LayoutContent parses the markup into per-character
 * styles, measures each character on a scratch bitmap, and groups characters into lines and
 * same-style runs. OnPaint only replays the stored BookLine and BookRun objects. Layout is redone
 * when the width, Font or ForeColor changes, and the bold font is disposed and recreated on each
 * layout.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace MarkerForm.GUI
{
    /// <summary>
    /// 标记文本显示控件：按宽度折行显示文本，高度随内容变化。
    /// 标记：\flabel 标签样式，\fcent 强调样式，\ftext 回到正文样式，\emp 一个全角空格；
    /// 其他以反斜杠开头的内容原样显示
    /// </summary>
    public class BookViewer : Control
    {
        #region 字段

        /// <summary>
        /// 段落首行缩进（像素）
        /// </summary>
        public float parindent = 0;

        /// <summary>
        /// Never null, because SetContent and ReleaseResource both store "" in place of null, so
        /// ParseContent can read Length directly.
        /// </summary>
        private string content = "";
        private bool isMarked;
        /// <summary>
        /// 标签和强调样式用的粗体
        /// </summary>
        private Font boldFont;
        private List<BookLine> lines = new List<BookLine>();
        /// <summary>
        /// Width used by the last layout. The initial -1 never equals a real width, so the first
        /// size change always lays out.
        /// </summary>
        private int layoutWidth = -1;
        private BookViewerAssistant assistant;

        #endregion

        public BookViewer()
        {
            // All drawing happens in OnPaint, double-buffered. ResizeRedraw repaints the whole
            // control on every size change.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            assistant = new BookViewerAssistant(this);
        }

        /// <summary>
        /// 显示辅助，设置底色
        /// </summary>
        public BookViewerAssistant Assistant
        {
            get { return assistant; }
        }

        /// <summary>
        /// 排好的各行
        /// </summary>
        internal List<BookLine> Lines
        {
            get { return lines; }
        }

        /// <summary>
        /// 设置显示内容
        /// </summary>
        /// <param name="text">内容</param>
        /// <param name="contentId">内容所属资源ID</param>
        /// <param name="columnId">栏目ID</param>
        /// <param name="isMarked">内容是否带标记（否则按纯文本显示）</param>
        public void SetContent(string text, string contentId, string columnId, bool isMarked)
        {
            // Layout runs immediately, so Height is already updated when this returns.
            content = text ?? "";
            this.isMarked = isMarked;
            LayoutContent();
        }

        /// <summary>
        /// 释放字体并清空内容
        /// </summary>
        public void ReleaseResource()
        {
            content = "";
            lines.Clear();
            DisposeFonts();
            Invalidate();
        }

        private void DisposeFonts()
        {
            if (boldFont != null)
            {
                boldFont.Dispose();
                boldFont = null;
            }
        }

        #region 排版

        /// <summary>
        /// 把标记文本拆成逐字的样式：0 正文，1 标签，2 强调
        /// </summary>
        private List<KeyValuePair<char, int>> ParseContent()
        {
            // Each entry pairs a shown character with the style in force. For example, "a\flabel
            // b" yields ('a',0) and ('b',1), and the space after the command is dropped.
            List<KeyValuePair<char, int>> chars = new List<KeyValuePair<char, int>>();
            int style = 0;
            int i = 0;
            while (i < content.Length)
            {
                char c = content[i];
                if (isMarked && c == '\\')
                {
                    int j = i + 1;
                    // The command name is the run of ASCII letters after the backslash, so "\emp中"
                    // stops at the Chinese character and "\fcent2" stops before the digit.
                    while (j < content.Length && char.IsLetter(content[j]) && content[j] < 128)
                    {
                        j++;
                    }
                    string cmd = content.Substring(i + 1, j - i - 1);
                    // An unknown name such as "\x" falls through: the backslash is kept as an
                    // ordinary character and the letters follow as text.
                    int newStyle = cmd == "ftext" ? 0 : cmd == "flabel" ? 1 : cmd == "fcent" ? 2 : -1;
                    if (newStyle >= 0 || cmd == "emp")
                    {
                        if (cmd == "emp")
                        {
                            // \emp adds one full-width space in the current style and leaves the
                            // style unchanged.
                            chars.Add(new KeyValuePair<char, int>('\u3000', style));
                        }
                        else
                        {
                            style = newStyle;
                        }
                        // 命令后的一个空格只作分隔
                        i = j < content.Length && content[j] == ' ' ? j + 1 : j;
                        continue;
                    }
                }
                // Carriage returns are dropped so "\r\n" and "\n" each end a paragraph exactly
                // once.
                if (c != '\r')
                {
                    chars.Add(new KeyValuePair<char, int>(c, style));
                }
                i++;
            }
            return chars;
        }

        private Font StyleFont(int style)
        {
            // Style 0 uses the control's Font; styles 1 and 2 share one bold copy, created on
            // first need after each disposal.
            if (boldFont == null)
            {
                boldFont = new Font(Font, FontStyle.Bold);
            }
            return style == 0 ? Font : boldFont;
        }

        private Color StyleColor(int style)
        {
            // Colours are copied into runs at layout time, so a ForeColor change needs a relayout
            // to show.
            return style == 1 ? Color.FromArgb(0, 80, 160) : style == 2 ? Color.Red : ForeColor;
        }

        /// <summary>
        /// 按宽度折行：换行符另起一段（首行缩进），行满时在最后一个空格后断开，没有空格（如汉字）就在行满处断开
        /// </summary>
        private List<BookLine> LayoutLines(Graphics g, float width)
        {
            List<BookLine> result = new List<BookLine>();
            List<KeyValuePair<char, int>> chars = ParseContent();
            // GenericTypographic removes the default padding, and MeasureTrailingSpaces gives a
            // lone space its real width instead of zero. Together they make the summed widths
            // match what Draw puts on screen.
            StringFormat sf = BookLine.Format;
            float top = 0;
            int i = 0;
            bool paraStart = true;
            while (i < chars.Count)
            {
                // Only a paragraph's first line starts at parindent; wrapped continuation lines
                // start at 0.
                float x = paraStart ? parindent : 0;
                float start = x;
                List<int> idx = new List<int>();
                List<float> widths = new List<float>();
                int next = chars.Count;
                int lastSpace = -1;
                bool paraEnd = false;
                for (int k = i; k < chars.Count; k++)
                {
                    char c = chars[k].Key;
                    if (c == '\n')
                    {
                        next = k + 1;
                        paraEnd = true;
                        break;
                    }
                    // Each character is measured on its own, so x is a plain sum of
                    // single-character widths.
                    float w = g.MeasureString(c.ToString(), StyleFont(chars[k].Value), PointF.Empty, sf).Width;
                    // The idx.Count > 0 test keeps at least one character on every line. A
                    // character wider than the whole width still advances the loop.
                    if (x + w > width && idx.Count > 0)
                    {
                        // A space at the very start of the line is not a break point, because the
                        // test is lastSpace > 0. Example: if "ab cdef" overflows at 'e', the line
                        // keeps "ab " and the next line starts at 'c'.
                        if (lastSpace > 0)
                        {
                            next = idx[lastSpace] + 1;
                            idx.RemoveRange(lastSpace + 1, idx.Count - lastSpace - 1);
                            widths.RemoveRange(lastSpace + 1, widths.Count - lastSpace - 1);
                        }
                        else
                        {
                            // With no usable space, as in Chinese text, the overflowing character
                            // starts the next line.
                            next = k;
                        }
                        break;
                    }
                    if (c == ' ')
                    {
                        lastSpace = idx.Count;
                    }
                    idx.Add(k);
                    widths.Add(w);
                    x += w;
                }

                BookLine line = new BookLine();
                line.Top = top;
                // Starting at the normal font height gives a blank line vertical space; taller
                // runs can only raise it.
                line.Height = Font.GetHeight(g);
                int n = 0;
                while (n < idx.Count)
                {
                    int style = chars[idx[n]].Value;
                    StringBuilder sb = new StringBuilder();
                    BookRun run = new BookRun();
                    run.X = start;
                    run.Font = StyleFont(style);
                    run.Color = StyleColor(style);
                    // Consecutive same-style characters form one run. start adds up the measured
                    // widths, so each run's X is where its first character sits.
                    while (n < idx.Count && chars[idx[n]].Value == style)
                    {
                        sb.Append(chars[idx[n]].Key);
                        start += widths[n];
                        n++;
                    }
                    run.Text = sb.ToString();
                    line.Height = Math.Max(line.Height, run.Font.GetHeight(g));
                    line.Runs.Add(run);
                }
                result.Add(line);
                top += line.Height;
                i = next;
                // The next line gets the paragraph indent only when this line ended at a newline.
                paraStart = paraEnd;
                if (paraEnd && i == chars.Count)
                {
                    // 以换行符结尾时最后还有一个空行
                    BookLine empty = new BookLine();
                    empty.Top = top;
                    empty.Height = Font.GetHeight(g);
                    result.Add(empty);
                    break;
                }
            }
            return result;
        }

        private void LayoutContent()
        {
            // The bold copy is rebuilt from the current Font, so a font change reaches the label
            // and emphasis styles too.
            DisposeFonts();
            // Recorded before Height is set below. The OnSizeChanged raised by that height change
            // then sees the same width and does not lay out again.
            layoutWidth = Width;
            // A 1x1 bitmap provides a Graphics for measuring without the control's own handle.
            using (Bitmap bmp = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                // Padding is taken off the wrap width here and added back as the drawing offset in
                // OnPaint.
                lines = LayoutLines(g, Width - Padding.Horizontal);
            }
            // Empty content gives no lines, so the height is the padding alone. Otherwise the last
            // line's bottom is rounded up: 53.4 becomes 54, plus the padding.
            float bottom = lines.Count > 0 ? lines[lines.Count - 1].Top + lines[lines.Count - 1].Height : 0;
            Height = (int)Math.Ceiling(bottom) + Padding.Vertical;
            Invalidate();
        }

        #endregion

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (BookLine line in lines)
            {
                // Line positions are relative to the content area; the padding is applied here as
                // the offset.
                line.Draw(e.Graphics, Padding.Left, Padding.Top);
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (Width != layoutWidth)
            {
                LayoutContent();
            }
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            // A font change alters every measurement, so the whole layout is redone.
            LayoutContent();
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
            LayoutContent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                DisposeFonts();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// 显示辅助
    /// </summary>
    public class BookViewerAssistant
    {
        private BookViewer viewer;

        public BookViewerAssistant(BookViewer viewer)
        {
            this.viewer = viewer;
        }

        /// <summary>
        /// 设置内容的底色
        /// </summary>
        public void SetUserBackColor(Color color)
        {
            // Only the viewer's BackColor changes; the layout is unaffected.
            viewer.BackColor = color;
        }
    }

    /// <summary>
    /// 排好的一行
    /// </summary>
    internal class BookLine
    {
        /// <summary>
        /// One shared format is used for measuring and drawing, so both follow the same spacing
        /// rules.
        /// </summary>
        internal static readonly StringFormat Format = CreateFormat();
        public float Top;
        public float Height;
        public List<BookRun> Runs = new List<BookRun>();

        private static StringFormat CreateFormat()
        {
            StringFormat sf = (StringFormat)StringFormat.GenericTypographic.Clone();
            sf.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
            return sf;
        }

        /// <summary>
        /// 画出本行，各段底部对齐
        /// </summary>
        public void Draw(Graphics g, float left, float top)
        {
            foreach (BookRun run in Runs)
            {
                using (Brush brush = new SolidBrush(run.Color))
                {
                    // Each run's bottom is aligned with the line's bottom: a run shorter than the
                    // line is pushed down by the difference in heights.
                    g.DrawString(run.Text, run.Font, brush, left + run.X, top + Top + Height - run.Font.GetHeight(g), Format);
                }
            }
        }
    }

    /// <summary>
    /// 一行中样式相同的一段
    /// </summary>
    internal class BookRun
    {
        public string Text;
        public float X;
        public Font Font;
        public Color Color;
    }
}
