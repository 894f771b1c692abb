namespace Recorder
{
    partial class FormReread
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormReread));
            this.dgvReReadList = new System.Windows.Forms.DataGridView();
            this.colid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tvCatalog = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.imageButton1 = new UtilControl.Other.ImageButton();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pictBg = new System.Windows.Forms.PictureBox();
            this.pageInfo1 = new UtilControl.Page.PageInfo();
            this.lblbtnSearch = new UtilControl.Other.ImageButton();
            this.txtSearch = new UtilControl.Other.TextBoxExtend();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReReadList)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictBg)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvReReadList
            // 
            this.dgvReReadList.AllowUserToAddRows = false;
            this.dgvReReadList.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dgvReReadList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvReReadList.BackgroundColor = System.Drawing.Color.White;
            this.dgvReReadList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvReReadList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvReReadList.ColumnHeadersVisible = false;
            this.dgvReReadList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colid,
            this.colname});
            this.dgvReReadList.Cursor = System.Windows.Forms.Cursors.Hand;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(184)))), ((int)(((byte)(119)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvReReadList.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvReReadList.Location = new System.Drawing.Point(306, 113);
            this.dgvReReadList.MultiSelect = false;
            this.dgvReReadList.Name = "dgvReReadList";
            this.dgvReReadList.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvReReadList.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvReReadList.RowHeadersWidth = 30;
            this.dgvReReadList.RowTemplate.Height = 30;
            this.dgvReReadList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvReReadList.Size = new System.Drawing.Size(707, 606);
            this.dgvReReadList.TabIndex = 4;
            this.dgvReReadList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvReReadList_CellDoubleClick);
            this.dgvReReadList.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvReReadList_CellPainting);
            // 
            // colid
            // 
            this.colid.HeaderText = "编号";
            this.colid.Name = "colid";
            this.colid.ReadOnly = true;
            this.colid.Visible = false;
            // 
            // colname
            // 
            this.colname.HeaderText = "文章名称";
            this.colname.Name = "colname";
            this.colname.ReadOnly = true;
            this.colname.Width = 675;
            // 
            // tvCatalog
            // 
            this.tvCatalog.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvCatalog.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tvCatalog.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tvCatalog.FullRowSelect = true;
            this.tvCatalog.HideSelection = false;
            this.tvCatalog.ImageIndex = 0;
            this.tvCatalog.ImageList = this.imageList1;
            this.tvCatalog.Location = new System.Drawing.Point(4, 113);
            this.tvCatalog.Name = "tvCatalog";
            this.tvCatalog.SelectedImageIndex = 0;
            this.tvCatalog.Size = new System.Drawing.Size(283, 652);
            this.tvCatalog.TabIndex = 3;
            this.tvCatalog.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvCatalog_AfterSelect);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "tree3.png");
            this.imageList1.Images.SetKeyName(1, "tree1.png");
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(175)))), ((int)(((byte)(123)))));
            this.panel1.Controls.Add(this.imageButton1);
            this.panel1.Controls.Add(this.lblTitle);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1024, 53);
            this.panel1.TabIndex = 8;
            // 
            // imageButton1
            // 
            this.imageButton1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(175)))), ((int)(((byte)(123)))));
            this.imageButton1.Btn_Text = "";
            this.imageButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imageButton1.DisableImage = null;
            this.imageButton1.DownImage = null;
            this.imageButton1.ImageEnter = ((System.Drawing.Image)(resources.GetObject("imageButton1.ImageEnter")));
            this.imageButton1.ImageLeave = ((System.Drawing.Image)(resources.GetObject("imageButton1.ImageLeave")));
            this.imageButton1.Location = new System.Drawing.Point(977, 9);
            this.imageButton1.Name = "imageButton1";
            this.imageButton1.Size = new System.Drawing.Size(39, 39);
            this.imageButton1.TabIndex = 41;
            this.imageButton1.ToopTip_Text = "查询";
            this.imageButton1.Click += new System.EventHandler(this.imageButton1_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(443, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(133, 38);
            this.lblTitle.TabIndex = 40;
            this.lblTitle.Text = "名篇跟读";
            // 
            // pictBg
            // 
            this.pictBg.BackColor = System.Drawing.Color.White;
            this.pictBg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictBg.Image = global::Recorder.Properties.Resources.RereadBg;
            this.pictBg.Location = new System.Drawing.Point(0, 0);
            this.pictBg.Name = "pictBg";
            this.pictBg.Size = new System.Drawing.Size(1024, 768);
            this.pictBg.TabIndex = 0;
            this.pictBg.TabStop = false;
            // 
            // pageInfo1
            // 
            this.pageInfo1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(184)))), ((int)(((byte)(119)))));
            this.pageInfo1.BgColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(184)))), ((int)(((byte)(119)))));
            this.pageInfo1.ForeColor = System.Drawing.Color.White;
            this.pageInfo1.Location = new System.Drawing.Point(304, 725);
            this.pageInfo1.Name = "pageInfo1";
            this.pageInfo1.Size = new System.Drawing.Size(709, 40);
            this.pageInfo1.TabIndex = 9;
            this.pageInfo1.onPageClick += new UtilControl.Page.PageInfo.pageClick(this.pageInfo1_onPageClick);
            // 
            // lblbtnSearch
            // 
            this.lblbtnSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(239)))), ((int)(((byte)(247)))));
            this.lblbtnSearch.Btn_Text = "";
            this.lblbtnSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblbtnSearch.DisableImage = null;
            this.lblbtnSearch.DownImage = null;
            this.lblbtnSearch.ImageEnter = global::Recorder.Properties.Resources.L_Search;
            this.lblbtnSearch.ImageLeave = global::Recorder.Properties.Resources.L_Search1;
            this.lblbtnSearch.Location = new System.Drawing.Point(215, 67);
            this.lblbtnSearch.Name = "lblbtnSearch";
            this.lblbtnSearch.Size = new System.Drawing.Size(37, 28);
            this.lblbtnSearch.TabIndex = 7;
            this.lblbtnSearch.ToopTip_Text = "查询";
            this.lblbtnSearch.Click += new System.EventHandler(this.lblbtnSearch_Click);
            // 
            // txtSearch
            // 
            this.txtSearch.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(175)))), ((int)(((byte)(123)))));
            this.txtSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSearch.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSearch.HotBorderColor = System.Drawing.Color.Lime;
            this.txtSearch.Location = new System.Drawing.Point(17, 66);
            this.txtSearch.Multiline = true;
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(174, 31);
            this.txtSearch.TabIndex = 11;
            this.txtSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyUp);
            // 
            // FormReread
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.pageInfo1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblbtnSearch);
            this.Controls.Add(this.dgvReReadList);
            this.Controls.Add(this.tvCatalog);
            this.Controls.Add(this.pictBg);
            this.Name = "FormReread";
            this.Load += new System.EventHandler(this.FormReread_Load);
            this.Controls.SetChildIndex(this.pictBg, 0);
            this.Controls.SetChildIndex(this.tvCatalog, 0);
            this.Controls.SetChildIndex(this.dgvReReadList, 0);
            this.Controls.SetChildIndex(this.lblbtnSearch, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.pageInfo1, 0);
            this.Controls.SetChildIndex(this.txtSearch, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvReReadList)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictBg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox pictBg;
        private System.Windows.Forms.DataGridView dgvReReadList;
        private System.Windows.Forms.TreeView tvCatalog;
        private System.Windows.Forms.ImageList imageList1;
        private UtilControl.Other.ImageButton lblbtnSearch;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblTitle;
        private UtilControl.Page.PageInfo pageInfo1;
        private UtilControl.Other.ImageButton imageButton1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colid;
        private System.Windows.Forms.DataGridViewTextBoxColumn colname;
        private UtilControl.Other.TextBoxExtend txtSearch;
    }
}
