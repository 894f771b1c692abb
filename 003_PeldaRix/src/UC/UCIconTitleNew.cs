/*
 * Shows one catalog entry as a clickable tile with a cover icon and title and, for lessons, a
 * download or update button or a progress panel tied to a shared background download. On Load,
 * InitCatalogInfo reads the bound row, picks a cover from a file on disk or a built-in image keyed
 * by the iscolumn value, and then calls InitUpUI. InitUpUI loads the lesson's version model and
 * any saved download task. It reattaches to a busy worker, or shows lbdown when an install,
 * reinstall or update is needed. Clicking lbdown, or calling TriggerDown, builds and saves a
 * DownTaskModel and gets its worker from CataThreadsModel.GetInstance. Progress codes 0, 1 and 99
 * drive updateControler1, and a finished worker makes InitUpUI run again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using DBLib;
using LogLib;
using BaseView;
using System.Drawing.Drawing2D;
using PeldaRix.MainEntity;
using PeldaRix.Common;
using PeldaRix.MainDal;
using Package;
using System.IO;
using PeldaRix.Properties;

namespace PeldaRix.UC
{
    internal partial class UCIconTitleNew : UserControl
    {
        /// <summary>
        /// Row bound by the parent, which must be set before Load, since Load passes it to
        /// InitCatalogInfo. If it is null nothing is read, and the tile keeps the default title and
        /// directory icon.
        /// </summary>
        DataRowView catalog;
        public DataRowView Catalog
        {
            get { return catalog; }
            set { catalog = value; }
        }
        /// <summary>
        /// Set when iscolumn is non-empty. It gates the whole update path in InitUpUI and
        /// lbdown_Click, so plain directories never show lbdown or the progress panel.
        /// </summary>
        bool islesson = false;
        
        /// <summary>
        /// Defaults used by directory tiles. InitCatalogInfo may replace both, and Load puts image2
        /// into lbicon.
        /// </summary>
        Image image1 = Resources.Directory1;
        Image image2 = Resources.Directory;
        public string title = "应该显示的标题";
        string _catalogid;
        string CoverImgFilePath;
        /// <summary>
        /// Normal and hover images for lbdown, chosen in InitUpUI by the kind of pending work and
        /// swapped by lbdown_MouseEnter and lbdown_MouseLeave.
        /// </summary>
        Image imgupdate0;
        Image imgupdate1;
        //课信息
        LessonVersionModel model;

        //下载线程模型
        CataThreadsModel thmodel;

        //下载的任务模型
        DownTaskModel dm;

        //服务器更新脚本内容模型
        List<ServerUpdateModel> upmodellist = null;

        //是否处于下载状态中
        public bool IsInstalling = false;

        public UCIconTitleNew()
        {
            InitializeComponent();
        }

        /// <summary>
        /// InitCatalogInfo must run first because it replaces image2 and title, which the next
        /// lines copy into the labels.
        /// </summary>
        private void UCIconTitle_Load(object sender, EventArgs e)
        {
            InitCatalogInfo(Catalog);
            lbicon.Image = image2;
            lbicon.Text = "";
            lbtitle.Text = title;
        }

        private string lessontype = "";
        private void InitCatalogInfo(DataRowView drv)
        {
            if (drv != null)
            {
                title = drv["CatalogName"].ToString();
                _catalogid = drv["id"].ToString();
                CoverImgFilePath = PkgGeter.GetCoverPic(_catalogid);
                // A DBNull value gives "" through ToString, so a row without iscolumn is also
                // treated as a directory.
                lessontype = drv["iscolumn"] == null ? "" : drv["iscolumn"].ToString();
                if (lessontype != "")
                {
                    islesson = true;
                }

                // An existing cover file takes priority over the built-in icons for every
                // lessontype, including directories.
                if (File.Exists(CoverImgFilePath))
                {

                    // The cover is read into memory, so the file is not kept open while the tile shows
                    // it (deleting the lesson's content deletes it).
                    this.image1 = this.image2 = Image.FromStream(new MemoryStream(File.ReadAllBytes(CoverImgFilePath)));

                    //判断图片高度是否小于50，如果是不对其进行任何缩放，如果不是等比缩放至 50高度时的宽度
                    if (image1.Height > 50)
                    {
                        // Keeps the aspect ratio at a height of 50 with integer division. For
                        // example, 120x100 becomes 6000/100 = 60 wide, and 101x75 becomes 5050/75
                        // = 67 wide after truncation.
                        Image img = new Bitmap(image1.Width * 50 / image1.Height, 50);
                        Graphics gh = Graphics.FromImage(img);
                        gh.InterpolationMode = InterpolationMode.High;
                        gh.SmoothingMode = SmoothingMode.HighQuality;
                        gh.Clear(Color.Transparent);
                        gh.DrawImage(this.image1, new Rectangle(0, 0, img.Width, img.Height), new Rectangle(0, 0, this.image1.Width, this.image1.Height), GraphicsUnit.Pixel);
                        gh.Dispose();
                        // The scaled copy is kept in memory and replaces the cover; no file is written.
                        this.image1 = this.image2 = img;
                    }
                }
                else
                {
                    // With an empty lessontype no case below matches, so the directory icons set
                    // here remain. A value not listed in the switch leaves the images as they
                    // were.
                    if (lessontype == "")
                    {
                        this.image1 = Resources.Directory1;
                        this.image2 = Resources.Directory;
                    }
                    switch (lessontype)
                    {
                        case "1"://只有栏目
                            image1 = Resources.lt_column1;
                            image2 = Resources.lt_column2;
                            break;
                        case "2"://早读
                            image1 = Resources.lt_wordall1;
                            image2 = Resources.lt_wordall2;
                            break;
                        case "0"://早读
                            image1 = Resources.lt_wordall1;
                            image2 = Resources.lt_wordall2;
                            break;
                        case "3"://词语活动课
                            image1 = Resources.lt_word1;
                            image2 = Resources.lt_word2;
                            break;
                        case "5"://书写
                            image1 = Resources.lt_lib1;
                            image2 = Resources.lt_lib2;
                            break;
                        case "4"://题库
                            image1 = Resources.lt_builtqst1;
                            image2 = Resources.lt_builtqst2;
                            break;
                        case "7"://国学童谣
                            image1 = Resources.lt_MPGD1;
                            image2 = Resources.lt_MPGD2;
                            break;
                        case "8"://试卷
                            image1 = Resources.lt_paper1;
                            image2 = Resources.lt_paper2;
                            break;
                        case "9":
                            image1 = Resources.lt_zxxl;
                            image2 = Resources.lt_zxxl;
                            break;
                        case "v":
                            image1 = Resources.bofang2;
                            image2 = Resources.bofang2;
                            break;
                    }
                }
                // Runs only when a row is bound, after lessontype, islesson and _catalogid have
                // been filled, because InitUpUI depends on all three.
                InitUpUI();
            }
        }

        /// <summary>
        /// Re-raises label mouse events as the tile's own events with the tile as sender, so a
        /// listener sees one control instead of its child labels.
        /// </summary>
        private void lbicon_MouseEnter(object sender, EventArgs e)
        {
            if (this.MouseEnter != null)
            {
                MouseEnter.Invoke(this, e);
            }
        }
        private void lbicon_MouseLeave(object sender, EventArgs e)
        {
            if (this.MouseLeave != null)
            {
                MouseLeave.Invoke(this, e);
            }
        }

        //用于控制课程封面的点击
        public new event EventHandler Click;
        /// <summary>
        /// These hide the Control events. A handler attached through a UCIconTitleNew reference
        /// gets only the forwarded label events, while one attached through a Control reference
        /// gets the base events.
        /// </summary>
        public new event EventHandler MouseEnter;
        public new event EventHandler MouseLeave;

        private void lbicon_Click(object sender, EventArgs e)
        {
            if (this.Click != null)
            {
                Click.Invoke(this, e);
            }
        }

        /// <summary>
        /// 初始化课程升级信息
        /// </summary>
        private void InitUpUI()
        {
            try
            {
                // Lessons for which CatalogUtil.IsSpecial returns true fall to the else branch and
                // get no update UI, the same as directories.
                if (islesson && !CatalogUtil.IsSpecial(lessontype))
                {
                    // RefreshModel receives the model by ref, so it may replace the instance as
                    // well as change its fields.
                    model = LessonVersionDal.GetLessonVersionModel(_catalogid);
                    if (model != null)
                    {
                        LessonVersionDal.RefreshModel(ref model);
                    }

                    // A saved task with at least one URL means a download was started for this
                    // catalog id and has not been cleared. In that case the tile counts as
                    // installing even if no worker is running.
                    dm = new DownTaskDal().DeSeserTaskModel(_catalogid);
                    if (dm != null && dm.HttpURL.Count > 0)
                    {
                        IsInstalling = true;
                        //重连入线程
                        thmodel = CataThreadsModel.GetInstance(dm);
                        // Reattaches to the shared worker only while it is busy, so a tile created
                        // after the download started still receives progress and the finish
                        // callback.
                        if (thmodel.BGW != null && thmodel.BGW.IsBusy)
                        {
                            try
                            {
                                if (updateControler1.Visible == false)
                                {
                                    updateControler1.Visible = true;
                                }
                                thmodel.BGW.ProgressChanged += new ProgressChangedEventHandler(dowloadbw_ProgressChanged);
                                thmodel.OnFinish += thmodel_OnFinish;
                                this.updateControler1.Visible = true;
                                // Report code 1 makes dowloadbw_ProgressChanged call ShowUI, so
                                // the panel shows the task state at once instead of waiting for
                                // the next report. Any exception thrown here is logged by the
                                // inner catch.
                                thmodel.BGW.ReportProgress(1, dm);
                            }
                            catch (Exception ex)
                            {
                                LogUtil.WriteLog("初始化课封面程控件时出现错误：" + ex.ToString());
                            }
                        }
                    }
                    else
                    {
                        this.updateControler1.Visible = false;
                        IsInstalling = false;
                        if (model != null)
                        {
                            //是否有升级或者字体需要重新安装
                            if (model.IsNeedInstall || model.IsNeedReinstall)
                            {
                                this.updateControler1.Visible = false;
                                this.lbdown.Visible = true;
                                imgupdate0 = Resources.update_download1;
                                imgupdate1 = Resources.update_download;
                                lbdown.Image = imgupdate0;
                            }
                            else
                            {
                                //如果有升级
                                if (model.IsNeedUpdate)
                                {
                                    this.updateControler1.Visible = false;
                                    this.lbdown.Visible = true;
                                    imgupdate0 = Resources.update_update0;
                                    imgupdate1 = Resources.update_update1;
                                    lbdown.Image = imgupdate0;
                                }

                                //标题右键菜单
                                this.lbtitle.ContextMenuStrip = contextMenuStrip1;
                            }
                        }
                    }
                }
                else
                {
                    // Directories and special lessons never show either control.
                    this.updateControler1.Visible = false;
                    this.lbdown.Visible = false;
                }
            }
            catch (Exception ex)
            {
                LogUtil.WriteLog("初始化课程封面界面出现错误:" + ex.ToString());
            }
        }

        /// <summary>
        /// When the worker finishes, the tile hides the panel, clears the flag and rebuilds its
        /// state, so lbdown reflects the lesson's new version info.
        /// </summary>
        void thmodel_OnFinish(string obj)
        {
            updateControler1.Visible = false;
            IsInstalling = false;
            InitUpUI();
        }
        

        private void lbtitle_Click(object sender, EventArgs e)
        {
            if (this.Click != null)
            {
                Click.Invoke(this, e);
            }
        }

        private void lbtitle_MouseEnter(object sender, EventArgs e)
        {
            if (this.MouseEnter != null)
            {
                MouseEnter.Invoke(this, e);
            }
         }

        private void lbtitle_MouseLeave(object sender, EventArgs e)
        {
            if (this.MouseLeave != null)
            {
                MouseLeave.Invoke(this, e);
            }
        }

        /// <summary>
        /// Draws a one-pixel white frame inside the label. Width and height are reduced by 1
        /// because DrawRectangle covers the right and bottom pixel too; a 59x50 label is framed
        /// from (0,0) to (58,49).
        /// </summary>
        private void lbicon_Paint(object sender, PaintEventArgs e)
        {
            Label lb = sender as Label;
            Graphics g = e.Graphics;
            SolidBrush brush = new SolidBrush(Color.White);
            Pen pen=new Pen(brush, 1);
            g.DrawRectangle(pen, new Rectangle(0, 0, lb.Width - 1, lb.Height - 1));
            brush.Dispose();
        }

        /// <summary>
        /// Hover swap between the two images set by InitUpUI.
        /// </summary>
        private void lbdown_MouseEnter(object sender, EventArgs e)
        {
            Label lb = sender as Label;
            lb.Image = imgupdate1;
        }

        private void lbdown_MouseLeave(object sender, EventArgs e)
        {
            Label lb = sender as Label;
            lb.Image = imgupdate0;
        }

        private void UCIconTitleNew_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 控制暂停
        /// </summary>
        /// <param name="obj"></param>
        private void updateControler1_DeleteClicked(string obj)
        {
            // Delete only requests cancellation of the shared worker. thmodel is set whenever the
            // panel is visible, either by the reattach in InitUpUI or by lbdown_Click.
            thmodel.BGW.CancelAsync();
        }

        private void updateControler1_PauseClicked(string obj)
        {
        }

        private void updateControler1_StartClicked(string obj)
        {
        }

        //触发下载
        public void TriggerDown()
        {
            // Runs only when the button is offered and nothing is installing. lbdown is passed as
            // sender because lbdown_Click reads the sender as a Label.
            if (lbdown.Visible && !this.IsInstalling)
            {
                lbdown_Click(lbdown, null);
            }
        }       

        /// <summary>
        /// 下载更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbdown_Click(object sender, EventArgs e)
        {
            // The limit applies across all tiles, since ThreadDownList is the shared list of
            // running download models compared against HttpDownLoader.DownMax.
            if (CataThreadsModel.ThreadDownList.Count >= HttpDownLoader.DownMax)
            {
                MessageBoxForm.Show("已经有太多的下载任务进行中，请稍后再下载吧！", SbjUtil.Message_Caption, false);
                return; 
            }
            Label lb = sender as Label;
            // Hidden before any work starts so it cannot be clicked twice. It is shown again only
            // on the failure path at the end.
            lb.Visible = false;
            //基础法安装类型
            if (islesson)
            {
                ServerUpdateDal serverudtdal = new ServerUpdateDal();
                upmodellist = serverudtdal.GetFixedLessonUpModel(this.model);//调用当前课的升级信息

                //如果调用课升级信息Modelist长度大于0 处理该信息信息。
                if (upmodellist.Count > 0)
                {
                    //判断课下的升级信息是否存在有更新的torrent文件地址
                    if (upmodellist.Find(c => c.FinalTorrentUrl == null || c.FinalTorrentUrl.Trim() == "") == null)
                    {

                        this.updateControler1.Visible = true;
                        // HttpURL, HttpSizes and HttpLocalFiles are parallel lists: index i in
                        // each refers to update entry i. Two entries give two items in each list,
                        // in the same order. All three statuses start at "0".
                        DownTaskModel idrm = new DownTaskModel();
                        idrm.LessonID = model.LessonCode;
                        idrm.FileDownLoadStatus =idrm.TorrentDownstatus = idrm.InstallStatus = "0";
                        idrm.HttpLocalFiles = new List<string>();
                        idrm.HttpURL = new List<string>();
                        idrm.HttpSizes = new List<long>();
                        for (int i = 0; i < upmodellist.Count; i++)
                        {
                            ServerUpdateModel smodel = upmodellist[i];

                            //torrent下载地址
                            string httpdown = smodel.FinalTorrentUrl;
                            idrm.HttpURL.Add(httpdown);

                            //torrent大小
                            idrm.HttpSizes.Add(smodel.FinalfileSize);

                            //本地文件地址
                            string localFile = UpdateUtil.GetTorrentFullNameByUrl(httpdown);
                            // The target folder is created before the task is saved, so the worker
                            // can write the downloaded file there.
                            string torrentDir = UpdateUtil.GetTorrentDownDirByUrl(httpdown);
                            if (!Directory.Exists(torrentDir))
                            {
                                Directory.CreateDirectory(torrentDir);
                            }
                            idrm.HttpLocalFiles.Add(localFile);
                        }

                        //存入正在处理的下载任务串行化中
                        new DownTaskDal().SeserTaskModel(idrm);

                        //创建线时 构造函数中 以从ThreadDownList线程模型列表中调同样下载思务的线程模型，如果存在调用，如果不存在，创建一个新的线程模型，并串行化入正在处理的下载任务串行化中
                        thmodel = CataThreadsModel.GetInstance(idrm);

                        // Subscribed after GetInstance, which can return an existing model for the
                        // same task, so this tile receives progress and the finish callback either
                        // way.
                        thmodel.BGW.ProgressChanged += new ProgressChangedEventHandler(dowloadbw_ProgressChanged);
                        thmodel.OnFinish += thmodel_OnFinish;

                        this.updateControler1.Visible = true;
                        return;
                    }
                }
                // Reached when the server list is empty or an entry lacks a URL. The button comes
                // back so the user can retry.
                this.IsInstalling = false;
                lb.Visible = true;
                MessageBoxForm.Show("未能获取该版本更新信息，请检查网络连接是否正常，或者稍后再试！", SbjUtil.Message_Caption, false);
            }

        }


        //下载完成事件
        private void dowloadbw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.IsInstalling = false;
            this.updateControler1.Visible = false;
            InitUpUI();
        }

        //下载状态改变 
        private void dowloadbw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Progress codes are a protocol with the worker. Code 0 carries a DownTaskModel for
            // SetProgress, 1 carries one for ShowUI, and 99 carries an error text. Any other value
            // only sets IsInstalling.
            this.IsInstalling = true;
            if (e.ProgressPercentage == 0)
            {
                DownTaskModel drm = (DownTaskModel)e.UserState;
                this.updateControler1.SetProgress(drm);
            }
            else if (e.ProgressPercentage == 1)
            {
                DownTaskModel drm = (DownTaskModel)e.UserState;
                this.updateControler1.ShowUI(drm);
            }
            else if (e.ProgressPercentage == 99)
            {
                this.updateControler1.ShowError(e.UserState.ToString());
            }
        }

        /// <summary>
        /// Shared by both labels. Only the left button raises Click, so a right click on lbtitle is
        /// left to its context menu.
        /// </summary>
        private void lbtitle_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (this.Click != null)
                {
                    Click.Invoke(this, e);
                }
            }
        }

        /// <summary>
        /// After a Yes answer, deletes catalog rows whose id starts with the lesson code except the
        /// lesson row itself, then cata_res rows for the lesson and its children. With code "L01",
        /// "L0101" is removed and "L01" is kept.
        /// </summary>
        private void 删除本课内容ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBoxForm.Show("将删除课程已下载内容，删除成功后改课将无法使用，是否确定？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                //移除当前课下全部数据
                string code = (model.LessonCode ?? "").Replace("'", "''");
                // Single quotes are doubled so the code can sit inside the SQL string literal.
                string sql = "delete from [catalog] where [id] like '" + code + "%' and [id]<>'" + code + "'";
                DataBaseUtil.ExeSQL(model.LessonCode, sql);
                sql = "delete from [cata_res] where [cataid] like '" + code + "%'";
                DataBaseUtil.ExeSQL(model.LessonCode, sql);

                // The value from DBConfig.GetKey for this lesson is combined under the sys folder
                // next to the executable. Files in that folder whose names start with the lesson
                // code are deleted, and a failure while deleting stops the loop without a message.
                string dbpath = DBConfig.GetKey(model.LessonCode);
                string path = Path.Combine(Application.StartupPath, "sys", dbpath);

                if (Directory.Exists(path))
                {
                    try
                    {
                        foreach(string file in Directory.GetFiles(path,model.LessonCode+"*",SearchOption.TopDirectoryOnly))
                        {
                            File.Delete(file);
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
                // InitUpUI reloads the model from LessonVersionDal and recomputes which button, if
                // any, the tile offers.
                this.model.DvLocal = "0";
                this.InitUpUI();
            }
        }


        /// <summary>
        /// Only directory tiles get this look: two white outlines shifted down and right behind the
        /// icon at offsets 2 and 4, like stacked pages.
        /// </summary>
        private void UCIconTitleNew_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            if (lessontype == "")
            {
                SolidBrush brush = new SolidBrush(Color.White);
                Pen pen = new Pen(brush, 1);
                int default_ratevalue = 2;
                Point iconpoint = this.lbicon.Location;
                
                //一级
                default_ratevalue = 2;
                //下边线
                drawborder(g, pen, iconpoint, default_ratevalue);

                //加侧边线
                g.DrawLine(pen, new System.Drawing.Point(iconpoint.X + 2 * default_ratevalue, iconpoint.Y + this.lbicon.Height - 1 + default_ratevalue), new System.Drawing.Point(iconpoint.X + 2 * default_ratevalue, iconpoint.Y + this.lbicon.Height));
                //加侧边线
                g.DrawLine(pen, new System.Drawing.Point(iconpoint.X + this.lbicon.Width - 1 + default_ratevalue, iconpoint.Y + 2 * default_ratevalue), new System.Drawing.Point(iconpoint.X + this.lbicon.Width, iconpoint.Y + 2 * default_ratevalue));


                // Second, outer layer. Its side lines end 2 pixels past the icon edge instead of
                // at it, so they join toward the inner layer.
                default_ratevalue = 4;
                //下边线
                drawborder(g, pen, iconpoint, default_ratevalue);
                //加侧边线
                g.DrawLine(pen, new System.Drawing.Point(iconpoint.X + 2 * default_ratevalue, iconpoint.Y + this.lbicon.Height - 1 + default_ratevalue), new System.Drawing.Point(iconpoint.X + 2 * default_ratevalue, iconpoint.Y + this.lbicon.Height + 2));
                //加侧边线
                g.DrawLine(pen, new System.Drawing.Point(iconpoint.X + this.lbicon.Width - 1 + default_ratevalue, iconpoint.Y + 2 * default_ratevalue), new System.Drawing.Point(iconpoint.X + this.lbicon.Width + 2, iconpoint.Y + 2 * default_ratevalue));
                pen.Dispose();
                brush.Dispose();
            }
        }
        /// <summary>
        /// Draws the bottom and right edges of an outline shifted by ratevalue, starting
        /// 2*ratevalue in from the icon's left and top. With lbicon at (3,15), size 59x50 and
        /// ratevalue 2, the bottom runs at y=66 from x=7 to x=63, and the right edge rises at x=63
        /// from y=66 to y=19.
        /// </summary>
        private void drawborder(Graphics g, Pen pen, System.Drawing.Point iconpoint, int ratevalue)
        {
            g.DrawLine(pen, new System.Drawing.Point(iconpoint.X + 2 * ratevalue, iconpoint.Y + this.lbicon.Height - 1 + ratevalue), new System.Drawing.Point(iconpoint.X + this.lbicon.Width - 1 + ratevalue, iconpoint.Y + this.lbicon.Height - 1 + ratevalue));
            g.DrawLine(pen, new System.Drawing.Point(iconpoint.X + this.lbicon.Width - 1 + ratevalue, iconpoint.Y + this.lbicon.Height - 1 + ratevalue), new System.Drawing.Point(iconpoint.X + this.lbicon.Width - 1 + ratevalue, iconpoint.Y + 2 * ratevalue));
        }
    }
}
