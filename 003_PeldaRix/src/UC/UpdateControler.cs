/*
 * Shows the state of one download task. While the file is not at status "3", a thin progress bar
 * and a delete button are shown. When the status is "3" and installing, blue text is shown;
 * otherwise the control hides itself. SetProgress stores the model, runs ShowUI again and sizes
 * the green bar. ShowError replaces everything with a message.
 */
using System;
using System.Windows.Forms;
using System.Web;
using System.Media;
using PeldaRix.MainEntity;

namespace PeldaRix.UC
{
    public partial class UpdateControler : UserControl
    {
        public DownTaskModel DM;
        public UpdateControler()
        {
            InitializeComponent();
        }
        public void ShowError(string info)
        {
            lbtext.Text = info;
            lbtext.Visible = true;
            lblstart.Hide();
            lblpause.Hide();
            lbldelete.Hide();
            pnprogress.Hide();
            this.Visible = true;
        }
        public void ShowUI(DownTaskModel dm)
        {
            DM = dm;
            // Any status other than "3" shows the bar. At "3", InstallStatus "1" shows the text
            // and any other value hides the control.
            if (DM.FileDownLoadStatus != "3")
            {
                pnprogress.Show();
                lbldelete.Show();
                lbtext.Hide();
            }
            else
            {
                if (DM.FileDownLoadStatus == "3" && DM.InstallStatus == "1")
                {
                    lbtext.Show();
                    lblstart.Hide();
                    lblpause.Hide();
                    lbldelete.Hide();
                    pnprogress.Hide();
                    lbtext.Text = "正在执行安装";
                    lbtext.ForeColor = System.Drawing.Color.Blue;
                }
                else
                    this.Hide();
            }
        }
        public void SetProgress(DownTaskModel dm)
        {
            DM = dm;

            ShowUI(DM);

            // Rounds up against the outer panel width, for example 150 px at 33% gives 49.5, which
            // becomes 50 px.
            lbprogress.Width = (int)Math.Ceiling((double)pnprogress.Width * DM.percentage / 100);
            toolTip1.SetToolTip(lbprogress, dm.percentage.ToString() + "%");
        }
        public event Action<string> DeleteClicked;
        public event Action<string> PauseClicked;
        public event Action<string> StartClicked;
        private void lbldelete_Click(object sender, EventArgs e)
        {
            (sender as Label).Hide();
            // The control is hidden and the bar reset before DeleteClicked is raised with the
            // fixed argument "d".
            this.Hide();
            lbprogress.Width = 0;
            if (DeleteClicked != null)
                DeleteClicked("d");
        }

        private void lblpause_Click(object sender, EventArgs e)
        {

        }

        private void lblstart_Click(object sender, EventArgs e)
        {

        }


    }
}
