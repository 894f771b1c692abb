/*
 * Window for one library course. On load it adds a book item for every LibBook row whose id starts
 * with Subject. When an item raises BookClick, the window opens that book's zip package and writes
 * each file entry's name, plus the full text of every .txt file, into the read-only text box
 * below.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DBLib;
using ICSharpCode.SharpZipLib.Zip;
using PeldaRix.UC;
using ToolLib.DB;

namespace ToolLib.Library
{
    /// <summary>
    /// 书库（课程类型 "5"）：列出书库课程中的书（UCLibBookVersionItem：收藏、下载、打开），
    /// 打开的书在下方列出其内容包中的文件和文本文件的内容
    /// </summary>
    public class FormLib : Form
    {
        /// <summary>
        /// 书库课程的ID
        /// </summary>
        public string Subject { get; set; }

        public FormLib()
        {
            InitializeComponent();
        }

        private void FormLib_Load(object sender, EventArgs e)
        {
            this.Text = CatalogUtil.GetCatalogNameByID(Subject);
            // Subject must be set before the form loads, because it both titles the window and
            // selects the books.
            foreach (DataRow dr in LibraryUtil.GetBooks(Subject).Rows)
            {
                UCLibBookVersionItem item = new UCLibBookVersionItem();
                item.InitMain(dr);
                item.BookClick += new EventHandler(item_BookClick);
                flpbooks.Controls.Add(item);
            }
        }

        private void item_BookClick(object sender, EventArgs e)
        {
            UCLibBookVersionItem item = (UCLibBookVersionItem)sender;
            StringBuilder sb = new StringBuilder("《" + item.BookName + "》" + Environment.NewLine);
            // The package path is built from the application folder, the database key for the book
            // id, and the book id itself.
            string file = Path.Combine(Application.StartupPath, "sys", DBConfig.GetKey(item.Bookid), item.Bookid + ".data");
            using (ZipFile zf = new ZipFile(file))
            {
                foreach (ZipEntry entry in zf)
                {
                    if (entry.IsFile)
                    {
                        sb.AppendLine(entry.Name);
                        // For entries a.txt and b.jpg the box shows the title line, then a.txt,
                        // its text, then b.jpg; other files are listed by name only.
                        if (entry.Name.EndsWith(".txt", StringComparison.OrdinalIgnoreCase))
                        {
                            using (StreamReader sr = new StreamReader(zf.GetInputStream(entry), SbjUtil.EncodeLocal))
                            {
                                sb.AppendLine(sr.ReadToEnd());
                            }
                        }
                    }
                }
            }
            txtbook.Text = sb.ToString();
        }

        #region --- Windows Form Designer generated code ---

        private FlowLayoutPanel flpbooks;
        private TextBox txtbook;

        private void InitializeComponent()
        {
            this.flpbooks = new System.Windows.Forms.FlowLayoutPanel();
            this.txtbook = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            //
            // flpbooks
            //
            this.flpbooks.AutoScroll = true;
            this.flpbooks.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpbooks.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpbooks.Location = new System.Drawing.Point(0, 0);
            this.flpbooks.Name = "flpbooks";
            this.flpbooks.Size = new System.Drawing.Size(640, 260);
            this.flpbooks.TabIndex = 0;
            this.flpbooks.WrapContents = false;
            //
            // txtbook
            //
            this.txtbook.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtbook.Multiline = true;
            this.txtbook.Name = "txtbook";
            this.txtbook.ReadOnly = true;
            this.txtbook.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtbook.TabIndex = 1;
            //
            // FormLib
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.txtbook);
            this.Controls.Add(this.flpbooks);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLib";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FormLib_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
