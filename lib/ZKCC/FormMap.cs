using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BaseView;
using UtilControl.Other;
using DBLib;
using Package;

namespace ZKCC
{
    /// <summary>
    /// 地图课（铺满主窗体）：显示课程包中的第一张地图图片；Extention 为 "pdf" 时取课程包中的 PDF 文件，
    /// 这里不能显示 PDF，只写出解出的文件位置
    /// </summary>
    public class FormMap : V_Screen
    {
        private static readonly string[] images = { ".jpg", ".jpeg", ".png", ".gif", ".bmp" };

        /// <summary>
        /// 课程ID
        /// </summary>
        public string CatalogID { get; set; }

        /// <summary>
        /// 地图文件的扩展名，为空时取图片
        /// </summary>
        public string Extention { get; set; }

        public FormMap()
        {
            InitializeComponent();
        }

        private void FormMap_Load(object sender, EventArgs e)
        {
            lbtitle.Text = CatalogUtil.GetCatalogNameByID(CatalogID);
            foreach (DataRowView drv in DBUtil.GetLessonResFiles(CatalogID))
            {
                string filename = drv["filename"].ToString(), ext = Path.GetExtension(filename).ToLower();
                if (string.IsNullOrEmpty(Extention) ? Array.IndexOf(images, ext) >= 0 : ext == "." + Extention.ToLower())
                {
                    string file = PkgGeter.GetFile(drv["resid"].ToString(), CatalogID, filename);
                    if (string.IsNullOrEmpty(Extention))
                    {
                        pbmap.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(file)));
                    }
                    else
                    {
                        lbfile.Text = file;
                    }
                    return;
                }
            }
            lbfile.Text = "课程包中没有地图";
        }

        private void lbclose_Click(object sender, EventArgs e)
        {
            this.CloseMe();
        }

        #region --- Windows Form Designer generated code ---

        private UCTitleBar lbtitle;
        private Label lbfile;
        private PictureBox pbmap;

        private void InitializeComponent()
        {
            this.lbtitle = new UtilControl.Other.UCTitleBar();
            this.lbfile = new System.Windows.Forms.Label();
            this.pbmap = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            //
            // lbtitle
            //
            this.lbtitle.Name = "lbtitle";
            this.lbtitle.CloseClick += new System.EventHandler(this.lbclose_Click);
            //
            // lbfile
            //
            this.lbfile.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbfile.Name = "lbfile";
            this.lbfile.Size = new System.Drawing.Size(1024, 30);
            this.lbfile.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // pbmap
            //
            this.pbmap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbmap.Name = "pbmap";
            this.pbmap.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            //
            // FormMap
            //
            this.Controls.Add(this.pbmap);
            this.Controls.Add(this.lbfile);
            this.Controls.Add(this.lbtitle);
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Name = "FormMap";
            this.Load += new System.EventHandler(this.FormMap_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
