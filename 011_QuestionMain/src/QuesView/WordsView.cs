/*
 * Draws a short caption between 【 and 】 brackets directly onto the control, with the brackets in
 * one colour and the inner text in another. Each shorter SetContent overload fills in the colour
 * and size defaults it lacks and calls the four-argument version. That version stores the values,
 * rebuilds the font and draws at once, and the Paint handler later redraws the same stored state.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using MarkerCore;

namespace QuestionMain.QuesView
{
    /// <summary>
    /// 【错误分析】文本显示的控件
    /// </summary>
    public partial class WordsView : UserControl
    {
        private String ShowInfo = "错误分析";
        private float FontSize;
        private Color FontColor;
        private Color FontInColor;
        /// <summary>
        /// Replaced on every accepted SetContent call. FontSize is stored alongside it, but drawing
        /// reads only this font.
        /// </summary>
        Font font = new Font("宋体", 12);
        /// <summary>
        /// 构造函数
        /// </summary>
        public WordsView()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 自定义显示内容
        /// </summary>
        /// <param name="showInfo">显示内容</param>
        /// <param name="fontsize">字号大小</param>
        /// <param name="fontcolor">显示字体颜色</param>
        /// <param name="fontInColor">需要设置内字体颜色</param>
        public void SetContent(string showInfo,float fontsize,Color fontcolor,Color fontInColor)
        {
            // Null, empty or whitespace-only text is ignored, and the previous caption, colours
            // and font stay in place.
            if (showInfo == null || showInfo.Trim().Equals(""))
            {
                return;
            }
            ShowInfo = showInfo;
            FontSize = fontsize;
            FontColor = fontcolor;
            FontInColor = fontInColor;
            font = new Font("宋体", fontsize);
            // Draws immediately instead of waiting for the next repaint.
            Write(CreateGraphics());
        }
        /// <summary>
        /// 内容
        /// </summary>
        /// <param name="showInfo">内容</param>
        public void SetContent(string showInfo)
        {
            if (showInfo == null || showInfo.Trim().Equals(""))
            {
                return;
            }
            // Defaults: size 12 with black brackets and black text.
            FontSize = 12;
            FontColor = Color.Black;
            FontInColor = Color.Black;
            SetContent(showInfo, FontSize, FontColor, FontInColor);
        }
        /// <summary>
        /// 显示
        /// </summary>
        /// <param name="showInfo">内容</param>
        /// <param name="fontsize">字体大小</param>
        public void SetContent(string showInfo, float fontsize)
        {
            if (showInfo == null || showInfo.Trim().Equals(""))
            {
                return;
            }
            FontColor = Color.Black;
            FontInColor = Color.Black;
            SetContent(showInfo, fontsize, FontColor, FontInColor);
        }

        /// <summary>
        /// 写显示内容
        /// </summary>
        /// <param name="g"></param>
        private void Write(Graphics g)
        {
            // Positions are measured with the current font. If 【 measures w1 and the caption w2,
            // the opening bracket sits at x = 6, the caption at x = w1 and the closing bracket at
            // x = w1 + w2 - 8, all at y = 1.
            g.Clear(this.BackColor);
            g.DrawString("【", font, new SolidBrush(FontColor), 6, 1);
            g.DrawString(ShowInfo, font, new SolidBrush(FontInColor), g.MeasureString("【", font).Width, 1);
            g.DrawString("】", font, new SolidBrush(FontColor), g.MeasureString(ShowInfo, font).Width + g.MeasureString("【", font).Width - 8, 1);
        }
        /// <summary>
        /// 界面绘制事件
        /// </summary>
        private void ShowWords_Paint(object sender, PaintEventArgs e)
        {
            Write(e.Graphics);
        }
    }
}
