/*
 * A full-screen view for browsing reading texts: a catalog tree on the left, a paged two-column
 * grid on the right, and a keyword search box above them. On Load, LoadAll fills the tree and
 * selects its first node. Each node selection or search first fetches a DataView into the shared
 * dv field and resets the pager (LoadBaseDgv), then copies one page from dv into the grid
 * (LoadDgv). Pager clicks reuse dv without refetching. Double-clicking a row opens a modal reader
 * for that row's id.
 */
#region

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BaseView;
using DBLib;
using Recorder.DB;
using Recorder.Properties;
using UtilControl.Other;
using UtilControl.Page;

#endregion

namespace Recorder
{
    public class BigFormReread : V_Screen
    {
        public BigFormReread()
        {
            InitializeComponent();
        }
        private bool mSearch;
        private DateTime inTime;
        private DateTime startRereadTime;
        /// <summary>
        /// Rows per page; both the pager and LoadDgv's slice arithmetic use it, so the two stay
        /// consistent.
        /// </summary>
        private int pagenum = 23;
        private string mCatalogID = "";
        public string Catalogid
        {
            get { return mCatalogID; }
            set { mCatalogID = value; }
        }
        TimeSpan ts = new TimeSpan(0);
        /// <summary>
        /// Holds the latest query result; each fetch replaces it, and every later page click reads
        /// from it.
        /// </summary>
        DataView dv = new DataView();
        private void Init()
        {
            tvCatalog.Nodes.Clear();
            inTime = DateTime.Now;
            dgvReReadList.RowTemplate.Height = 40;
            dgvReReadList.AutoGenerateColumns = false;
            // Builds the tree under mCatalogID, so Catalogid must be set before the view loads.
            FormFollowReadDB.GetReReadCatalog(mCatalogID, null, ref tvCatalog);          
        }
        private void FormReread_Load(object sender, EventArgs e)
        {
            LoadAll();
        }
        private void dgvReReadList_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Only row-header cells of data rows are custom drawn; column headers and ordinary
            // cells keep default painting.
            if (e.RowIndex >= 0 && e.ColumnIndex == -1)
            {           
                Image img;
                // Odd and even rows alternate between two header images.
                if (e.RowIndex%2 != 0)
                {
                    img = Resources.rereadcollhead;
                }
                else
                {
                    img = Resources.rereadcollhead1;
                }
                // Centres the image in the header cell, e.g. a 40-pixel-wide cell with a 24-pixel
                // image gives x = 8.
                int x = (e.CellBounds.Width - img.Width)/2;
                int y = (e.CellBounds.Height - img.Height)/2;
                var rect = new Rectangle(e.CellBounds.X + x, e.CellBounds.Y + y, img.Width, img.Height);
                using (Brush gridBrush = new SolidBrush(dgvReReadList.GridColor))
                    using (Brush backColorBrush = new SolidBrush(e.CellStyle.BackColor))
                        using (var gridLinePen = new Pen(gridBrush, 2))
                        {
                            e.Graphics.FillRectangle(backColorBrush, e.CellBounds);
                            // Redraws only the right and bottom grid lines, because marking the
                            // event handled suppresses the default border.
                            var startpoint = new Point(e.CellBounds.Left + e.CellBounds.Width, e.CellBounds.Top);
                            var middlepoint = new Point(e.CellBounds.Left + e.CellBounds.Width, e.CellBounds.Top + e.CellBounds.Height);
                            var endpoint = new Point(e.CellBounds.Left, e.CellBounds.Top + e.CellBounds.Height);
                            Point[] point = new[] {startpoint, middlepoint, endpoint};
                            e.Graphics.DrawLines(gridLinePen, point);
                            e.Graphics.DrawImage(img, rect);
                            e.Handled = true;
                        }
            }
        }
        private void LoadBaseDgv(string catalogID, string filter)
        {
            dv = FormFollowReadDB.getLessonContentByFilter(catalogID, filter);
            // On no match the grid and the pager are emptied before the message.
            if (dv.Count == 0)
            {
                dgvReReadList.Rows.Clear();
                // The pager is reset to zero items so it no longer offers pages from the previous
                // result.
                pageInfo1.LoadData(1, pagenum, 0);
                MessageBoxForm.Show("未找到相关关键字书目！", SbjUtil.Message_Caption);
                return;
            }
            pageInfo1.LoadData(1, pagenum, dv.Count);
        }
        private void tvCatalog_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Each tree node's Tag carries the catalog id used for the query.
            string catalogId=tvCatalog.SelectedNode.Tag.ToString();            
            LoadBaseDgv(catalogId,"");
            LoadDgv(1);            
        }
        private void dgvReReadList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            var viewReader = new BigFormFamousReRead
                                              {Contentid = dgvReReadList["colid", e.RowIndex].Value.ToString(), Catalogid = mCatalogID};
            viewReader.Init();
            startRereadTime = DateTime.Now;
            viewReader.ShowDialog(viewReader);
        }
        internal void LoadAll()
        {
            Init();
            tvCatalog.Focus();
            // Assigning SelectedNode raises AfterSelect, which loads the first page; this requires
            // the tree to have at least one node.
            tvCatalog.SelectedNode = tvCatalog.Nodes[0];
        }
        private void Seach_Result()
        {
            string filter = txtSearch.Text.Trim();
            // The search uses the Catalogid property, not the currently selected tree node.
            LoadBaseDgv(Catalogid, filter);
            LoadDgv(1);    
        }
        private void LoadDgv(int pageno)
        {
            // A page starting past the end of dv leaves the grid unchanged. For 50 rows and page
            // 3: start = 46, end = min(69, 50) = 50, so rows 46 to 49 are shown.
            if (dv != null && dv.Count > (pageno - 1)*pagenum)
            {
                dgvReReadList.Rows.Clear();
                int start = (pageno - 1)*pagenum;
                int end = pageno*pagenum > dv.Count ? dv.Count : pageno*pagenum;
                for (int i = start; i < end; i++)
                {
                    var dr = dv[i];
                    string[] str = new string[2];
                    str[0] = dr["resid"].ToString();
                    // Each displayed row triggers its own name lookup by resource id and catalog.
                    str[1] = FormFollowReadDB.GetResNameByID(str[0],Catalogid);
                    dgvReReadList.Rows.Add(str);
                }
            }
        }        
        private void lblbtnSearch_Click(object sender, EventArgs e)
        {
            Seach_Result();
        }
        private void imageButton1_Click(object sender, EventArgs eEventArgs)
        {
            CloseMe();
        }
        private void pageInfo1_onPageClick(object sender, UtilControl.Page.PageInfo.clickEventArgs e)
        {
            LoadDgv(e.curPage);
        }
        private void txtSearch_KeyUp_1(object sender, KeyEventArgs e)
        {
            // Enter in the search box runs the same search as the button.
            if (e.KeyCode == Keys.Return)
            {
                Seach_Result();
            }
        }

        #region Designer

        private IContainer components;
        private PictureBox pictBg;
        private DataGridView dgvReReadList;
        private DataGridViewTextBoxColumn colid;
        private DataGridViewTextBoxColumn colname;
        private TreeView tvCatalog;
        private ImageList imageList1;
        private ImageButton lblbtnSearch;
        private Panel panel1;
        private Label lblTitle;
        private PageInfo pageInfo1;
        private ImageButton imageButton1;
        private TextBoxExtend txtSearch;

        /// <summary>
        /// Releases components held in the designer container along with the base view's resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The row height of 23 set here is later overridden to 40 by Init.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var alternatingStyle = new DataGridViewCellStyle();
            var defaultStyle = new DataGridViewCellStyle();
            var rowHeaderStyle = new DataGridViewCellStyle();
            var resources = new ComponentResourceManager(typeof(BigFormReread));
            dgvReReadList = new DataGridView();
            colid = new DataGridViewTextBoxColumn();
            colname = new DataGridViewTextBoxColumn();
            pictBg = new PictureBox();
            tvCatalog = new TreeView();
            imageList1 = new ImageList(components);
            panel1 = new Panel();
            imageButton1 = new ImageButton();
            lblTitle = new Label();
            txtSearch = new TextBoxExtend();
            pageInfo1 = new PageInfo();
            lblbtnSearch = new ImageButton();
            ((ISupportInitialize) dgvReReadList).BeginInit();
            ((ISupportInitialize) pictBg).BeginInit();
            panel1.SuspendLayout();
            SuspendLayout();
            // dgvReReadList
            dgvReReadList.AllowUserToAddRows = false;
            dgvReReadList.AllowUserToDeleteRows = false;
            alternatingStyle.BackColor = Color.WhiteSmoke;
            dgvReReadList.AlternatingRowsDefaultCellStyle = alternatingStyle;
            dgvReReadList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvReReadList.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            dgvReReadList.BackgroundColor = Color.White;
            dgvReReadList.BorderStyle = BorderStyle.None;
            dgvReReadList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvReReadList.ColumnHeadersVisible = false;
            dgvReReadList.Columns.AddRange(new DataGridViewColumn[] {colid, colname});
            dgvReReadList.Cursor = Cursors.Hand;
            defaultStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultStyle.BackColor = SystemColors.Window;
            defaultStyle.Font = new Font("微软雅黑", 15.75F, FontStyle.Regular, GraphicsUnit.Point, 134);
            defaultStyle.ForeColor = SystemColors.ControlText;
            defaultStyle.SelectionBackColor = Color.FromArgb(82, 184, 119);
            defaultStyle.SelectionForeColor = SystemColors.HighlightText;
            defaultStyle.WrapMode = DataGridViewTriState.False;
            dgvReReadList.DefaultCellStyle = defaultStyle;
            dgvReReadList.Location = new Point(510, 110);
            dgvReReadList.MultiSelect = false;
            dgvReReadList.Name = "dgvReReadList";
            dgvReReadList.ReadOnly = true;
            rowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = SystemColors.Control;
            rowHeaderStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            rowHeaderStyle.ForeColor = SystemColors.WindowText;
            rowHeaderStyle.SelectionBackColor = Color.Lime;
            rowHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            rowHeaderStyle.WrapMode = DataGridViewTriState.True;
            dgvReReadList.RowHeadersDefaultCellStyle = rowHeaderStyle;
            dgvReReadList.RowHeadersWidth = 40;
            dgvReReadList.RowTemplate.Height = 23;
            dgvReReadList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvReReadList.Size = new Size(1075, 740);
            dgvReReadList.TabIndex = 4;
            dgvReReadList.CellDoubleClick += dgvReReadList_CellDoubleClick;
            dgvReReadList.CellPainting += dgvReReadList_CellPainting;
            // colid
            colid.HeaderText = "编号";
            colid.Name = "colid";
            colid.ReadOnly = true;
            colid.Visible = false;
            // colname
            colname.HeaderText = "文章名称";
            colname.Name = "colname";
            colname.ReadOnly = true;
            // pictBg
            pictBg.Dock = DockStyle.Fill;
            pictBg.Image = Resources.RereadBg1;
            pictBg.Location = new Point(0, 0);
            pictBg.Name = "pictBg";
            pictBg.Size = new Size(1600, 900);
            pictBg.TabIndex = 0;
            pictBg.TabStop = false;
            // tvCatalog
            tvCatalog.BackColor = Color.White;
            tvCatalog.BorderStyle = BorderStyle.None;
            tvCatalog.Cursor = Cursors.Hand;
            tvCatalog.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            tvCatalog.FullRowSelect = true;
            tvCatalog.HideSelection = false;
            tvCatalog.ImageIndex = 0;
            tvCatalog.ImageList = imageList1;
            tvCatalog.Location = new Point(15, 115);
            tvCatalog.Name = "tvCatalog";
            tvCatalog.SelectedImageIndex = 0;
            tvCatalog.Size = new Size(472, 768);
            tvCatalog.TabIndex = 3;
            tvCatalog.AfterSelect += tvCatalog_AfterSelect;
            // imageList1
            imageList1.ImageStream = (ImageListStreamer) resources.GetObject("imageList1.ImageStream");
            imageList1.TransparentColor = Color.Transparent;
            imageList1.Images.SetKeyName(0, "tree3.png");
            imageList1.Images.SetKeyName(1, "tree1.png");
            // panel1
            panel1.BackColor = Color.FromArgb(77, 175, 123);
            panel1.Controls.Add(imageButton1);
            panel1.Controls.Add(lblTitle);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(1600, 58);
            panel1.TabIndex = 8;
            // imageButton1
            imageButton1.BackColor = Color.FromArgb(77, 175, 123);
            imageButton1.Btn_Text = "";
            imageButton1.Cursor = Cursors.Hand;
            imageButton1.DisableImage = null;
            imageButton1.DownImage = null;
            imageButton1.ImageEnter = (Image) resources.GetObject("imageButton1.ImageEnter");
            imageButton1.ImageLeave = (Image) resources.GetObject("imageButton1.ImageLeave");
            imageButton1.Location = new Point(1552, 11);
            imageButton1.Name = "imageButton1";
            imageButton1.Size = new Size(39, 39);
            imageButton1.TabIndex = 41;
            imageButton1.ToopTip_Text = "查询";
            imageButton1.Click += imageButton1_Click;
            // lblTitle
            lblTitle.AutoSize = true;
            lblTitle.Font = new Font("微软雅黑", 21.75F, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblTitle.ForeColor = Color.White;
            lblTitle.Location = new Point(701, 11);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(133, 38);
            lblTitle.TabIndex = 40;
            lblTitle.Text = "名篇跟读";
            // txtSearch
            txtSearch.BorderColor = Color.FromArgb(77, 175, 123);
            txtSearch.BorderStyle = BorderStyle.FixedSingle;
            txtSearch.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            txtSearch.HotBorderColor = Color.Lime;
            txtSearch.Location = new Point(78, 66);
            txtSearch.Multiline = true;
            txtSearch.Name = "txtSearch";
            txtSearch.Size = new Size(174, 31);
            txtSearch.TabIndex = 12;
            txtSearch.KeyUp += txtSearch_KeyUp_1;
            // pageInfo1
            pageInfo1.BackColor = Color.FromArgb(82, 184, 119);
            pageInfo1.BgColor = Color.FromArgb(82, 184, 119);
            pageInfo1.ForeColor = Color.White;
            pageInfo1.Location = new Point(508, 856);
            pageInfo1.Name = "pageInfo1";
            pageInfo1.Size = new Size(1075, 40);
            pageInfo1.TabIndex = 9;
            pageInfo1.onPageClick += pageInfo1_onPageClick;
            // lblbtnSearch
            lblbtnSearch.BackColor = Color.FromArgb(222, 239, 247);
            lblbtnSearch.Btn_Text = "";
            lblbtnSearch.Cursor = Cursors.Hand;
            lblbtnSearch.DisableImage = null;
            lblbtnSearch.DownImage = null;
            lblbtnSearch.ImageEnter = Resources.L_Search;
            lblbtnSearch.ImageLeave = Resources.L_Search1;
            lblbtnSearch.Location = new Point(275, 67);
            lblbtnSearch.Name = "lblbtnSearch";
            lblbtnSearch.Size = new Size(37, 28);
            lblbtnSearch.TabIndex = 7;
            lblbtnSearch.ToopTip_Text = "查询";
            lblbtnSearch.Click += lblbtnSearch_Click;
            // BigFormReread
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(txtSearch);
            Controls.Add(pageInfo1);
            Controls.Add(panel1);
            Controls.Add(lblbtnSearch);
            Controls.Add(dgvReReadList);
            Controls.Add(tvCatalog);
            Controls.Add(pictBg);
            Name = "BigFormReread";
            Size = new Size(1600, 900);
            Load += FormReread_Load;
            Controls.SetChildIndex(pictBg, 0);
            Controls.SetChildIndex(tvCatalog, 0);
            Controls.SetChildIndex(dgvReReadList, 0);
            Controls.SetChildIndex(lblbtnSearch, 0);
            Controls.SetChildIndex(panel1, 0);
            Controls.SetChildIndex(pageInfo1, 0);
            Controls.SetChildIndex(txtSearch, 0);
            ((ISupportInitialize) dgvReReadList).EndInit();
            ((ISupportInitialize) pictBg).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
