namespace NetClient.Integral
{
    partial class UcOrderList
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
            this.pn_title = new System.Windows.Forms.Panel();
            this.lbl_title = new System.Windows.Forms.Label();
            this.lbl_close = new System.Windows.Forms.Label();
            this.cmb_range = new System.Windows.Forms.ComboBox();
            this.lv_order = new System.Windows.Forms.ListView();
            this.col_no = new System.Windows.Forms.ColumnHeader();
            this.col_name = new System.Windows.Forms.ColumnHeader();
            this.col_integral = new System.Windows.Forms.ColumnHeader();
            this.lbl_state = new System.Windows.Forms.Label();
            this.bgw = new System.ComponentModel.BackgroundWorker();
            this.pn_title.SuspendLayout();
            this.SuspendLayout();
            // 
            // pn_title
            // 
            this.pn_title.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.pn_title.Controls.Add(this.lbl_title);
            this.pn_title.Controls.Add(this.lbl_close);
            this.pn_title.Dock = System.Windows.Forms.DockStyle.Top;
            this.pn_title.Location = new System.Drawing.Point(0, 0);
            this.pn_title.Name = "pn_title";
            this.pn_title.Size = new System.Drawing.Size(260, 30);
            this.pn_title.TabIndex = 0;
            // 
            // lbl_title
            // 
            this.lbl_title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_title.ForeColor = System.Drawing.Color.White;
            this.lbl_title.Location = new System.Drawing.Point(0, 0);
            this.lbl_title.Name = "lbl_title";
            this.lbl_title.Size = new System.Drawing.Size(230, 30);
            this.lbl_title.TabIndex = 0;
            this.lbl_title.Text = "积分排名";
            this.lbl_title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_close
            // 
            this.lbl_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_close.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_close.ForeColor = System.Drawing.Color.White;
            this.lbl_close.Location = new System.Drawing.Point(230, 0);
            this.lbl_close.Name = "lbl_close";
            this.lbl_close.Size = new System.Drawing.Size(30, 30);
            this.lbl_close.TabIndex = 1;
            this.lbl_close.Text = "×";
            this.lbl_close.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_close.Click += new System.EventHandler(this.lbl_close_Click);
            // 
            // cmb_range
            // 
            this.cmb_range.Dock = System.Windows.Forms.DockStyle.Top;
            this.cmb_range.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_range.Items.AddRange(new object[] {
            "全国",
            "省",
            "市"});
            this.cmb_range.Location = new System.Drawing.Point(0, 30);
            this.cmb_range.Name = "cmb_range";
            this.cmb_range.Size = new System.Drawing.Size(260, 20);
            this.cmb_range.TabIndex = 1;
            this.cmb_range.SelectedIndexChanged += new System.EventHandler(this.cmb_range_SelectedIndexChanged);
            // 
            // lv_order
            // 
            this.lv_order.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_no,
            this.col_name,
            this.col_integral});
            this.lv_order.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_order.FullRowSelect = true;
            this.lv_order.Location = new System.Drawing.Point(0, 50);
            this.lv_order.Name = "lv_order";
            this.lv_order.Size = new System.Drawing.Size(260, 698);
            this.lv_order.TabIndex = 2;
            this.lv_order.View = System.Windows.Forms.View.Details;
            // 
            // col_no
            // 
            this.col_no.Text = "名次";
            this.col_no.Width = 50;
            // 
            // col_name
            // 
            this.col_name.Text = "昵称";
            this.col_name.Width = 130;
            // 
            // col_integral
            // 
            this.col_integral.Text = "积分";
            this.col_integral.Width = 70;
            // 
            // lbl_state
            // 
            this.lbl_state.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbl_state.Location = new System.Drawing.Point(0, 748);
            this.lbl_state.Name = "lbl_state";
            this.lbl_state.Size = new System.Drawing.Size(260, 20);
            this.lbl_state.TabIndex = 3;
            // 
            // bgw
            // 
            this.bgw.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgw_DoWork);
            this.bgw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgw_RunWorkerCompleted);
            // 
            // UcOrderList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lv_order);
            this.Controls.Add(this.lbl_state);
            this.Controls.Add(this.cmb_range);
            this.Controls.Add(this.pn_title);
            this.Name = "UcOrderList";
            this.Size = new System.Drawing.Size(260, 768);
            this.Load += new System.EventHandler(this.UcOrderList_Load);
            this.VisibleChanged += new System.EventHandler(this.UcOrderList_VisibleChanged);
            this.pn_title.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pn_title;
        private System.Windows.Forms.Label lbl_title;
        private System.Windows.Forms.Label lbl_close;
        private System.Windows.Forms.ComboBox cmb_range;
        private System.Windows.Forms.ListView lv_order;
        private System.Windows.Forms.ColumnHeader col_no;
        private System.Windows.Forms.ColumnHeader col_name;
        private System.Windows.Forms.ColumnHeader col_integral;
        private System.Windows.Forms.Label lbl_state;
        private System.ComponentModel.BackgroundWorker bgw;
    }
}
