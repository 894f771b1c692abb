namespace PeldaRix.UC
{
    partial class UCLibBookVersionItem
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lbltitle = new System.Windows.Forms.Label();
            this.lbllearninfo = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbldown = new System.Windows.Forms.Label();
            this.pbfav = new System.Windows.Forms.PictureBox();
            this.updateControler1 = new UpdateControler();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbfav)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.Controls.Add(this.lbltitle, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbllearninfo, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.pbfav, 3, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(581, 38);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lbltitle
            // 
            this.lbltitle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbltitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbltitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbltitle.Location = new System.Drawing.Point(3, 0);
            this.lbltitle.Name = "lbltitle";
            this.lbltitle.Size = new System.Drawing.Size(197, 38);
            this.lbltitle.TabIndex = 0;
            this.lbltitle.Text = "未知的书名";
            this.lbltitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbltitle.Click += new System.EventHandler(this.lbltitle_Click);
            // 
            // lbllearninfo
            // 
            this.lbllearninfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbllearninfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbllearninfo.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbllearninfo.Location = new System.Drawing.Point(206, 0);
            this.lbllearninfo.Name = "lbllearninfo";
            this.lbllearninfo.Size = new System.Drawing.Size(197, 38);
            this.lbllearninfo.TabIndex = 1;
            this.lbllearninfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbllearninfo.Click += new System.EventHandler(this.lbllearninfo_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.updateControler1);
            this.panel1.Controls.Add(this.lbldown);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(409, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(110, 32);
            this.panel1.TabIndex = 4;
            // 
            // lbldown
            // 
            this.lbldown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbldown.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbldown.Image = global::PeldaRix.Properties.Resources.update_download1;
            this.lbldown.Location = new System.Drawing.Point(82, 0);
            this.lbldown.Name = "lbldown";
            this.lbldown.Size = new System.Drawing.Size(28, 32);
            this.lbldown.TabIndex = 4;
            this.lbldown.Visible = false;
            this.lbldown.Click += new System.EventHandler(this.lbldown_Click);
            this.lbldown.MouseEnter += new System.EventHandler(this.lbldown_MouseEnter);
            this.lbldown.MouseLeave += new System.EventHandler(this.lbldown_MouseLeave);
            // 
            // pbfav
            // 
            this.pbfav.BackgroundImage = global::PeldaRix.Properties.Resources.Enjoy1_Off;
            this.pbfav.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pbfav.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbfav.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbfav.Location = new System.Drawing.Point(525, 3);
            this.pbfav.Name = "pbfav";
            this.pbfav.Size = new System.Drawing.Size(53, 32);
            this.pbfav.TabIndex = 5;
            this.pbfav.TabStop = false;
            this.pbfav.Click += new System.EventHandler(this.pbfav_Click);
            // 
            // updateControler1
            // 
            this.updateControler1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.updateControler1.Location = new System.Drawing.Point(0, 0);
            this.updateControler1.Name = "updateControler1";
            this.updateControler1.Size = new System.Drawing.Size(82, 32);
            this.updateControler1.TabIndex = 5;
            this.updateControler1.Visible = false;
            this.updateControler1.DeleteClicked += new System.Action<string>(this.updateControler1_DeleteClicked);
            // 
            // UCLibBookVersionItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "UCLibBookVersionItem";
            this.Padding = new System.Windows.Forms.Padding(10, 0, 10, 5);
            this.Size = new System.Drawing.Size(601, 43);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.UCLibBookVersionItem_Paint);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbfav)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lbltitle;
        private System.Windows.Forms.Label lbllearninfo;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbldown;
        private System.Windows.Forms.PictureBox pbfav;
        private UpdateControler updateControler1;
    }
}
