/*
 * A paging bar that shows the row total and the current page, and lets the user move to the first,
 * previous, next or last page. LoadData sets the page, page size and row count from outside
 * without raising anything. The four clickable labels go through GoPage, which checks the target,
 * refreshes the text and button states through ShowInfo, and then raises onPageClick with the new
 * page. OnLayout keeps the auto-sized row of labels centred in the control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace UtilControl.Page
{
    /// <summary>
    /// 分页条：显示总条数和当前页/总页数，点击首页、上一页、下一页、尾页时通知换页
    /// </summary>
    public class PageInfo : UserControl
    {
        #region 换页事件

        /// <summary>
        /// 换页事件参数
        /// </summary>
        public class clickEventArgs : EventArgs
        {
            /// <summary>
            /// 要显示的页码（从1开始）
            /// </summary>
            public int curPage;

            public clickEventArgs(int curPage)
            {
                this.curPage = curPage;
            }
        }

        public delegate void pageClick(object sender, PageInfo.clickEventArgs e);

        /// <summary>
        /// 点击换页按钮且页码改变时触发
        /// </summary>
        public event pageClick onPageClick;

        #endregion

        #region 字段

        /// <summary>
        /// 当前页（从1开始）
        /// </summary>
        public int curPage = 1;
        /// <summary>
        /// Starts at 1 so that PageCount can be computed before LoadData is called.
        /// </summary>
        private int pageSize = 1;
        private int rowsCount;
        private Color bgColor = Color.Empty;
        private FlowLayoutPanel flpButtons;
        private Label lblInfo;
        private Label lblFirst;
        private Label lblPre;
        private Label lblNext;
        private Label lblLast;

        #endregion

        #region 属性

        /// <summary>
        /// 换页按钮的背景色，Empty 时透明
        /// </summary>
        public Color BgColor
        {
            get { return bgColor; }
            set
            {
                bgColor = value;
                Color c = value.IsEmpty ? Color.Transparent : value;
                // Only the four navigation labels get the colour; the info label stays
                // transparent.
                lblFirst.BackColor = lblPre.BackColor = lblNext.BackColor = lblLast.BackColor = c;
            }
        }

        /// <summary>
        /// 总页数，无数据时为0
        /// </summary>
        private int PageCount
        {
            // Ceiling division: 25 rows at 10 per page gives (25 + 9) / 10 = 3 pages, and 0 rows
            // gives 0.
            get { return (rowsCount + pageSize - 1) / pageSize; }
        }

        #endregion

        public PageInfo()
        {
            flpButtons = new FlowLayoutPanel();
            flpButtons.AutoSize = true;
            flpButtons.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            flpButtons.WrapContents = false;
            flpButtons.BackColor = Color.Transparent;
            lblInfo = NewLabel("lblInfo", "", null);
            lblFirst = NewLabel("lblFirst", "首页", delegate { GoPage(1); });
            lblPre = NewLabel("lblPre", "上一页", delegate { GoPage(curPage - 1); });
            lblNext = NewLabel("lblNext", "下一页", delegate { GoPage(curPage + 1); });
            // PageCount is read at click time, so this jumps to the last page of whatever data was
            // last loaded.
            lblLast = NewLabel("lblLast", "尾页", delegate { GoPage(PageCount); });
            flpButtons.Controls.AddRange(new System.Windows.Forms.Control[] { lblInfo, lblFirst, lblPre, lblNext, lblLast });
            Controls.Add(flpButtons);
            ShowInfo();
        }

        private Label NewLabel(string name, string text, EventHandler click)
        {
            Label lbl = new Label();
            lbl.Name = name;
            lbl.Text = text;
            lbl.AutoSize = true;
            lbl.Margin = new Padding(6, 0, 6, 0);
            lbl.Padding = new Padding(4);
            lbl.BackColor = Color.Transparent;
            if (click != null)
            {
                lbl.Cursor = Cursors.Hand;
                lbl.Click += click;
            }
            return lbl;
        }

        /// <summary>
        /// 加载分页信息
        /// </summary>
        /// <param name="curPage">当前页（从1开始）</param>
        /// <param name="pageSize">每页条数</param>
        /// <param name="rowsCount">总条数</param>
        public void LoadData(int curPage, int pageSize, int rowsCount)
        {
            // No event is raised here; the caller's page is stored and shown as given.
            this.curPage = curPage;
            this.pageSize = pageSize;
            this.rowsCount = rowsCount;
            ShowInfo();
        }

        /// <summary>
        /// 换到指定页：页码越界或就是当前页时不做任何事
        /// </summary>
        private void GoPage(int page)
        {
            // Out-of-range targets and the current page return without raising the event. For
            // example, with 3 pages, going to page 3 while already on page 3 does nothing.
            if (page < 1 || page > PageCount || page == curPage)
            {
                return;
            }
            curPage = page;
            // The display is refreshed before handlers run, so they see the new curPage and button
            // states.
            ShowInfo();
            if (onPageClick != null)
            {
                onPageClick(this, new clickEventArgs(page));
            }
        }

        private void ShowInfo()
        {
            // With no rows the current page is shown as 0, giving "共0条  第0/0页".
            lblInfo.Text = "共" + rowsCount + "条  第" + (PageCount == 0 ? 0 : curPage) + "/" + PageCount + "页";
            lblFirst.Enabled = lblPre.Enabled = curPage > 1;
            // When PageCount is 0, this line and the one above disable all four buttons, since
            // curPage 1 is neither above 1 nor below 0.
            lblNext.Enabled = lblLast.Enabled = curPage < PageCount;
            // New label text changes the width of the auto-sized row, so layout is run again to
            // recentre it.
            PerformLayout();
        }

        /// <summary>
        /// 按钮行居中
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // Skips positioning while flpButtons has not been created yet.
            if (flpButtons == null)
            {
                return;
            }
            // Math.Max pins the row to the left or top edge when the control is smaller than the
            // row, instead of pushing it to negative coordinates.
            flpButtons.Location = new Point(Math.Max(0, (Width - flpButtons.Width) / 2), Math.Max(0, (Height - flpButtons.Height) / 2));
        }
    }
}
