/*
 * Shows one library book as a row with title, description, a download/update button with progress,
 * and a favourite toggle. InitMain reads a DataRow, fills the labels and favourite state, loads
 * the LessonVersionModel and calls InitUI. InitUI either attaches to a background download already
 * running for that lesson or picks the install or update image for the button. Clicking the button
 * builds a DownTaskModel from the newest server package, saves it and subscribes to progress and
 * finish. On finish InitUI runs again and OnInStallFinish is raised. InitMain must run before any
 * click, because the handlers use model and Bookid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using PeldaRix.Common;
using PeldaRix.MainEntity;
using PeldaRix.MainDal;
using ToolLib.DB;

namespace PeldaRix.UC
{
    public partial class UCLibBookVersionItem : UserControl
    {
        /// <summary>
        /// Loaded in InitMain and refreshed in InitUI; the title and download click handlers
        /// dereference it.
        /// </summary>
        private LessonVersionModel model;
        /// <summary>
        /// Download coordinator returned by CataThreadsModel.GetInstance; set only when a download
        /// is attached or started, and used by the delete handler to cancel its worker.
        /// </summary>
        private CataThreadsModel thmodel;
        private DataRow BookRow;
        /// <summary>
        /// Latest task state, replaced whenever a progress report carries a DownTaskModel.
        /// </summary>
        public DownTaskModel dm;
        /// <summary>
        /// Hover and normal images for lbldown: MouseEnter shows upImg0 and MouseLeave shows
        /// upImg1. InitUI swaps the pair between install and update images.
        /// </summary>
        Image upImg0 = PeldaRix.Properties.Resources.update_download;
        Image upImg1 = PeldaRix.Properties.Resources.update_download1;
        private string bookid;
        private string bookname;



        public UCLibBookVersionItem()
        {
            this.InitializeComponent();
        }

        public string Bookid
        {
            get { return bookid; }
        }

        public string BookName
        {
            get { return bookname; }
        }

        /// <summary>
        /// Expects the columns id, Name, Descript and IsEnjoy. Writes two millisecond timings to
        /// the log: loading the model, then building the download UI.
        /// </summary>
        public void InitMain(DataRow dr)
        {
            DateTime bTmStart= DateTime.Now;

            BookRow = dr;

            bookid = BookRow["id"].ToString();
            bookname = BookRow["Name"].ToString();
            this.lbltitle.Text = BookRow["Name"].ToString();

            this.lbllearninfo.Text = BookRow["Descript"].ToString();
            // Only "1" marks a favourite; any other value shows the off image. The Tag keeps the
            // state that pbfav_Click toggles.
            if (BookRow["IsEnjoy"].ToString() == "1")
            {
                pbfav.BackgroundImage = Properties.Resources.Enjoy1_On;
                pbfav.Tag = "1";
            }
            else
            {
                pbfav.Tag = "0";
                pbfav.BackgroundImage = Properties.Resources.Enjoy1_Off;
            }

            model = LessonVersionDal.GetLessonVersionModel(this.Bookid);
            DateTime bTmMidst = DateTime.Now;
            this.InitUI(model);
            DateTime bTmEnd = DateTime.Now;
            LogLib.LogUtil.WriteLog("初始化课程对象：" + bTmMidst.Subtract(bTmStart).TotalMilliseconds.ToString()
                + "== 初始化下载界面逻辑：" + bTmEnd.Subtract(bTmMidst).TotalMilliseconds.ToString());
        }

    

        /// <summary>
        /// RefreshModel takes the model by ref, so the field may be replaced before LessonCode is
        /// read.
        /// </summary>
        private void InitUI(LessonVersionModel _vermodel)
        {
            this.model = _vermodel;
            LessonVersionDal.RefreshModel(ref this.model);

            DownTaskDal d = new DownTaskDal();
            this.dm = d.DeSeserTaskModel(this.model.LessonCode);
            // A saved task with URLs means a download exists for this lesson. Handlers are
            // attached only while its worker is busy; otherwise the button is left as it was.
            if (dm != null && dm.HttpURL.Count > 0)
            {
                thmodel = CataThreadsModel.GetInstance(dm);
                if (thmodel.BGW != null && thmodel.BGW.IsBusy)
                {
                    try
                    {
                        this.updateControler1.Visible = true;
                        thmodel.BGW.ProgressChanged += new ProgressChangedEventHandler(dowloadbw_ProgressChanged);
                        thmodel.OnFinish += new Action<string>(thmodel_OnFinish);
                    }
                    catch (Exception ex)
                    {
                        // On failure InitUI is called again with the same model before the
                        // exception is logged.
                        InitUI(model);
                        LogLib.LogUtil.WriteLog(ex);
                    }
                }
            }
            else
            {
                // Install or reinstall takes precedence over update, so a lesson needing both
                // shows the download image.
                if (model.IsNeedInstall || model.IsNeedReinstall)
                {
                    upImg0 = PeldaRix.Properties.Resources.update_download;
                    upImg1 = PeldaRix.Properties.Resources.update_download1;
                    this.lbldown.Image = this.upImg1;
                    this.lbldown.Visible = true;
                }
                else if (model.IsNeedUpdate)
                {
                    upImg0 = PeldaRix.Properties.Resources.update_update1;
                    upImg1 = PeldaRix.Properties.Resources.update_update0;
                    this.lbldown.Image = this.upImg1;
                    this.lbldown.Visible = true;
                }
                else
                {
                    this.lbldown.Visible = false;
                }
            }
        }

        /// <summary>
        /// Hides whichever label raised the click.
        /// </summary>
        private void lblupdate_Click(object sender, EventArgs e)
        {
            (sender as Label).Visible = false;
           
        }

        /// <summary>
        /// 安装完成
        /// </summary>
        public event Action<string> OnInStallFinish;
        /// <summary>
        /// Hides the progress area and re-runs InitUI so the button reflects the new install state,
        /// then tells listeners with "1".
        /// </summary>
        void thmodel_OnFinish(string obj)
        {
            updateControler1.Visible = false;
            InitUI(model);
            if (OnInStallFinish != null)
            {
                OnInStallFinish("1");
            }
        }

        /// <summary>
        /// Same steps as thmodel_OnFinish, for a worker's completion event.
        /// </summary>
        void dowloadbw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            updateControler1.Visible = false;
            InitUI(model);
            if (OnInStallFinish != null)
            {
                OnInStallFinish("1");
            }
        }

        /// <summary>
        /// ProgressPercentage is used as a message code, not a percentage. 0 carries a
        /// DownTaskModel for the progress display, 1 carries one for rebuilding the progress UI,
        /// and 99 carries error text. Other values are ignored.
        /// </summary>
        void dowloadbw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage == 0)
            {
                dm = (DownTaskModel)e.UserState;
                updateControler1.SetProgress(dm);
            }
            else if (e.ProgressPercentage == 1)
            {
                dm = (DownTaskModel)e.UserState;
                updateControler1.ShowUI(dm);
            }
            else if (e.ProgressPercentage == 99)
            {
                updateControler1.ShowError(e.UserState.ToString());
            }
        }

        /// <summary>
        /// Requests cancellation of the worker; what follows is up to the worker.
        /// </summary>
        private void updateControler1_DeleteClicked(string obj)
        {
            thmodel.BGW.CancelAsync();
        }

     
        /// <summary>
        /// Saves the change through LibraryUtil first, then flips the Tag and the image to match.
        /// </summary>
        private void pbfav_Click(object sender, EventArgs e)
        {
            PictureBox pb = sender as PictureBox;

            if (pb.Tag.ToString() == "1")
            {
                LibraryUtil.DelEnjoyBook(this.Bookid);
                pb.Tag = "0";
                pb.BackgroundImage = Properties.Resources.Enjoy1_Off;
            }
            else
            {
                LibraryUtil.AddEnjoyBook(this.Bookid);

                pb.Tag = "1";
                pb.BackgroundImage = Properties.Resources.Enjoy1_On;
            }
        }

        /// <summary>
        /// Refuses to start once the running download count reaches HttpDownLoader.DownMax.
        /// </summary>
        private void lbldown_Click(object sender, EventArgs e)
        {
            if (CataThreadsModel.ThreadDownList.Count >= HttpDownLoader.DownMax)
            {
                BaseView.MessageBoxForm.Show("已经有太多的下载任务进行中，请稍后再下载吧！", DBLib.SbjUtil.Message_Caption, false);
                return;
            }

            Label lbl = sender as Label;
            // Hidden right away so a second click cannot start a duplicate task; it is shown again
            // only if no package is found.
            lbl.Visible = false;

            ServerUpdateDal sud = new ServerUpdateDal();
            List<ServerUpdateModel> models = sud.GetFixedLessonUpModel(this.model);
            // The largest model from the server list is used as the single full package to
            // download.
            ServerUpdateModel fullModel = sud.GetMaxModelFromList(models);
            if (fullModel != null)
            {
                this.updateControler1.Visible = true;
                DownTaskModel dmodel = new DownTaskModel();
                dmodel.LessonID =this.model.LessonCode;

                // A chained assignment sets all three statuses to "0".
                dmodel.FileDownLoadStatus = dmodel.TorrentDownstatus= dmodel.InstallStatus ="0";

                dmodel.HttpLocalFiles = new List<string>();
                dmodel.HttpURL = new List<string>();
                dmodel.HttpSizes = new List<long>();
                if (fullModel != null)
                {
                    ServerUpdateModel ma = fullModel;
                    string httpurl = ma.FullTorrentUrl;
                    dmodel.HttpURL.Add(httpurl);
                    dmodel.HttpSizes.Add(ma.FullSize);
                    // The download folder is created ahead of time so the file can be written
                    // there.
                    string localpath = UpdateUtil.GetTorrentFullNameByUrl(httpurl);
                    string dir = UpdateUtil.GetTorrentDownDirByUrl(httpurl);
                    if (!System.IO.Directory.Exists(dir))
                    {
                        System.IO.Directory.CreateDirectory(dir);
                    }
                    dmodel.HttpLocalFiles.Add(localpath);
                }

                DownTaskDal taskdal = new DownTaskDal();
                // Saved before starting, so a later InitUI can find the task through
                // DeSeserTaskModel by LessonCode.
                taskdal.SeserTaskModel(dmodel);

                // GetInstance takes the new task; progress and finish are then routed to this
                // control.
                thmodel = CataThreadsModel.GetInstance(dmodel);
                thmodel.BGW.ProgressChanged += new ProgressChangedEventHandler(dowloadbw_ProgressChanged);
                thmodel.OnFinish += new Action<string>(thmodel_OnFinish);

                updateControler1.Visible = true;
                return;
            }
            // No package was found, so the button is restored and a network message is shown.
            lbl.Visible = true;      
            BaseView.MessageBoxForm.Show("未能获取该版本更新信息，请检查网络连接是否正常，或者稍后再试！",DBLib.SbjUtil.Message_Caption, false);
        }

        private void lbldown_MouseEnter(object sender, EventArgs e)
        {
            (sender as Label).Image = upImg0;
        }

        private void lbldown_MouseLeave(object sender, EventArgs e)
        {
            (sender as Label).Image = upImg1;
        }

        /// <summary>
        /// 划线
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UCLibBookVersionItem_Paint(object sender, PaintEventArgs e)
        {

            // Draws a dashed gray separator 2 px above the bottom edge, inset 5 px on each side;
            // at Height 43 it lies at y = 41, inside the 5 px bottom padding.
            Pen p = new Pen(new SolidBrush(Color.Gray), 1);
            p.DashStyle = DashStyle.Dash;
            e.Graphics.DrawLine(p, new Point(5, this.Height - 2), new Point(this.Width - 5, this.Height - 2));
            p.Dispose();
        }

        /// <summary>
        /// 书本被点击通知
        /// </summary>
        public event EventHandler BookClick;

        private void lbltitle_Click(object sender, EventArgs e)
        {
            // An uninstalled book cannot be opened, so BookClick is not raised.
            if (model.IsNeedInstall)
            {
                BaseView.MessageBoxForm.Show("本图书未下载,请下载后使用！", false);
                return;
            }
            if (BookClick != null)
            {
                BookClick(this, e);
            }
        }

        private void lbllearninfo_Click(object sender, EventArgs e)
        {
            // Forwards to the title handler with null arguments, so BookClick listeners receive
            // null EventArgs from this path.
            lbltitle_Click(null, null);
        }


    }
}
