namespace QuestionMain.QuesPaper
{
    partial class QuesPaperList1600
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.GridViewList = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lbls = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnClose = new UtilControl.Other.ImageButton();
            this.btnShow = new UtilControl.Other.ImageButton();
            this.btnRedo = new UtilControl.Other.ImageButton();
            this.pageInfo1 = new UtilControl.Page.PageInfo();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewList)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // GridViewList
            // 
            this.GridViewList.AllowUserToAddRows = false;
            this.GridViewList.AllowUserToDeleteRows = false;
            this.GridViewList.AllowUserToResizeColumns = false;
            this.GridViewList.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.GridViewList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.GridViewList.BackgroundColor = System.Drawing.Color.White;
            this.GridViewList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.MediumAquamarine;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GridViewList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.GridViewList.ColumnHeadersHeight = 30;
            this.GridViewList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.GridViewList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column5,
            this.Column3,
            this.Column4});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(184)))), ((int)(((byte)(119)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.GridViewList.DefaultCellStyle = dataGridViewCellStyle3;
            this.GridViewList.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.GridViewList.Location = new System.Drawing.Point(197, 140);
            this.GridViewList.MultiSelect = false;
            this.GridViewList.Name = "GridViewList";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GridViewList.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.GridViewList.RowHeadersVisible = false;
            this.GridViewList.RowHeadersWidth = 61;
            this.GridViewList.RowTemplate.Height = 23;
            this.GridViewList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GridViewList.Size = new System.Drawing.Size(1200, 646);
            this.GridViewList.TabIndex = 19;
            this.GridViewList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridViewList_CellDoubleClick);
            // 
            // Column1
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column1.DefaultCellStyle = dataGridViewCellStyle5;
            this.Column1.HeaderText = "序号";
            this.Column1.Name = "Column1";
            this.Column1.Width = 200;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "学科";
            this.Column2.Name = "Column2";
            this.Column2.Width = 240;
            // 
            // Column5
            // 
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Red;
            this.Column5.DefaultCellStyle = dataGridViewCellStyle6;
            this.Column5.HeaderText = "得分";
            this.Column5.Name = "Column5";
            this.Column5.Width = 300;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "创建时间";
            this.Column3.Name = "Column3";
            this.Column3.Width = 450;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "ID";
            this.Column4.Name = "Column4";
            this.Column4.Visible = false;
            this.Column4.Width = 5;
            // 
            // lbls
            // 
            this.lbls.AutoSize = true;
            this.lbls.BackColor = System.Drawing.Color.Transparent;
            this.lbls.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbls.ForeColor = System.Drawing.Color.White;
            this.lbls.Location = new System.Drawing.Point(11, 16);
            this.lbls.Name = "lbls";
            this.lbls.Size = new System.Drawing.Size(88, 25);
            this.lbls.TabIndex = 18;
            this.lbls.Text = "试卷列表";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(175)))), ((int)(((byte)(123)))));
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.btnShow);
            this.panel1.Controls.Add(this.btnRedo);
            this.panel1.Controls.Add(this.lbls);
            this.panel1.Location = new System.Drawing.Point(198, 87);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1200, 55);
            this.panel1.TabIndex = 22;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Btn_Text = "";
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.DisableImage = null;
            this.btnClose.DownImage = null;
            this.btnClose.ImageEnter = global::QuestionMain.Properties.Resources.BPcloseOn;
            this.btnClose.ImageLeave = global::QuestionMain.Properties.Resources.BPclose0;
            this.btnClose.Location = new System.Drawing.Point(1153, 7);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(39, 39);
            this.btnClose.TabIndex = 27;
            this.btnClose.ToopTip_Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.lblClose_Click);
            // 
            // btnShow
            // 
            this.btnShow.BackColor = System.Drawing.Color.Transparent;
            this.btnShow.Btn_Text = "";
            this.btnShow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnShow.DisableImage = null;
            this.btnShow.DownImage = global::QuestionMain.Properties.Resources.questshowon;
            this.btnShow.ImageEnter = global::QuestionMain.Properties.Resources.questshowon;
            this.btnShow.ImageLeave = global::QuestionMain.Properties.Resources.questshow;
            this.btnShow.Location = new System.Drawing.Point(1040, 14);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(39, 30);
            this.btnShow.TabIndex = 26;
            this.btnShow.ToopTip_Text = "浏览试题";
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // btnRedo
            // 
            this.btnRedo.Btn_Text = "";
            this.btnRedo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRedo.DisableImage = null;
            this.btnRedo.DownImage = null;
            this.btnRedo.ImageEnter = global::QuestionMain.Properties.Resources.Redo1;
            this.btnRedo.ImageLeave = global::QuestionMain.Properties.Resources.Redo0;
            this.btnRedo.Location = new System.Drawing.Point(1095, 14);
            this.btnRedo.Name = "btnRedo";
            this.btnRedo.Size = new System.Drawing.Size(39, 30);
            this.btnRedo.TabIndex = 25;
            this.btnRedo.ToopTip_Text = "重做";
            this.btnRedo.Click += new System.EventHandler(this.btnRedo_Click);
            // 
            // pageInfo1
            // 
            this.pageInfo1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(184)))), ((int)(((byte)(119)))));
            this.pageInfo1.BgColor = System.Drawing.Color.Empty;
            this.pageInfo1.ForeColor = System.Drawing.Color.White;
            this.pageInfo1.Location = new System.Drawing.Point(4, 8);
            this.pageInfo1.Name = "pageInfo1";
            this.pageInfo1.Size = new System.Drawing.Size(1193, 31);
            this.pageInfo1.TabIndex = 20;
            this.pageInfo1.onPageClick += new UtilControl.Page.PageInfo.pageClick(this.pageInfo1_onPageClick);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(184)))), ((int)(((byte)(119)))));
            this.panel2.Controls.Add(this.pageInfo1);
            this.panel2.Location = new System.Drawing.Point(197, 784);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1200, 46);
            this.panel2.TabIndex = 23;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.BackgroundImage = global::QuestionMain.Properties.Resources.pubBG1600;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(1600, 900);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // QuesPaperList1600
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.GridViewList);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pictureBox1);
            this.Name = "QuesPaperList1600";
            this.Size = new System.Drawing.Size(1600, 900);
            this.Load += new System.EventHandler(this.QuesPaperList_Load);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.GridViewList, 0);
            this.Controls.SetChildIndex(this.panel2, 0);
            ((System.ComponentModel.ISupportInitialize)(this.GridViewList)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ToolTip toolTip1;
        private UtilControl.Page.PageInfo pageInfo1;
        private System.Windows.Forms.DataGridView GridViewList;
        private System.Windows.Forms.Label lbls;
        private System.Windows.Forms.Panel panel1;
        private UtilControl.Other.ImageButton btnRedo;
        private UtilControl.Other.ImageButton btnShow;
        private UtilControl.Other.ImageButton btnClose;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;

    }
}
