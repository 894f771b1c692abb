/*
 * Shows a catalog tree on the left and a paged list of items for the selected catalog on the
 * right. Loading runs LoadAll, which builds the tree through Init and selects the first node;
 * AfterSelect then calls LoadBaseDgv to fetch the rows and reset the pager, and LoadDgv to fill
 * the grid with the first page. The search button and the Enter key follow the same two steps with
 * the search text as a filter. Pager clicks only call LoadDgv again on the shared dv. A
 * double-click opens the reread form for that row's id.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using BaseView;
using DBLib;
using UtilControl.Rhythm;
using Recorder.DB;
using System.Data;
using UtilControl.Page;

namespace Recorder
{
    public partial class FormReread : V_Screen
    {
        /// <summary>
        /// Set through Catalogid before the form loads. It roots the catalog tree and is the id
        /// used for searching, for name lookups and by the reread form.
        /// </summary>
        private string mCatalogID = "";
        /// <summary>
        /// Rows per page. LoadDgv slices dv in blocks of this size, and LoadBaseDgv passes it to
        /// the pager.
        /// </summary>
        private int pagenum = 20;
        private bool mSearch;
        private TimeSpan ts = new TimeSpan(0);
        /// <summary>
        /// Holds the full result of the last LoadBaseDgv call; each page change reads from it
        /// without querying again.
        /// </summary>
        DataView dv = new DataView();
        private DateTime inTime;
        /// <summary>
        /// Set just before the reread dialog opens.
        /// </summary>
        private DateTime startRereadTime;
        public FormReread()
        {
            InitializeComponent();
        }
        public string Catalogid
        {
            set
            {
                mCatalogID = value;
            }
            get
            {
                return mCatalogID;
            }
        }

        private void Init()
        {
            // Clears the tree before rebuilding it, so calling LoadAll again does not duplicate
            // nodes.
            tvCatalog.Nodes.Clear();
            inTime = DateTime.Now;
            this.dgvReReadList.RowTemplate.Height = 30;
            // With AutoGenerateColumns off, rows go only into the designer columns colid and
            // colname.
            this.dgvReReadList.AutoGenerateColumns = false;
            FormFollowReadDB.GetReReadCatalog(mCatalogID, null, ref tvCatalog);
        }

        private void FormReread_Load(object sender, EventArgs e)
        {
            this.LoadAll();
        }

        /// <summary>
        /// 设置行列表头样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvReReadList_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Acts only on row header cells of data rows; column headers (row -1) and ordinary
            // cells keep their default painting.
            if (e.RowIndex >= 0 && e.ColumnIndex == -1)
            {
                Image headRes;
                // Alternates two header images by row parity: rows 1, 3, 5 get rereadcollhead, and
                // rows 0, 2, 4 get rereadcollhead1.
                if (e.RowIndex % 2 != 0)
                {
                    headRes = Properties.Resources.rereadcollhead;
                }
                else
                {
                    headRes = Properties.Resources.rereadcollhead1;
                }
                // Centres the image in the header cell. A 30-pixel-wide header and a 20-pixel
                // image give an offset of 5; the offset goes negative when the image is larger
                // than the cell.
                int xPosition = (e.CellBounds.Width - headRes.Width) / 2;
                int yPosition = (e.CellBounds.Height - headRes.Height) / 2;
                Rectangle imgRectangle = new Rectangle(e.CellBounds.X + xPosition, e.CellBounds.Y + yPosition, headRes.Width, headRes.Height);
                using (Brush gridBrush = new SolidBrush(this.dgvReReadList.GridColor))
                {
                    using (Brush backColorBrush = new SolidBrush(e.CellStyle.BackColor))
                    {
                        using (Pen gridLinePen = new Pen(gridBrush, 2))
                        {// 擦除单元格背景
                            e.Graphics.FillRectangle(backColorBrush, e.CellBounds);
                            // 画 Cell 边框(底边和右边线)
                            Point point1 = new Point(e.CellBounds.Left + e.CellBounds.Width, e.CellBounds.Top);
                            Point point2 = new Point(e.CellBounds.Left + e.CellBounds.Width, e.CellBounds.Top + e.CellBounds.Height);
                            Point point3 = new Point(e.CellBounds.Left, e.CellBounds.Top + e.CellBounds.Height);
                            Point[] curvePoints = { point1, point2, point3 };
                            // One polyline draws the right edge from top to bottom and then the
                            // bottom edge from right to left.
                            e.Graphics.DrawLines(gridLinePen, curvePoints);
                            e.Graphics.DrawImage(headRes, imgRectangle);
                            // Marks the cell as painted, so the grid does not draw its default
                            // header over the image.
                            e.Handled = true;
                            return;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        /// <param name="catalogID"></param>
        /// <param name="filter"></param>
        private void LoadBaseDgv(string catalogID, string filter)
        {
            // Replaces dv on every catalog change or search; paging only reads the rows fetched
            // here.
            dv = FormFollowReadDB.getLessonContentByFilter(catalogID, filter);
            // With no matches the grid and the pager are emptied; LoadDgv then returns at once.
            if (dv.Count == 0)
            {
                dgvReReadList.Rows.Clear();
                this.pageInfo1.LoadData(1, pagenum, 0);
                MessageBoxForm.Show("未找到相关关键字书目！", DBLib.SbjUtil.Message_Caption);
                return;
            }
            // Resets the pager to page 1 with the new total, so the caller follows this with
            // LoadDgv(1).
            this.pageInfo1.LoadData(1,pagenum,dv.Count);
        }

        private void tvCatalog_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The selected node's Tag is taken as the catalog id, so each node needs a non-null
            // Tag. The search box text is not applied here.
            string catalogID = tvCatalog.SelectedNode.Tag.ToString();
            LoadBaseDgv(catalogID, "");
            LoadDgv(1);
        }

        private void dgvReReadList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-clicks on the column header row (index -1) are ignored.
            if (e.RowIndex < 0)
                return;
            FormFamousReRead form = new FormFamousReRead();           
            // The hidden colid column carries the resid written by LoadDgv.
            form.Contentid = dgvReReadList["colid", e.RowIndex].Value.ToString();
            form.Catalogid = this.mCatalogID;
            form.Init();
            startRereadTime = DateTime.Now;
            // Opens the reread form modally; this handler waits until it closes.
            form.ShowDialog(form);
        }

        internal void  LoadAll()
        {
            Init();            
            this.tvCatalog.Focus();
            // Needs at least one root node after Init. Selecting it raises AfterSelect, which
            // loads its list even when the tree cannot take the focus yet.
            this.tvCatalog.SelectedNode = this.tvCatalog.Nodes[0];
        }
        /// <summary>
        /// 搜索结果
        /// </summary>
        private void Seach_Result()
        {
            // Surrounding spaces are trimmed before the text reaches the query.
            string filter = txtSearch.Text.Trim();
            // Searches within the form's own Catalogid, not the node currently selected in the
            // tree.
            LoadBaseDgv(this.Catalogid, filter);
            LoadDgv(1);
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        /// <param name="pageno">页码</param>
        private void LoadDgv(int pageno)
        {
            // Leaves the grid unchanged when the page starts past the end. With 45 rows and 20 per
            // page, page 3 starts at 40 and loads, while page 4 starts at 60 and returns.
            if (dv == null || dv.Count <= (pageno - 1) * pagenum)
                return;

            dgvReReadList.Rows.Clear();
            int start = (pageno - 1) * pagenum;
            // The upper bound is the smaller of the page end and the row count: page 3 of 45 rows
            // gives c = 45, so rows 40 to 44 are shown.
            int c = (pageno * pagenum) > dv.Count ? dv.Count : (pageno * pagenum);

            for (int i = start; i < c; i++)
            {
                DataRowView dr = dv[i];
                string resid = dr["resid"].ToString();
                // Each shown row costs one name lookup by resid and Catalogid; the display name is
                // not read from dv.
                string resname = FormFollowReadDB.GetResNameByID(resid, this.Catalogid);
                // Values go in column order: resid into colid and the name into colname.
                dgvReReadList.Rows.Add(resid, resname);
            }
        }

        private void lblbtnSearch_Click(object sender, EventArgs e)
        {
            Seach_Result();
        }



        private void imageButton1_Click(object sender, EventArgs e)
        {
            CloseMe();
        }

        private void pageInfo1_onPageClick(object sender, PageInfo.clickEventArgs e)
        {
            // The pager supplies the page number; dv is not reloaded.
            LoadDgv(e.curPage);
        }

        private void txtSearch_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter in the search box runs the same search as the search button.
            if (e.KeyCode == Keys.Return)
            {
                Seach_Result();
            }
        }

    }
}
