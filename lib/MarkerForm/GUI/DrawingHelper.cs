/*
 * Turns marked text into a list of images, one per laid-out line. The text is laid out in an
 * off-screen BookViewer with a fixed 12-point font, black text and the requested width. Each line
 * in viewer.Lines is then drawn onto its own white bitmap and re-encoded in the requested format.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace MarkerForm.GUI
{
    /// <summary>
    /// 把标记文本画成图片（供打印时插入文档）
    /// </summary>
    public class DrawingHelper
    {
        /// <summary>
        /// 按给定宽度排版标记文本，每行画成一张白底图片
        /// </summary>
        /// <param name="text">带标记的内容</param>
        /// <param name="contentId">内容所属资源ID</param>
        /// <param name="columnId">栏目ID</param>
        /// <param name="width">图片宽度（像素）</param>
        /// <param name="format">图片格式</param>
        /// <returns>各行的图片，按顺序</returns>
        public List<Image> GetContentImgs(string text, string contentId, string columnId, int width, ImageFormat format)
        {
            List<Image> imgs = new List<Image>();
            using (Font font = new Font("宋体", 12f))
            using (BookViewer viewer = new BookViewer())
            {
                viewer.Font = font;
                viewer.ForeColor = Color.Black;
                viewer.Width = width;
                viewer.SetContent(text, contentId, columnId, true);
                foreach (BookLine line in viewer.Lines)
                {
                    using (Bitmap bmp = new Bitmap(width, Math.Max(1, (int)Math.Ceiling(line.Height))))
                    {
                        using (Graphics g = Graphics.FromImage(bmp))
                        {
                            g.Clear(Color.White);
                            // Drawing at minus the line's Top puts a line laid out further down
                            // the viewer at the top of its own bitmap.
                            line.Draw(g, 0, -line.Top);
                        }
                        // The stream is left open because Image.FromStream needs it for as long as
                        // the returned image is used. Re-reading the saved bytes also makes the
                        // result independent of bmp, which is disposed at the end of this block.
                        MemoryStream ms = new MemoryStream();
                        bmp.Save(ms, format);
                        imgs.Add(Image.FromStream(ms));
                    }
                }
            }
            return imgs;
        }
    }
}
