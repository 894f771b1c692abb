/*
 * Prints a range of the box's text onto one page, keeping each character's own font and colour.
 * Print reads the font and colour of each character by selecting it, then builds one line at a
 * time. A line ends at a newline, at the last space that still fits, or at the margin width. Print
 * stops once a line would run past the bottom margin and hands each finished line to DrawLine. It
 * restores the selection at the end and returns where the next page starts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace UtilControl.RichTextBoxPrintCtrl
{
    /// <summary>
    /// 可打印的 RichTextBox：把一段字符按各自的字体和颜色排到打印页上
    /// </summary>
    public class RichTextBoxPrintCtrl : RichTextBox
    {
        /// <summary>
        /// 把 charFrom 到 charTo 之间的字符打印在页边距以内，页满即停
        /// </summary>
        /// <param name="charFrom">起始字符位置</param>
        /// <param name="charTo">结束字符位置（不含）</param>
        /// <param name="e">打印页参数</param>
        /// <returns>下一页应开始的字符位置；全部打完时为 charTo</returns>
        public int Print(int charFrom, int charTo, PrintPageEventArgs e)
        {
            // The loop below selects characters one at a time and so moves the selection; it is
            // saved here and restored before returning.
            int selStart = SelectionStart;
            int selLength = SelectionLength;
            Graphics g = e.Graphics;
            Rectangle area = e.MarginBounds;
            string text = Text;
            // Clamped so that a charTo beyond the text cannot index past its end.
            charTo = Math.Min(charTo, text.Length);
            StringFormat sf = (StringFormat)StringFormat.GenericTypographic.Clone();
            // A typographic format that measures trailing spaces gives each space a real width, so
            // spaces count toward the line width.
            sf.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;

            float y = area.Top;
            int i = charFrom;
            while (i < charTo)
            {
                // 排一行：取到换行符、行宽用完或 charTo 为止；行宽用完时在最后一个空格后断开
                List<int> chars = new List<int>();
                List<float> widths = new List<float>();
                List<Font> fonts = new List<Font>();
                List<Color> colors = new List<Color>();
                float x = 0;
                int next = charTo;
                int lastSpace = -1;
                for (int k = i; k < charTo; k++)
                {
                    char c = text[k];
                    if (c == '\n')
                    {
                        // The newline itself is not drawn; the next line starts just after it.
                        next = k + 1;
                        break;
                    }
                    Select(k, 1);
                    Font f = SelectionFont ?? Font;
                    float w = g.MeasureString(c.ToString(), f, PointF.Empty, sf).Width;
                    // The chars.Count > 0 test puts at least one character on every line, so a
                    // character wider than the margins still moves i forward.
                    if (x + w > area.Width && chars.Count > 0)
                    {
                        // Worked case: margin width 100, 20 units per character, text "abc defg".
                        // After "abc d", x is 100; "e" overflows; lastSpace is 3, so "abc " is
                        // kept and the next line starts at "d". A space at position 0 is not used
                        // as a break point.
                        if (lastSpace > 0)
                        {
                            int keep = lastSpace + 1;
                            next = chars[lastSpace] + 1;
                            chars.RemoveRange(keep, chars.Count - keep);
                            widths.RemoveRange(keep, widths.Count - keep);
                            fonts.RemoveRange(keep, fonts.Count - keep);
                            colors.RemoveRange(keep, colors.Count - keep);
                        }
                        else
                        {
                            next = k;
                        }
                        break;
                    }
                    if (c == ' ')
                    {
                        lastSpace = chars.Count;
                    }
                    chars.Add(k);
                    widths.Add(w);
                    fonts.Add(f);
                    colors.Add(SelectionColor);
                    x += w;
                }

                // The line height is the tallest of the control font and every font used on the
                // line; an empty line takes the control font's height.
                float height = Font.GetHeight(g);
                foreach (Font f in fonts)
                {
                    height = Math.Max(height, f.GetHeight(g));
                }
                // 已经打过至少一行时，放不下的行留到下一页
                if (y + height > area.Bottom && y > area.Top)
                {
                    break;
                }
                DrawLine(g, text, chars, widths, fonts, colors, area.Left, y, height, sf);
                y += height;
                // i becomes the first character not yet printed, which is what Print returns if
                // the page fills.
                i = next;
            }
            Select(selStart, selLength);
            return i;
        }

        /// <summary>
        /// 按字体和颜色相同的连续字符分段画出一行，各段底部对齐
        /// </summary>
        private void DrawLine(Graphics g, string text, List<int> chars, List<float> widths, List<Font> fonts, List<Color> colors, float left, float top, float height, StringFormat sf)
        {
            float x = left;
            int n = 0;
            while (n < chars.Count)
            {
                int m = n;
                float w = 0;
                // Extends the run while font and colour stay the same. The characters on a line
                // have consecutive indices, so the run can be drawn from a single Substring.
                while (m < chars.Count && fonts[m].Equals(fonts[n]) && colors[m] == colors[n])
                {
                    w += widths[m];
                    m++;
                }
                using (Brush brush = new SolidBrush(colors[n]))
                {
                    // Each run is drawn so that its bottom meets the line's bottom: top + height
                    // minus the height of the run's font.
                    g.DrawString(text.Substring(chars[n], m - n), fonts[n], brush, x, top + height - fonts[n].GetHeight(g), sf);
                }
                x += w;
                n = m;
            }
        }
    }
}
