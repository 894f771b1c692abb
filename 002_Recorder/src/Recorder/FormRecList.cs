/*
 * Lists every recording in a grid and opens a player dialog for the chosen one. LoadList runs on
 * Load and turns each RecInfo row into a grid row, storing the record ID in the hidden colid
 * column. A click on the play link, or a double-click anywhere in a row, passes that ID to
 * PlayRec. PlayRec picks the large or the standard player by the current size mode and shows it
 * modally.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BaseView;
using DBLib;
using Recorder.DB;

namespace Recorder
{
    /// <summary>
    /// 我的录音：列出系统库中的全部录音，选中一条按尺寸模式打开录音播放窗体
    /// </summary>
    public class FormRecList : V_View
    {
        public FormRecList()
        {
            InitializeComponent();
            // 大小按尺寸模式（同 FormMain），标题栏和列表随之伸缩
            if (F_Context.SizeMode == ESizeMode.Size1600)
            {
                this.Size = new Size(1600, 900);
            }
            else
            {
                this.Size = new Size(1024, 768);
            }
        }

        private void FormRecList_Load(object sender, EventArgs e)
        {
            LoadList();
        }

        /// <summary>
        /// 加载录音列表
        /// </summary>
        private void LoadList()
        {
            // Rows are cleared first, so reloading rebuilds the grid instead of appending
            // duplicates.
            dgvRecList.Rows.Clear();
            DataView dv = FormFollowReadDB.GetRecList();
            for (int i = 0; i < dv.Count; i++)
            {
                DataRowView dr = dv[i];
                string catalogid = dr["catalogid"].ToString();
                // 教材已卸载时查不到文章名称
                string resname = CatalogUtil.GetCatalogObjByID(catalogid) == null ? "" : FormFollowReadDB.GetResNameByID(dr["content"].ToString(), catalogid);
                // A null or non-date createtime shows as blank instead of failing on the cast.
                string createtime = dr["createtime"] is DateTime ? ((DateTime)dr["createtime"]).ToString("yyyy-MM-dd HH:mm") : "";
                // The number column is the position in the newest-first list (1, 2, 3…), not the
                // record ID, so a row's number shifts as new recordings are added.
                dgvRecList.Rows.Add(dr["id"].ToString(), (i + 1).ToString(), resname, dr["length"].ToString(), createtime, "播放");
            }
        }

        private void dgvRecList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks give row -1 and are ignored; in a data row, only the colPlay link
            // column starts playback.
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || dgvRecList.Columns[e.ColumnIndex].Name != "colPlay")
            {
                return;
            }
            PlayRec(dgvRecList["colid", e.RowIndex].Value.ToString());
        }

        private void dgvRecList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            PlayRec(dgvRecList["colid", e.RowIndex].Value.ToString());
        }

        /// <summary>
        /// 播放录音：1600*900 用大窗体，否则用 1024*768 的窗体
        /// </summary>
        private void PlayRec(string recid)
        {
            if (F_Context.SizeMode == ESizeMode.Size1600)
            {
                // The using block disposes the dialog as soon as ShowDialog returns, which happens
                // when the user closes it.
                using (BigFormRecPlay form = new BigFormRecPlay())
                {
                    form.RecId = recid;
                    form.ShowDialog(this);
                }
            }
            else
            {
                using (FormRecPlay form = new FormRecPlay())
                {
                    form.RecId = recid;
                    form.ShowDialog(this);
                }
            }
        }

        #region Designer

        private Panel panel1;
        private Label lblTitle;
        private DataGridView dgvRecList;
        private DataGridViewTextBoxColumn colid;
        private DataGridViewTextBoxColumn colno;
        private DataGridViewTextBoxColumn colname;
        private DataGridViewTextBoxColumn collength;
        private DataGridViewTextBoxColumn coltime;
        private DataGridViewLinkColumn colPlay;

        private void InitializeComponent()
        {
            DataGridViewCellStyle defaultStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            this.panel1 = new Panel();
            this.lblTitle = new Label();
            this.dgvRecList = new DataGridView();
            this.colid = new DataGridViewTextBoxColumn();
            this.colno = new DataGridViewTextBoxColumn();
            this.colname = new DataGridViewTextBoxColumn();
            this.collength = new DataGridViewTextBoxColumn();
            this.coltime = new DataGridViewTextBoxColumn();
            this.colPlay = new DataGridViewLinkColumn();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRecList)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.FromArgb(77, 175, 123);
            this.panel1.Controls.Add(this.lblTitle);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1024, 53);
            this.panel1.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = DockStyle.Fill;
            this.lblTitle.Font = new Font("微软雅黑", 21.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.ForeColor = Color.White;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "我的录音";
            this.lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // dgvRecList
            // 
            this.dgvRecList.AllowUserToAddRows = false;
            this.dgvRecList.AllowUserToDeleteRows = false;
            this.dgvRecList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvRecList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvRecList.BackgroundColor = Color.White;
            this.dgvRecList.BorderStyle = BorderStyle.None;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = SystemColors.Control;
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.dgvRecList.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dgvRecList.ColumnHeadersHeight = 36;
            this.dgvRecList.Columns.AddRange(new DataGridViewColumn[] {
            this.colid,
            this.colno,
            this.colname,
            this.collength,
            this.coltime,
            this.colPlay});
            defaultStyle.BackColor = SystemColors.Window;
            defaultStyle.ForeColor = SystemColors.ControlText;
            defaultStyle.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            defaultStyle.SelectionBackColor = Color.FromArgb(82, 184, 119);
            defaultStyle.SelectionForeColor = SystemColors.HighlightText;
            this.dgvRecList.DefaultCellStyle = defaultStyle;
            this.dgvRecList.Location = new Point(17, 70);
            this.dgvRecList.MultiSelect = false;
            this.dgvRecList.Name = "dgvRecList";
            this.dgvRecList.ReadOnly = true;
            this.dgvRecList.RowHeadersVisible = false;
            this.dgvRecList.RowTemplate.Height = 30;
            this.dgvRecList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvRecList.Size = new Size(990, 680);
            this.dgvRecList.TabIndex = 1;
            this.dgvRecList.CellClick += new DataGridViewCellEventHandler(this.dgvRecList_CellClick);
            this.dgvRecList.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvRecList_CellDoubleClick);
            // 
            // colid
            // 
            this.colid.HeaderText = "ID";
            this.colid.Name = "colid";
            this.colid.Visible = false;
            // 
            // colno
            // 
            this.colno.FillWeight = 40F;
            this.colno.HeaderText = "编号";
            this.colno.Name = "colno";
            // 
            // colname
            // 
            this.colname.FillWeight = 200F;
            this.colname.HeaderText = "文章名称";
            this.colname.Name = "colname";
            // 
            // collength
            // 
            this.collength.FillWeight = 80F;
            this.collength.HeaderText = "录音时长（秒）";
            this.collength.Name = "collength";
            // 
            // coltime
            // 
            this.coltime.FillWeight = 100F;
            this.coltime.HeaderText = "录音时间";
            this.coltime.Name = "coltime";
            // 
            // colPlay
            // 
            this.colPlay.FillWeight = 50F;
            this.colPlay.HeaderText = "播放";
            this.colPlay.Name = "colPlay";
            // 
            // FormRecList
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.dgvRecList);
            this.Controls.Add(this.panel1);
            this.Name = "FormRecList";
            this.Size = new Size(1024, 768);
            this.Load += new EventHandler(this.FormRecList_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRecList)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
