/*
 * Lists every installable package found next to the program and starts the installer for the one
 * the user picks. On Load, each immediate subfolder of the startup folder that holds a Config.ini
 * is read through SbjInstalDal into a SbjInstallModel. Each model with a non-empty title becomes a
 * clickable row in flpmain, and the row's Tag holds that model. Clicking a row makes its model the
 * selection in nowmodel, and the hover handlers leave the selected row's colour alone. The confirm
 * label opens FormInstallSbj modally on the chosen package's folder.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using InstallSubject.Model;
using System.IO;

namespace InstallSubject
{
    public partial class FormVersionList : Form
    {
        public FormVersionList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The confirm and close labels share this handler and the MouseLeave one, so sender must
        /// be a Label.
        /// </summary>
        private void lblyes_MouseEnter(object sender, EventArgs e)
        {
            (sender as Label).Image = InstallSubject.Properties.Resources.btnon;
        }

        private void lblyes_MouseLeave(object sender, EventArgs e)
        {
            (sender as Label).Image = InstallSubject.Properties.Resources.btnnormal;
        }

        private void lblyes_Click(object sender, EventArgs e)
        {
            // nowmodel stays null until a row in the list has been clicked.
            if (nowmodel == null)
            {
                MessageBox.Show("请选择一个版本进行安装！");
                return;
            }
            FormInstallSbj fis = new FormInstallSbj();
            // The installer gets the package folder rather than the ini file, so
            // "<startup>\A\Config.ini" becomes "<startup>\A".
            fis.Installfilespath = Path.GetDirectoryName(nowmodel.INIPath);
            // ShowDialog blocks this form until the installer closes, and the list and the
            // selection are kept afterwards.
            fis.ShowDialog();
        }

        private void GetAllBookEdit()
        {

            flpmain.Controls.Clear();
            // Only the direct subfolders are searched, not deeper ones.
            string[] dirs = Directory.GetDirectories(Application.StartupPath);
            string inipath = "";
            flpmain.Controls.Clear();
            lblinfo.Visible = false;
            SbjInstalDal dal = new SbjInstalDal();
            bool isintro = false;
            for (int i = 0; i < dirs.Length; i++)
            {
                inipath = dirs[i] + "\\Config.ini";
                // A folder without a Config.ini is skipped without any message.
                if (File.Exists(inipath))
                {
                    IniFiles ini = new IniFiles(inipath);
                    SbjInstallModel model = dal.GetInstallModel(ini);
                    model.INIPath = inipath;
                    // A missing title key reads as "", which keeps that package out of the list.
                    if (model.Title.Length > 0)
                    {
                        // Only listed packages count here, and any one with an empty edit code
                        // makes the red notice visible after the loop.
                        if (string.IsNullOrEmpty(model.EditCode))
                            isintro = true;
                        Label lb = new Label();
                        lb.AutoSize = false;
                        lb.Dock = DockStyle.Top;
                        lb.Height = 30;
                        lb.BackColor = Color.FromArgb(237, 237, 237);
                        lb.Cursor = Cursors.Hand;
                        lb.MouseEnter += new EventHandler(lb_MouseEnter);
                        lb.MouseLeave += new EventHandler(lb_MouseLeave);
                        lb.Click += new EventHandler(lb_Click);
                        // The handlers compare this Tag with nowmodel by reference to tell the
                        // selected row from the others.
                        lb.Tag = model;
                        lb.Text = model.Title;
                        lb.TextAlign = ContentAlignment.MiddleLeft;
                        lb.Width = flpmain.Width - 4;
                        lb.ForeColor = Color.FromArgb(118, 118, 118);
                        lb.Font = new Font("微软雅黑", 14, FontStyle.Regular, GraphicsUnit.Pixel);
                        flpmain.Controls.Add(lb);
                    }

                }
            }
            if (isintro)
            {
                lblinfo.Visible = true;
            }
        }

        void lb_Click(object sender, EventArgs e)
        {
            Label lb = sender as Label;
            SbjInstallModel model = (SbjInstallModel)lb.Tag;
            // Clicking the row that is already selected changes nothing.
            if (model == nowmodel)
                return;
            // Every row is reset first, so only the newly clicked row keeps the highlight.
            SetNoraml();
            lb.BackColor = Color.FromArgb(176, 225, 199);
            nowmodel = model;
        }

        /// <summary>
        /// Repaints every Label in flpmain, the selected one included, with the plain grey;
        /// lb_Click highlights the new row afterwards.
        /// </summary>
        private void SetNoraml()
        {
            foreach (Control lbcur in flpmain.Controls)
            {
                if (lbcur is Label)
                {
                    lbcur.BackColor = Color.FromArgb(237, 237, 237);
                }
            }
        }

        void lb_MouseLeave(object sender, EventArgs e)
        {
            Label lb = sender as Label;
            // The selected row keeps its highlight when the mouse leaves it.
            if ((SbjInstallModel)lb.Tag == nowmodel)
                return;
            lb.BackColor = Color.FromArgb(237, 237, 237);
        }

        void lb_MouseEnter(object sender, EventArgs e)
        {
            Label lb = sender as Label;
            if ((SbjInstallModel)lb.Tag == nowmodel)
                return;
            // The hover colour is the same as the selection colour.
            lb.BackColor = Color.FromArgb(176, 225, 199);
        }

        private void lblno_Click(object sender, EventArgs e)
        {
            // The form closes only if the user answers Yes.
            if (MessageBox.Show("确定要关闭么？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                this.Close();


            }
        }

        private void FormVersionList_Load(object sender, EventArgs e)
        {
            GetAllBookEdit();
        }
        /// <summary>
        /// Holds the selected package, compared by reference with each row's Tag, and is null until
        /// the first click.
        /// </summary>
        SbjInstallModel nowmodel;
    }
}
