/*
 * Hosts one BookViewer at the top-left corner and keeps its width tied to this control's width.
 * SetContent scrolls back to the origin, hands the text to the viewer, then resizes it;
 * OnSizeChanged repeats that resize whenever this control changes size. A click on the viewer is
 * raised again as this control's own Click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MarkerForm.GUI
{
    /// <summary>
    /// 带滚动条的标记文本显示控件：内部的 BookViewer 随本控件的宽度折行，内容超出时滚动
    /// </summary>
    public class BookViewerWrapper : UserControl
    {
        private BookViewer viewer = new BookViewer();

        public BookViewerWrapper()
        {
            viewer.Location = new Point(0, 0);
            // 点击内容等同点击本控件
            viewer.Click += delegate (object sender, EventArgs e) { OnClick(e); };
            Controls.Add(viewer);
        }

        /// <summary>
        /// 显示辅助，设置底色
        /// </summary>
        public BookViewerAssistant Assistant
        {
            get { return viewer.Assistant; }
        }

        /// <summary>
        /// 设置带标记的内容
        /// </summary>
        /// <param name="text">内容</param>
        /// <param name="contentId">内容所属资源ID</param>
        /// <param name="columnId">栏目ID</param>
        public void SetContent(string text, string contentId, string columnId)
        {
            // Text passed through this overload is always treated as marked.
            SetContent(text, contentId, columnId, true);
        }

        /// <summary>
        /// 设置内容
        /// </summary>
        /// <param name="text">内容</param>
        /// <param name="contentId">内容所属资源ID</param>
        /// <param name="columnId">栏目ID</param>
        /// <param name="isMarked">内容是否带标记（否则按纯文本显示）</param>
        public void SetContent(string text, string contentId, string columnId, bool isMarked)
        {
            // Scroll back to the top before new content goes in, so an offset kept from the
            // previous content doesn't carry over.
            AutoScrollPosition = new Point(0, 0);
            viewer.SetContent(text, contentId, columnId, isMarked);
            // Resize after the viewer has its content, because the scroll-bar check compares the
            // viewer's height with this control's height.
            ResetSize();
        }

        /// <summary>
        /// 内容宽度跟随本控件的宽度，内容比本控件高时让出竖滚动条的宽度
        /// </summary>
        public void ResetSize()
        {
            viewer.Width = Width;
            // Example: Width 400 and a viewer taller than this control gives a viewer width of 400
            // minus the scroll-bar width (383 with a 17-pixel bar), so the vertical bar doesn't
            // cover the right edge of the text.
            if (viewer.Height > Height)
            {
                viewer.Width = Width - SystemInformation.VerticalScrollBarWidth;
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            ResetSize();
        }
    }
}
