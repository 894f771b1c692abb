/*
 * Shows one catalog's cover tile. On load it asks PkgGeter for the cover image file and falls back
 * to the built-in book picture when the file is missing. Clicks on either the picture or the name
 * raise UCClick with the tile as sender.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Package;

namespace PeldaRix.UC
{
    /// <summary>
    /// 板块 "01" 中一个已安装版本的封面：封面图片（sys\&lt;库键&gt;\&lt;目录ID&gt;.jpg，没有时用书本图标）和名称，点击时发生 UCClick
    /// </summary>
    public class UCCover : UserControl
    {
        private PictureBox pbcover;
        private Label lbname;

        public string Catalogid { get; set; }

        public string Catalogname
        {
            get { return lbname.Text; }
            set { lbname.Text = value; }
        }

        public event EventHandler UCClick;

        public UCCover()
        {
            InitializeComponent();
        }

        private void UCCover_Load(object sender, EventArgs e)
        {
            string file = PkgGeter.GetCoverPic(Catalogid);
            // The file is read into memory first, so the image does not keep the cover file open.
            pbcover.Image = File.Exists(file) ? Image.FromStream(new MemoryStream(File.ReadAllBytes(file))) : Properties.Resources.bookpic;
        }

        private void cover_Click(object sender, EventArgs e)
        {
            if (UCClick != null)
            {
                UCClick(this, e);
            }
        }

        private void InitializeComponent()
        {
            this.pbcover = new System.Windows.Forms.PictureBox();
            this.lbname = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            // pbcover
            //
            this.pbcover.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbcover.Name = "pbcover";
            this.pbcover.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbcover.Click += new System.EventHandler(this.cover_Click);
            //
            // lbname
            //
            this.lbname.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbname.Name = "lbname";
            this.lbname.Size = new System.Drawing.Size(150, 30);
            this.lbname.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbname.Click += new System.EventHandler(this.cover_Click);
            //
            // UCCover
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pbcover);
            this.Controls.Add(this.lbname);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Margin = new System.Windows.Forms.Padding(20);
            this.Name = "UCCover";
            this.Size = new System.Drawing.Size(150, 200);
            this.Load += new System.EventHandler(this.UCCover_Load);
            this.ResumeLayout(false);
        }
    }
}
