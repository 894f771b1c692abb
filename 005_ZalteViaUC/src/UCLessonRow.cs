/*
 * Represents one row of a lesson list and drives its download controls. Init lays out the row from
 * a LessonModel: it indents the icon and name by the length of Fjnm, hides every action for
 * directory entries, and reconnects to a download already kept in GlobalContext or saved as a
 * cache XML file. Download, start/pause and cancel clicks change a LessonDownLoadTaskModel's
 * status and persist it. Real work runs on BackgroundWorker threads. background_DoWork either
 * builds a new task from the version service or resumes an existing LessonDownloadThreadData.
 * Progress and completion events come back through threadData_PercentChange and
 * threadData_WorkComplete, which marshal onto the UI thread. GlobalContext.listDownLoadModel and
 * listThreadData are shared with other rows and are looked up by lesson ID.
 */
using ZalteVia.Model;
using ZalteVia.Util;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ZalteVia.UC
{
    public partial class UCLessonRow : UserControl
    {
        /// <summary>
        /// Set only by Init; every click handler and worker reads it, so Init must run before the
        /// row is shown or clicked.
        /// </summary>
        private LessonModel lessonmodel;
        /// <summary>
        /// Created here rather than by the designer, so it only becomes visible once Init adds it
        /// to Controls.
        /// </summary>
        private Label lblName = new Label();
        /// <summary>
        /// The single worker for starting or resuming this row's download; its IsBusy is checked
        /// before each start so a second click cannot re-enter it.
        /// </summary>
        private BackgroundWorker background = new BackgroundWorker();
        /// <summary>
        /// The download thread object for this lesson, also stored in GlobalContext.listThreadData
        /// so other rows and later Init calls can find it by lesson ID.
        /// </summary>
        LessonDownloadThreadData threadData = null;
        /// <summary>
        /// The task record for this lesson; reassigned from GlobalContext.listDownLoadModel by the
        /// click handlers before its status is read.
        /// </summary>
        LessonDownLoadTaskModel downloadTask = null;
        private ZalteVia.View.DetailForm detail;

        /// <summary>
        /// Colour restored by UCLessonRow_MouseLeave; the owner sets it, because the hover handler
        /// overwrites BackColor.
        /// </summary>
        public Color backColor { get; set; }
        /// <summary>
        /// DoWork is attached once here, so every RunWorkerAsync on the shared worker runs
        /// background_DoWork.
        /// </summary>
        public UCLessonRow()
        {
            InitializeComponent();
            background.DoWork += background_DoWork;

            lblName.Click += lblName_Click;
            lblName.Cursor = System.Windows.Forms.Cursors.Hand;
        }

        private void lblDescri_MouseLeave(object sender, EventArgs e)
        {
            lblName.ForeColor = ColorTranslator.FromHtml("#31383E");
        }

        private void lblName_MouseLeave(object sender, EventArgs e)
        {
            lblName.ForeColor = ColorTranslator.FromHtml("#31383E");
        }

        private void lblDescri_Click(object sender, EventArgs e)
        {
            if (lessonmodel.LessonType == "目录")
            {
                return;
            }
            Enter_Click(lessonmodel);
        }
        /// <summary>
        /// Directory rows are not openable. Any other row raises Enter_Click with its model, the
        /// same as the enter button.
        /// </summary>
        private void lblName_Click(object sender, EventArgs e)
        {
            if (lessonmodel.LessonType == "目录")
            {
                return;
            }
            Enter_Click(lessonmodel);
        }

        private void lblDescri_MouseEnter(object sender, EventArgs e)
        {
            lblName.ForeColor = ColorTranslator.FromHtml("#1DBD9C");
        }

        private void lblName_MouseEnter(object sender, EventArgs e)
        {
            lblName.ForeColor = ColorTranslator.FromHtml("#1DBD9C");
        }

        /// <summary>
        /// Builds the row's layout and download state from model. It returns early for directory
        /// rows and for lessons with no known download, which leaves the play, pause and delete
        /// controls hidden.
        /// </summary>
        public void Init(LessonModel model)
        {
            // This is only the starting visibility; the lesson type and status checks further down
            // can hide the panel again.
            if (MyContext.SupportDown)
            {
                panelDownload.Visible = true;
            }
            else
            {
                panelDownload.Visible = false;
            }

            lessonmodel = model;
            Label lblIcon = new Label();
            lblIcon.AutoSize = false;
            lblIcon.Size = new Size(24, 24);

            lblName.TextAlign = ContentAlignment.MiddleLeft;
            lblName.AutoSize = true;
            lblName.ForeColor = ColorTranslator.FromHtml("#31383E");
            #region label的定义
            // Indent level comes from half the length of Fjnm with integer division: a length of 4
            // or 5 gives 2, so the icon sits at x=60 and the name at x=84. Each extra level shifts
            // both by 20 pixels. A length under 2 gives 0, which falls to default and adds no
            // icon.
            switch (lessonmodel.Fjnm.Length / 2)
            {
                case 1:
                    // Centres the 24-pixel icon vertically: in the 58-pixel row this gives
                    // y=(58-24)/2=17.
                    lblIcon.Location = new Point(40, (this.Height - lblIcon.Height) / 2);
                    this.Controls.Add(lblIcon);
                    lblName.Location = new Point(64, (this.Height - lblName.Height) / 2);
                    this.Controls.Add(lblName);
                    lblName.Font = new Font("微软雅黑", 18, FontStyle.Bold, GraphicsUnit.Pixel, (byte)134);
                    lblName.ForeColor = ColorTranslator.FromHtml("#31383E");
                    lblName.Text = lessonmodel.Name;
                    break;
                case 2:
                    lblIcon.Location = new Point(60, (this.Height - lblIcon.Height) / 2);
                    this.Controls.Add(lblIcon);
                    lblName.Location = new Point(84, (this.Height - lblName.Height) / 2);
                    this.Controls.Add(lblName);
                    lblName.Font = new Font("微软雅黑", 18, FontStyle.Bold, GraphicsUnit.Pixel, (byte)134);
                    lblName.ForeColor = ColorTranslator.FromHtml("#31383E");
                    lblName.Text = lessonmodel.Name;
                    break;
                case 3:
                    lblIcon.Location = new Point(80, (this.Height - lblIcon.Height) / 2);
                    this.Controls.Add(lblIcon);
                    lblName.Location = new Point(104, (this.Height - lblName.Height) / 2);
                    this.Controls.Add(lblName);
                    lblName.Font = new Font("微软雅黑", 16, FontStyle.Regular, GraphicsUnit.Pixel, (byte)134);
                    lblName.ForeColor = ColorTranslator.FromHtml("#31383E");
                    lblName.Text = lessonmodel.Name;
                    break;
                default:
                    lblName.Font = new Font("微软雅黑", 18, FontStyle.Regular, GraphicsUnit.Pixel, (byte)134);
                    break;
            }
            // Runs for every level, including default, so the name label is always part of the row
            // even when no icon was placed.
            this.Controls.Add(lblName);
            lblName.ForeColor = ColorTranslator.FromHtml("#31383E");

            string str = string.Empty;
            if (lessonmodel.Fjnm.Length / 2 == 1)
            {
                str += lessonmodel.Name;
            }
            else if (lessonmodel.Fjnm.Length / 2 == 2)
            {
                str += lessonmodel.Name;
            }
            else
            {
                str += lessonmodel.Name;
            }
            // The text is the name, with " - " and Desc appended only when Desc is non-empty.
            if (!string.IsNullOrEmpty(lessonmodel.Desc))
            {
                str += " - " + lessonmodel.Desc;
            }
            lblName.Text = str;
            #endregion
            //如果是目录则解释和下载按钮均不显示
            if (lessonmodel.LessonType == "目录")
            {
                panelDownload.Visible = false;
                lblDetail.Visible = false;
                lblEnter.Visible = false;
                lblCancel.Visible = false;
                lblIcon.Image = ZalteVia.Properties.Resources.title_icon_1;
                return;
            }
            // Case-insensitive, so "Lesson" and "LESSON" both get the lesson icon; any other
            // non-directory type gets the third icon.
            if (lessonmodel.LessonType.ToUpper() == "LESSON")
            {
                lblIcon.Image = ZalteVia.Properties.Resources.title_icon_2;
            }
            else
            {
                lblIcon.Image = ZalteVia.Properties.Resources.title_icon_3;
            }

            // Status picks the first state: "NotDownload" shows the download button and its
            // caption, "NotUpdate" shows the download button without delete, and any other status
            // hides the whole download panel.
            if (lessonmodel.Status == "NotDownload")
            {
                lblText1.Visible = true;
                lblDownLoad.Visible = true;
            }
            else if (lessonmodel.Status == "NotUpdate")
            {
                lblDownLoad.Visible = true;
                lblCancel.Visible = false;
            }
            else
            {
                panelDownload.Visible = false;
            }
            string strDes = string.Empty;
            // The details link appears only when Description has entries beyond the "描述" key.
            // Without that key it needs at least two entries; with it, at least three. For
            // example, three entries including "描述" shows the link, and two does not.
            if (lessonmodel.Description == null || !lessonmodel.Description.ContainsKey("描述"))
            {
                if (lessonmodel.Description != null && lessonmodel.Description.Count > 1)
                {
                    lblDetail.Visible = true;
                }
                else
                {
                    lblDetail.Visible = false;
                }
            }
            else
            {
                if (lessonmodel.Description != null && lessonmodel.Description.Count > 2)
                {
                    lblDetail.Visible = true;
                }
                else
                {
                    lblDetail.Visible = false;
                }
                strDes = lessonmodel.Description["描述"];
            }
            // A live download needs both a task model and a thread object for this lesson ID; if
            // either is missing, the code falls back to the cache file.
            LessonDownLoadTaskModel ldlc = null;
            if (GlobalContext.listDownLoadModel != null)
            {
                ldlc = GlobalContext.listDownLoadModel.Find(d => d.LessonID == lessonmodel.ID);
            }
            if (GlobalContext.listThreadData != null)
            {
                threadData = GlobalContext.listThreadData.Find(t => t.lessonDownload.LessonID == lessonmodel.ID);
            }
            // Fallback path: a cache file in the downloadCache folder under the program's
            // sys/SoftType directory means a download was started earlier. It is loaded,
            // registered in both global lists and its thread object is started. Without a cache
            // file the start, cancel and caption controls are hidden.
            if (ldlc == null || threadData == null)
            {
                //先判断临时下载文件夹中是否有该课件的下载任务
                string cachePath = Path.Combine(Application.StartupPath, "sys", MyContext.SoftType, "downloadCache", lessonmodel.ID + ".xml");
                ldlc = LessonDownLoadUtil.GetLessonDownLoadModel(cachePath);
                if (ldlc != null)
                {
                    lblDownLoad.Image = null;
                    if (GlobalContext.listDownLoadModel == null)
                    {
                        GlobalContext.listDownLoadModel = new System.Collections.Generic.List<LessonDownLoadTaskModel>();
                    }
                    GlobalContext.listDownLoadModel.Add(ldlc);
                    threadData = new LessonDownloadThreadData();
                    threadData.lessonDownload = ldlc;
                    threadData.lessonmodel = lessonmodel;
                    if (GlobalContext.listThreadData == null)
                    {
                        GlobalContext.listThreadData = new System.Collections.Generic.List<LessonDownloadThreadData>();
                    }
                    GlobalContext.listThreadData.Add(threadData);
                    // A paused cached task shows the start image so the next click resumes. A
                    // downloading one shows the pause image and also listens for completion.
                    if (ldlc.Status.ToUpper() == "PAUSED")
                    {
                        lblDownLoad.Visible = true;
                        lblStart.Image = ZalteVia.Properties.Resources.new_start_1;
                        lblCancel.Visible = true;
                    }
                    else if (ldlc.Status.ToUpper() == "DOWNLOADING")
                    {
                        lblStart.Image = ZalteVia.Properties.Resources.new_zt1;
                        lblCancel.Visible = true;
                        threadData.WorkComplete += new Action(threadData_WorkComplete);
                    }
                    threadData.PercentChange += new Action<int>(threadData_PercentChange);
                    // Init is called for every cached task, whatever its status, after both event
                    // handlers are attached.
                    threadData.Init();
                }
                else
                {
                    lblCancel.Visible = false;
                    lblStart.Visible = false;
                    lblText2.Visible = false;
                    lblText3.Visible = false;
                }
                return;
            }
            // Both the task and the thread object were already in memory. The percentage text
            // replaces the download image and this row subscribes to progress again.
            lblDownLoad.Image = null;
            threadData.PercentChange += new Action<int>(threadData_PercentChange);
            if (ldlc.Status.ToUpper() == "DOWNLOADING")
            {
                lblStart.Image = ZalteVia.Properties.Resources.new_zt1;
                lblCancel.Visible = true;
                threadData.WorkComplete += new Action(threadData_WorkComplete);
            }
            else if (ldlc.Status.ToUpper() == "PAUSED")
            {
                lblDownLoad.Visible = true;
                lblStart.Image = ZalteVia.Properties.Resources.new_start_1;
                lblCancel.Visible = true;
                // Only the paused case calls Init here. A downloading task keeps running and only
                // gains this row's completion handler.
                threadData.Init();
            }
        }

        /// <summary>
        /// Raised by the download thread when it finishes, which may be off the UI thread. Invoke
        /// is therefore used when needed, and both branches leave the same final state: only the
        /// enter button is visible.
        /// </summary>
        private void threadData_WorkComplete()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    lblEnter.Visible = true;
                    lblDownLoad.Visible = false;
                    lblCancel.Visible = false;
                    lblStart.Visible = false;
                    lblText1.Visible = false;
                    lblText2.Visible = false;
                    lblText3.Visible = false;
                }));
            }
            else
            {
                lblEnter.Visible = true;
                lblDownLoad.Visible = false;
                lblCancel.Visible = false;
                lblStart.Visible = false;
                lblText1.Visible = false;
                lblText2.Visible = false;
                lblText3.Visible = false;
            }
        }

        /// <summary>
        /// Detaches this row's handlers from its thread object, so a running download stops calling
        /// into this row. It does nothing when no thread object was ever found or created.
        /// </summary>
        public void DeleteEvent()
        {
            if (threadData != null)
            {
                threadData.PercentChange -= threadData_PercentChange;
                threadData.WorkComplete -= threadData_WorkComplete;
            }
        }

        /// <summary>
        /// Shows the progress as text, so 42 becomes "42%". Like WorkComplete, it marshals to the
        /// UI thread when the caller is a worker thread.
        /// </summary>
        void threadData_PercentChange(int iPercent)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    lblDownLoad.Text = iPercent.ToString() + "%";
                }));
            }
            else
            {
                lblDownLoad.Text = iPercent.ToString() + "%";
            }
        }

        public Font font { get; set; }

        public event Action<LessonModel> Enter_Click;
        public event Action<LessonModel> Download_Click;

        /// <summary>
        /// Opens a modal details window showing the lesson's Description dictionary under the
        /// lesson name. Play is called before ShowDialog.
        /// </summary>
        private void lblDetail_Click(object sender, EventArgs e)
        {
            View.DetailForm detailForm = new View.DetailForm { dic = lessonmodel.Description, Title = lessonmodel.Name };
            detailForm.Play();
            detailForm.StartPosition = FormStartPosition.CenterParent;
            detailForm.ShowDialog();
        }

        private void lblEnter_Click(object sender, EventArgs e)
        {
            if (Enter_Click != null)
            {
                Enter_Click(lessonmodel);
            }
        }

        /// <summary>
        /// Runs on the worker thread. If no thread object exists for this lesson, a new download
        /// task is built; otherwise the existing one is resumed. The search matches on the thread
        /// object's lessonmodel ID, while Init matches on its lessonDownload LessonID.
        /// </summary>
        void background_DoWork(object sender, DoWorkEventArgs e)
        {
            if (GlobalContext.listThreadData != null)
            {
                threadData = GlobalContext.listThreadData.Find(l => l.lessonmodel.ID == lessonmodel.ID);
            }
            else
            {
                threadData = null;
            }
            if (threadData == null)
            {
                // Each string the version service returns describes one file, with fields
                // separated by "@@". A fresh install, where LocalVersion is empty, reads the URL
                // and size from fields 3 and 5; an update reads fields 2 and 4.
                ZalteVia.VersionFor1V1Srv.VersionFor1V1 versionSrv = new ZalteVia.VersionFor1V1Srv.VersionFor1V1();
                downloadTask = new LessonDownLoadTaskModel();
                downloadTask.LessonID = lessonmodel.ID;
                downloadTask.Status = "Downloading";
                downloadTask.listDownLoadFile = new System.Collections.Generic.List<DownLoadFile>();
                string strURL = string.Empty;
                string strSize = string.Empty;
                string strName = string.Empty;
                try
                {
                    string[] arr = null;
                    try
                    {
                        arr = versionSrv.GetVerInfoByColumnidHttp(MyContext.SoftType, lessonmodel.ID,
                            lessonmodel.LocalVersion).ToArray();

                    }
                    catch (Exception ex1)
                    {
                        // A failure of the service call alone is only logged here. The outer catch
                        // handles any later exception, shows an error message, logs the lesson ID
                        // with the last URL and stops without creating a task.
                        ZalteVia.Util.Logger.LogError(ex1);
                    }


                    if (arr.Length == 0)
                    {
                        BaseView.MessageBoxForm.Show("未获取到下载信息");
                        return;
                    }
                    for (int i = 0; i < arr.Length; i++)
                    {
                        string[] arrDetail = arr[i].Split(new string[] { "@@" }, StringSplitOptions.None);
                        //原来为新安装，之前的version为null
                        if (String.IsNullOrEmpty(lessonmodel.LocalVersion))
                        {
                            strURL = arrDetail[3];
                            strSize = arrDetail[5];
                        }
                        else
                        {
                            strURL = arrDetail[2];
                            strSize = arrDetail[4];
                        }
                        // The saved file name is the URL text after its last '/': a URL ending in
                        // "/a.zip" is saved as a.zip in the lesson's folder under download.
                        strName = strURL.Substring(strURL.LastIndexOf('/') + 1);
                        DownLoadFile dlf = new DownLoadFile();
                        dlf.URL = strURL;
                        // Int64.Parse throws on a size that is not a number, which sends control
                        // to the outer catch, so no task is created.
                        dlf.FileSize = Int64.Parse(strSize);
                        dlf.SavePath = Path.Combine(Application.StartupPath, "sys", MyContext.SoftType, "download", lessonmodel.ID, strName);
                        downloadTask.listDownLoadFile.Add(dlf);
                    }
                }
                catch (Exception ex)
                {
                    ZalteVia.Util.Logger.LogError(ex);
                    BaseView.MessageBoxForm.Show("在获取下载信息时出错");
                    Logger.LogInfo(lessonmodel.ID + ",在获取下载信息时出错，对应的URL：" + strURL);
                    return;
                }
                // The task file is written before the thread object starts. That file lets Init
                // find and resume the download the next time the row is built.
                downloadTask.Path = Path.Combine(Application.StartupPath, "sys", MyContext.SoftType, "downloadCache", lessonmodel.ID + ".xml");
                LessonDownLoadUtil.GenerateTaskFile(downloadTask);
                threadData = new LessonDownloadThreadData();
                threadData.lessonDownload = downloadTask;
                threadData.lessonmodel = lessonmodel;
                if (GlobalContext.listDownLoadModel == null)
                {
                    GlobalContext.listDownLoadModel = new System.Collections.Generic.List<LessonDownLoadTaskModel>();
                }
                GlobalContext.listDownLoadModel.Add(downloadTask);
                if (GlobalContext.listThreadData == null)
                {
                    GlobalContext.listThreadData = new System.Collections.Generic.List<LessonDownloadThreadData>();
                }
                GlobalContext.listThreadData.Add(threadData);
                threadData.PercentChange += threadData_PercentChange;
                threadData.WorkComplete += new Action(threadData_WorkComplete);
                threadData.Init();
                // Runs after the thread object is started, once the task and both global list
                // entries exist.
                LessonUtil.HandleUpdate(lessonmodel);
            }
            else
            {
                if (threadData.lessonDownload.Status.ToUpper() == "DOWNLOADING")
                {
                    threadData.WorkComplete += new Action(threadData_WorkComplete);
                }
                threadData.Init();
                // Removing the handler before adding it keeps a single subscription, so one
                // progress change is not shown twice after several resumes.
                threadData.PercentChange -= threadData_PercentChange;
                threadData.PercentChange += threadData_PercentChange;
            }
        }

        private void lblEnter_MouseEnter(object sender, EventArgs e)
        {
        }

        private void lblEnter_MouseLeave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// First click on the download button. When lblStart is already visible, the download
        /// controls are showing and the click is ignored. Otherwise the row switches to progress
        /// mode at "0%" and then toggles any existing task.
        /// </summary>
        private void lblDownLoad_Click(object sender, EventArgs e)
        {

            if (lblStart.Visible == true)
            {
                return;
            }
            //更新界面
            lblText1.Text = "下载进度";
            lblDownLoad.Image = null;
            lblDownLoad.Text = "0%";
            lblStart.Visible = true;
            lblStart.Image = ZalteVia.Properties.Resources.new_zt1;
            lblStart.Size = new Size(13, 15);
            lblText2.Visible = true;
            lblText2.Text = "暂停";
            lblCancel.Visible = true;
            lblText3.Visible = true;
            //更改操作
            if (GlobalContext.listDownLoadModel != null)
            {
                downloadTask = GlobalContext.listDownLoadModel.Find(d => d.LessonID == lessonmodel.ID);
            }
            if (downloadTask != null)
            {
                // Resuming only marks the task as "Downloading" and saves it; the code then falls
                // through to start the worker. Pausing also unhooks this row, calls PauseTask and
                // returns without starting the worker.
                if (downloadTask.Status.ToUpper() == "PAUSED")
                {
                    downloadTask.Status = "Downloading";
                    lblStart.Image = ZalteVia.Properties.Resources.new_zt1;
                    lblText2.Text = "暂停";
                    LessonDownLoadUtil.UpdateTaskStatus(downloadTask);
                }
                else if (downloadTask.Status.ToUpper() == "DOWNLOADING")
                {
                    downloadTask.Status = "Paused";
                    lblStart.Image = ZalteVia.Properties.Resources.new_start_1;
                    lblText2.Text = "继续";
                    LessonDownLoadUtil.UpdateTaskStatus(downloadTask);
                    threadData.PercentChange -= threadData_PercentChange;
                    threadData.WorkComplete -= threadData_WorkComplete;
                    threadData.PauseTask();
                    return;
                }
            }
            lblCancel.Visible = true;
            // BackgroundWorker throws if RunWorkerAsync is called while it is still running, so a
            // busy worker is left alone.
            if (!background.IsBusy)
            {
                background.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Cancel runs on a new worker each time, with the lesson model as its argument, so
        /// deleting does not wait on the shared download worker.
        /// </summary>
        private void lblCancel_Click(object sender, EventArgs e)
        {
            BackgroundWorker backGround = new BackgroundWorker();
            backGround.DoWork += new DoWorkEventHandler(backGroundCancel_DoWork);
            backGround.RunWorkerCompleted +=
            new RunWorkerCompletedEventHandler(backGroundCancel_RunWorkerCompleted);
            backGround.RunWorkerAsync(lessonmodel);
        }
        /// <summary>
        /// Runs after the delete. The lesson's original Status decides what comes back:
        /// "NotDownload" restores the "点击下载" prompt, and any other status brings back the enter and
        /// download buttons. Delete is hidden in every case.
        /// </summary>
        private void backGroundCancel_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            //如果只是未下载状态
            if (lessonmodel.Status == "NotDownload")
            {
                lblDownLoad.Visible = true;
                lblDownLoad.Text = "";
                lblDownLoad.Image = ZalteVia.Properties.Resources.new_download1;
                lblText1.Visible = true;
                lblText1.Text = "点击下载";
                lblStart.Visible = false;
                lblText2.Visible = false;
                lblCancel.Visible = false;
                lblText3.Visible = false;
            }
            else
            {
                if (lessonmodel.Status == "NotUpdate")
                {
                    lblEnter.Visible = true;
                    lblDownLoad.Visible = true;
                    lblDownLoad.Image = ZalteVia.Properties.Resources.new_download1;
                    lblCancel.Visible = false;
                }
                else
                {
                    lblEnter.Visible = true;
                    lblDownLoad.Visible = true;
                    lblCancel.Visible = false;
                }
            }
            lblCancel.Visible = false;
        }
        /// <summary>
        /// Finds the thread object by lesson ID, unhooks this row and deletes the task. A missing
        /// thread object or any exception is logged rather than thrown, so the completed handler
        /// still runs.
        /// </summary>
        private void backGroundCancel_DoWork(object sender, DoWorkEventArgs e)
        {
            LessonModel lm = e.Argument as LessonModel;
            try
            {
                LessonDownloadThreadData taskData = GlobalContext.listThreadData.Find(l => l.lessonmodel.ID == lm.ID);
                if (taskData != null)
                {
                    taskData.PercentChange -= threadData_PercentChange;
                    taskData.WorkComplete -= threadData_WorkComplete;
                    taskData.DeleteTask();
                }
                else
                {
                    Logger.LogInfo("删除：" + lm.ID + "下载任务时，未找到对应的ThreadData对象");
                }
            }
            catch (Exception ex)
            {
                Logger.LogInfo("删除：" + lm.ID + "下载任务时异常：" + ex.Message);
            }
        }



        /// <summary>
        /// Hover highlight; MouseLeave restores backColor, not the previous BackColor value.
        /// </summary>
        private void UCLessonRow_MouseEnter(object sender, EventArgs e)
        {
            this.BackColor = ColorTranslator.FromHtml("#dee9f4");
           
        }

        private void UCLessonRow_MouseLeave(object sender, EventArgs e)
        {
            this.BackColor = backColor;
        }

        /// <summary>
        /// Start/pause toggle for a task that already exists. Resuming saves the "Downloading"
        /// status and restarts the worker unless it is busy. Pausing saves "Paused", unhooks this
        /// row, calls PauseTask and returns.
        /// </summary>
        private void lblStart_Click(object sender, EventArgs e)
        {
            if (GlobalContext.listDownLoadModel != null)
            {
                downloadTask = GlobalContext.listDownLoadModel.Find(d => d.LessonID == lessonmodel.ID);
            }
            if (downloadTask != null)
            {
                if (downloadTask.Status.ToUpper() == "PAUSED")
                {
                    downloadTask.Status = "Downloading";
                    lblStart.Image = ZalteVia.Properties.Resources.new_zt1;
                    lblText2.Text = "暂停";
                    LessonDownLoadUtil.UpdateTaskStatus(downloadTask);
                }
                else if (downloadTask.Status.ToUpper() == "DOWNLOADING")
                {
                    lblStart.Image = ZalteVia.Properties.Resources.new_start_1;
                    downloadTask.Status = "Paused";
                    lblText2.Text = "继续";
                    LessonDownLoadUtil.UpdateTaskStatus(downloadTask);
                    threadData.PercentChange -= threadData_PercentChange;
                    threadData.WorkComplete -= threadData_WorkComplete;
                    threadData.PauseTask();
                    return;
                }
            }
            else
            {
                // No task record was found, so the pause image is shown and the worker builds a
                // new task from the version service.
                lblStart.Image = ZalteVia.Properties.Resources.new_zt1;
            }
            lblCancel.Visible = true;
            if (!background.IsBusy)
            {
                background.RunWorkerAsync();
            }
        }
    }
}
