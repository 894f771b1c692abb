namespace Recorder
{
    partial class SoundList
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SoundList));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.lblTitle = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.c_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.c_length = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.c_createtime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.c_Recname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Snd = new System.Windows.Forms.DataGridViewLinkColumn();
            this.c_outFile = new System.Windows.Forms.DataGridViewLinkColumn();
            this.c_delete = new System.Windows.Forms.DataGridViewLinkColumn();
            this.pictBg = new System.Windows.Forms.PictureBox();
            this.lbtnClose = new UtilControl.Other.ImageButton();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBg)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(175)))), ((int)(((byte)(123)))));
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(457, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(133, 38);
            this.lblTitle.TabIndex = 99;
            this.lblTitle.Text = "我的录音";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.ColumnHeadersHeight = 30;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.c_id,
            this.Column1,
            this.c_length,
            this.c_createtime,
            this.c_Recname,
            this.Column2,
            this.col_Snd,
            this.c_outFile,
            this.c_delete});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(184)))), ((int)(((byte)(119)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.Location = new System.Drawing.Point(15, 85);
            this.dataGridView1.Name = "dataGridView1";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Red;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 40;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(945, 513);
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            // 
            // c_id
            // 
            this.c_id.DataPropertyName = "Bianhao";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.c_id.DefaultCellStyle = dataGridViewCellStyle5;
            this.c_id.FillWeight = 48.39066F;
            this.c_id.HeaderText = "编号";
            this.c_id.Name = "c_id";
            this.c_id.ReadOnly = true;
            this.c_id.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "stuscore";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column1.DefaultCellStyle = dataGridViewCellStyle6;
            this.Column1.FillWeight = 81.18141F;
            this.Column1.HeaderText = "得分";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // c_length
            // 
            this.c_length.DataPropertyName = "PlayLenth";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.c_length.DefaultCellStyle = dataGridViewCellStyle7;
            this.c_length.FillWeight = 118.2072F;
            this.c_length.HeaderText = "录音时长（秒）";
            this.c_length.Name = "c_length";
            this.c_length.ReadOnly = true;
            // 
            // c_createtime
            // 
            this.c_createtime.DataPropertyName = "Addtime";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.c_createtime.DefaultCellStyle = dataGridViewCellStyle8;
            this.c_createtime.FillWeight = 138.3482F;
            this.c_createtime.HeaderText = "录音时间";
            this.c_createtime.Name = "c_createtime";
            this.c_createtime.ReadOnly = true;
            // 
            // c_Recname
            // 
            this.c_Recname.DataPropertyName = "Recname";
            this.c_Recname.HeaderText = "Column2";
            this.c_Recname.Name = "c_Recname";
            this.c_Recname.Visible = false;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "Id";
            this.Column2.FillWeight = 15.12587F;
            this.Column2.HeaderText = "Column2";
            this.Column2.Name = "Column2";
            this.Column2.Visible = false;
            // 
            // col_Snd
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.col_Snd.DefaultCellStyle = dataGridViewCellStyle9;
            this.col_Snd.FillWeight = 69.65983F;
            this.col_Snd.HeaderText = "音频";
            this.col_Snd.Name = "col_Snd";
            this.col_Snd.Text = "播放";
            this.col_Snd.ToolTipText = "播放";
            this.col_Snd.UseColumnTextForLinkValue = true;
            // 
            // c_outFile
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.c_outFile.DefaultCellStyle = dataGridViewCellStyle10;
            this.c_outFile.FillWeight = 115.2333F;
            this.c_outFile.HeaderText = "导出音频";
            this.c_outFile.Name = "c_outFile";
            this.c_outFile.Text = "导出";
            this.c_outFile.UseColumnTextForLinkValue = true;
            // 
            // c_delete
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.c_delete.DefaultCellStyle = dataGridViewCellStyle11;
            this.c_delete.FillWeight = 64.51029F;
            this.c_delete.HeaderText = "删除";
            this.c_delete.Name = "c_delete";
            this.c_delete.Text = "删除";
            this.c_delete.UseColumnTextForLinkValue = true;
            // 
            // pictBg
            // 
            this.pictBg.BackColor = System.Drawing.Color.Transparent;
            this.pictBg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictBg.Location = new System.Drawing.Point(0, 0);
            this.pictBg.Name = "pictBg";
            this.pictBg.Size = new System.Drawing.Size(980, 620);
            this.pictBg.TabIndex = 89;
            this.pictBg.TabStop = false;
            // 
            // lbtnClose
            // 
            this.lbtnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(175)))), ((int)(((byte)(123)))));
            this.lbtnClose.Btn_Text = "";
            this.lbtnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbtnClose.DisableImage = null;
            this.lbtnClose.DownImage = null;
            this.lbtnClose.ImageEnter = ((System.Drawing.Image)(resources.GetObject("lbtnClose.ImageEnter")));
            this.lbtnClose.ImageLeave = ((System.Drawing.Image)(resources.GetObject("lbtnClose.ImageLeave")));
            this.lbtnClose.Location = new System.Drawing.Point(933, 9);
            this.lbtnClose.Name = "lbtnClose";
            this.lbtnClose.Size = new System.Drawing.Size(39, 39);
            this.lbtnClose.TabIndex = 98;
            this.lbtnClose.ToopTip_Text = null;
            this.lbtnClose.Click += new System.EventHandler(this.lbtnClose_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(175)))), ((int)(((byte)(123)))));
            this.panel1.Controls.Add(this.lblTitle);
            this.panel1.Controls.Add(this.lbtnClose);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(980, 55);
            this.panel1.TabIndex = 55;
            // 
            // SoundList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = global::Recorder.Properties.Resources.L_Background1;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.pictBg);
            this.Name = "SoundList";
            this.Size = new System.Drawing.Size(980, 620);
            this.Load += new System.EventHandler(this.SoundList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBg)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private UtilControl.Other.ImageButton lbtnClose;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.PictureBox pictBg;
        private System.Windows.Forms.DataGridViewTextBoxColumn c_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn c_length;
        private System.Windows.Forms.DataGridViewTextBoxColumn c_createtime;
        private System.Windows.Forms.DataGridViewTextBoxColumn c_Recname;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewLinkColumn col_Snd;
        private System.Windows.Forms.DataGridViewLinkColumn c_outFile;
        private System.Windows.Forms.DataGridViewLinkColumn c_delete;
        private System.Windows.Forms.Panel panel1;
    }
}
