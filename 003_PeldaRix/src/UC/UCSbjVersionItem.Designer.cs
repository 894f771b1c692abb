namespace PeldaRix.UC
{
    partial class UCSbjVersionItem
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.updateControler1 = new UpdateControler();
            this.lblupdate = new System.Windows.Forms.Label();
            this.lblredowload = new System.Windows.Forms.Label();
            this.lbdelete = new System.Windows.Forms.Label();
            this.lbcandoinfo = new System.Windows.Forms.Label();
            this.lblname = new System.Windows.Forms.Label();
            this.lbbook = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.updateControler1);
            this.panel1.Controls.Add(this.lblupdate);
            this.panel1.Controls.Add(this.lblredowload);
            this.panel1.Controls.Add(this.lbdelete);
            this.panel1.Controls.Add(this.lbcandoinfo);
            this.panel1.Controls.Add(this.lblname);
            this.panel1.Controls.Add(this.lbbook);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(10, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(703, 50);
            this.panel1.TabIndex = 7;
            this.panel1.MouseEnter += new System.EventHandler(this.panel1_MouseEnter);
            this.panel1.MouseLeave += new System.EventHandler(this.panel1_MouseLeave);
            // 
            // updateControler1
            // 
            this.updateControler1.Location = new System.Drawing.Point(423, 9);
            this.updateControler1.Name = "updateControler1";
            this.updateControler1.Size = new System.Drawing.Size(160, 20);
            this.updateControler1.TabIndex = 10;
            this.updateControler1.Visible = false;
            this.updateControler1.DeleteClicked += new System.Action<string>(this.updateControler1_DeleteClicked);
            // 
            // lblupdate
            // 
            this.lblupdate.BackColor = System.Drawing.Color.Transparent;
            this.lblupdate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblupdate.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblupdate.Image = global::PeldaRix.Properties.Resources.verupdate0;
            this.lblupdate.Location = new System.Drawing.Point(589, 0);
            this.lblupdate.Name = "lblupdate";
            this.lblupdate.Size = new System.Drawing.Size(38, 50);
            this.lblupdate.TabIndex = 9;
            this.lblupdate.Visible = false;
            this.lblupdate.Click += new System.EventHandler(this.lblupdate_Click);
            this.lblupdate.MouseEnter += new System.EventHandler(this.lblupdate_MouseEnter);
            this.lblupdate.MouseLeave += new System.EventHandler(this.lblupdate_MouseLeave);
            // 
            // lblredowload
            // 
            this.lblredowload.BackColor = System.Drawing.Color.Transparent;
            this.lblredowload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblredowload.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblredowload.Image = global::PeldaRix.Properties.Resources.verdownload0;
            this.lblredowload.Location = new System.Drawing.Point(627, 0);
            this.lblredowload.Name = "lblredowload";
            this.lblredowload.Size = new System.Drawing.Size(38, 50);
            this.lblredowload.TabIndex = 8;
            this.lblredowload.Visible = false;
            this.lblredowload.Click += new System.EventHandler(this.lblredowload_Click);
            this.lblredowload.MouseEnter += new System.EventHandler(this.lblredowload_MouseEnter);
            this.lblredowload.MouseLeave += new System.EventHandler(this.lblredowload_MouseLeave);
            // 
            // lbdelete
            // 
            this.lbdelete.BackColor = System.Drawing.Color.Transparent;
            this.lbdelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbdelete.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbdelete.Image = global::PeldaRix.Properties.Resources.verdelete0;
            this.lbdelete.Location = new System.Drawing.Point(665, 0);
            this.lbdelete.Name = "lbdelete";
            this.lbdelete.Size = new System.Drawing.Size(38, 50);
            this.lbdelete.TabIndex = 7;
            this.lbdelete.Visible = false;
            this.lbdelete.Click += new System.EventHandler(this.lbdelete_Click_1);
            this.lbdelete.MouseLeave += new System.EventHandler(this.lbdelete_MouseLeave);
            this.lbdelete.MouseHover += new System.EventHandler(this.lbdelete_MouseEnter);
            // 
            // lbcandoinfo
            // 
            this.lbcandoinfo.BackColor = System.Drawing.Color.Transparent;
            this.lbcandoinfo.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbcandoinfo.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbcandoinfo.ForeColor = System.Drawing.Color.White;
            this.lbcandoinfo.Image = global::PeldaRix.Properties.Resources.verbtnbgred;
            this.lbcandoinfo.Location = new System.Drawing.Point(363, 0);
            this.lbcandoinfo.Name = "lbcandoinfo";
            this.lbcandoinfo.Size = new System.Drawing.Size(56, 50);
            this.lbcandoinfo.TabIndex = 5;
            this.lbcandoinfo.Text = "可更新";
            this.lbcandoinfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbcandoinfo.Visible = false;
            this.lbcandoinfo.MouseEnter += new System.EventHandler(this.lblname_MouseEnter);
            this.lbcandoinfo.MouseLeave += new System.EventHandler(this.lblname_MouseLeave);
            // 
            // lblname
            // 
            this.lblname.BackColor = System.Drawing.Color.Transparent;
            this.lblname.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblname.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblname.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.lblname.Location = new System.Drawing.Point(38, 0);
            this.lblname.Name = "lblname";
            this.lblname.Size = new System.Drawing.Size(325, 50);
            this.lblname.TabIndex = 4;
            this.lblname.Text = "初中语文人教版初中语文人教版初中语文人教版初中语文人教版初中语文人教版";
            this.lblname.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblname.MouseEnter += new System.EventHandler(this.lblname_MouseEnter);
            this.lblname.MouseLeave += new System.EventHandler(this.lblname_MouseLeave);
            // 
            // lbbook
            // 
            this.lbbook.BackColor = System.Drawing.Color.Transparent;
            this.lbbook.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbbook.Image = global::PeldaRix.Properties.Resources.bookpic;
            this.lbbook.Location = new System.Drawing.Point(0, 0);
            this.lbbook.Name = "lbbook";
            this.lbbook.Size = new System.Drawing.Size(38, 50);
            this.lbbook.TabIndex = 3;
            this.lbbook.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbbook.MouseEnter += new System.EventHandler(this.lblname_MouseEnter);
            this.lbbook.MouseLeave += new System.EventHandler(this.lblname_MouseLeave);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(219)))), ((int)(((byte)(219)))));
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(10, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(703, 2);
            this.label1.TabIndex = 8;
            // 
            // UCSbjVersionItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.Name = "UCSbjVersionItem";
            this.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.Size = new System.Drawing.Size(723, 50);
            this.MouseEnter += new System.EventHandler(this.UCSbjVersionItem_MouseEnter);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblupdate;
        private System.Windows.Forms.Label lblredowload;
        private System.Windows.Forms.Label lbdelete;
        private System.Windows.Forms.Label lbcandoinfo;
        private System.Windows.Forms.Label lblname;
        private System.Windows.Forms.Label lbbook;
        private System.Windows.Forms.Label label1;
        private UpdateControler updateControler1;
    }
}
