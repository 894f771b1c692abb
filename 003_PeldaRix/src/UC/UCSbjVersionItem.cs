/*
 * Shows one subject-version row with download, update and delete buttons, and follows that
 * version's download through a thread model's background worker. InitUI must run first: it
 * refreshes the model, sets the name and looks up a saved download task keyed by SbjCode followed
 * by VersionCode. If that task has URLs and its worker is busy, the row shows the progress control
 * and subscribes to the worker's ProgressChanged and the thread model's OnFinish; otherwise it
 * shows the buttons that fit the install state. DownloadUrl builds and saves a new task and
 * attaches the same handlers, and finishing reruns InitUI and raises OnInStallFinish("1"). Delete
 * removes database rows, files and the version folder, then resets the model and its catalog
 * items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PeldaRix.MainDal;
using PeldaRix.MainEntity;
using PeldaRix.Common;
using BaseView;
using System.ComponentModel;
using DBLib;

namespace PeldaRix.UC
{
    public partial class UCSbjVersionItem : UserControl
    {
        /// <summary>
        /// Set by InitUI and replaced through FreshModel's ref argument; every handler reads
        /// SbjCode and VersionCode from it.
        /// </summary>
        private SbjVersionModel model = null;
        /// <summary>
        /// The saved task InitUI finds, later replaced by the UserState of progress reports with
        /// code 0 or 1.
        /// </summary>
        public DownTaskModel dm;
        /// <summary>
        /// Null until InitUI finds a task or DownloadUrl creates one; the progress control's delete
        /// click cancels its worker.
        /// </summary>
        private CataThreadsModel thmodel;
        public UCSbjVersionItem()
        {
            InitializeComponent();
        }

        public void InitUI(SbjVersionModel _vermodel)
        {
            this.model = _vermodel;

            // FreshModel takes the model by ref, so the name and task key below use the refreshed
            // values.
            new SbjVersionDal().FreshModel(ref model);

            this.lblname.Text = model.VersionName;

            DownTaskDal dl = new DownTaskDal();
            //获取该项版本教材数据
            this.dm = dl.DeSeserTaskModel(model.SbjCode + model.VersionCode);

            // A saved task with at least one URL means a download was already set up, so the
            // action buttons are hidden; if its worker is not busy, the row shows no buttons and
            // attaches no handlers.
            if (dm != null && dm.HttpURL.Count > 0)
            {
                //复位操作
                this.HidFunbtn();

                //从新创建实例对象，并执行复位操作
                this.thmodel = CataThreadsModel.GetInstance(dm);

                //不为空，且正在执行，执行复位操作
                if (this.thmodel.BGW != null && this.thmodel.BGW.IsBusy)
                {
                    // Attaching to a running worker lets a newly built row keep showing progress;
                    // if attaching throws, the error is logged and InitUI runs again on the same
                    // model.
                    try
                    {
                        this.updateControler1.Visible = true;
                        this.thmodel.BGW.ProgressChanged += new ProgressChangedEventHandler(dowloadbw_ProgressChanged);
                        this.thmodel.OnFinish += new Action<string>(thmodel_OnFinish);
                    }
                    catch (Exception ex)
                    {
                        LogLib.LogUtil.WriteLog(ex);
                        InitUI(model);
                    }
                }
            }
            else
            {
                // With no pending task, the delete button shows when installed and the download
                // button when not, and the update label and button are added when NeedUpdate is
                // set.
                this.updateControler1.Visible = false;
                if (this.model.IsInstalled)
                {
                    this.lbdelete.Visible = true;
                }
                else
                {
                    this.lblredowload.Visible = true;
                }
                if (this.model.NeedUpdate)
                {
                    this.lbcandoinfo.Visible = true;
                    this.lblupdate.Visible = true;
                }
            }
        }

        /// <summary>
        /// Hides the three action buttons but leaves lbcandoinfo as it is.
        /// </summary>
        public void HidFunbtn()
        {
            this.lbdelete.Visible = false;
            this.lblupdate.Visible = false;
            this.lblredowload.Visible = false;
        }
        /// <summary>
        /// Raised with "1" after a finished download or a delete so the owner can refresh its list.
        /// </summary>
        public event Action<string> OnInStallFinish;
        /// <summary>
        /// Hides the clicked button and runs the same download path as a first install; DownloadUrl
        /// shows it again if the server returns no data.
        /// </summary>
        private void lblupdate_Click(object sender, EventArgs e)
        {
            Label lb = sender as Label;
            lb.Visible = false;
            this.DownloadUrl(lb);
        }

        private void lblredowload_Click(object sender, EventArgs e)
        {
            try
            {
                Label lb = sender as Label;
                lb.Visible = false;
                // Refuses the install when the subject already has CommonInfo.SbjVersionCount or
                // more versions, unless VersionCode is empty; the button is shown again before
                // returning.
                if (DBLib.DBUtil.GetSubjectVersionsCount(model.SbjCode) >= CommonInfo.SbjVersionCount && (!string.IsNullOrEmpty(this.model.VersionCode)))
                {
                    MessageBoxForm.Show("该学科已经安装了两个版本，不能继续安装新版本！", SbjUtil.Message_Caption, false);
                    lb.Visible = true;
                    return;
                }
                this.DownloadUrl(lb);
            }
            catch (Exception ex)
            {
                // Any error shows a message, then InitUI rebuilds the buttons from the model
                // before the error is logged.
                MessageBoxForm.Show("安装教材版本时出现错误", DBLib.SbjUtil.Message_Caption, false);
                InitUI(model);
                LogLib.LogUtil.WriteLog("点击教材版本下载时出现错误：" + ex.ToString());
            }
           
        }

        /// <summary>
        /// Creates the folder sys\&lt;SbjCode&gt;&lt;VersionCode&gt; and sys\DownLoadTmp under the
        /// startup path, then asks ServerUpdateDal for the files; an empty list re-shows the button
        /// and a message.
        /// </summary>
        private void DownloadUrl(Label lb)
        {
            //创建学科版本目录
            if (!System.IO.Directory.Exists(Application.StartupPath + "\\sys\\" + this.model.SbjCode + this.model.VersionCode))
            {
                System.IO.Directory.CreateDirectory(Application.StartupPath + "\\sys\\" + this.model.SbjCode + this.model.VersionCode);
            }
            //创建临时下载目录
            if (!System.IO.Directory.Exists(Application.StartupPath + "\\sys\\DownLoadTmp"))
            {
                System.IO.Directory.CreateDirectory(Application.StartupPath + "\\sys\\DownLoadTmp");
            }
            //目录创建完成------》获取torrent 数据列表

            List<ServerUpdateModel> ls = new List<ServerUpdateModel>();
            ServerUpdateDal sd = new ServerUpdateDal();
            ls = sd.GetFixedStuctureUpModel(model);

            //如果有数据，则启动下载
            if (ls.Count > 0)
            {
                this.updateControler1.Visible = true;
                //创建torrent下载模型
                DownTaskModel dm = new DownTaskModel();
                //设置教材唯一id
                dm.LessonID = this.model.SbjCode + this.model.VersionCode;
                // A new task starts with all three status strings set to "0".
                dm.FileDownLoadStatus = dm.TorrentDownstatus = dm.InstallStatus = "0";
                dm.HttpURL = new List<string>();
                dm.HttpLocalFiles = new List<string>();
                dm.HttpSizes = new List<long>();
                //添加Torrent下载数据到下载模型
                for (int i = 0; i < ls.Count; i++)
                {
                    ServerUpdateModel sm = ls[i];
                    // Each server item adds one entry to HttpURL, HttpSizes and HttpLocalFiles in
                    // the same order, so index i in all three lists refers to one file.
                    string calUrl = sm.FinalTorrentUrl;
                    dm.HttpURL.Add(calUrl);
                    //下载文件大小
                    dm.HttpSizes.Add(sm.FinalfileSize);
                    string torrentFilename = UpdateUtil.GetTorrentFullNameByUrl(calUrl);
                    string folder = UpdateUtil.GetTorrentDownDirByUrl(calUrl);

                    if (!System.IO.Directory.Exists(folder))
                    {
                        System.IO.Directory.CreateDirectory(folder);
                    }

                    dm.HttpLocalFiles.Add(torrentFilename);

                }

                //序列化到本地
                DownTaskDal dl = new DownTaskDal();
                // The task is saved before the thread model gets it, so a later InitUI with the
                // same key finds it and reattaches.
                dl.SeserTaskModel(dm);
                //启动后台线程下载
                this.thmodel = CataThreadsModel.GetInstance(dm);
                this.thmodel.BGW.ProgressChanged += new ProgressChangedEventHandler(dowloadbw_ProgressChanged);
                this.thmodel.OnFinish += new Action<string>(thmodel_OnFinish);
                // Returning here skips the failure message below.
                return;
            }
            lb.Visible = true;
            MessageBoxForm.Show("未能获取该版本数据信息，请检查网络连接是否正常，或者稍后再试！！", SbjUtil.Message_Caption, false);

        }

        /// <summary>
        /// Hides the progress control, lets InitUI rebuild the buttons from the refreshed model and
        /// task, then notifies the owner.
        /// </summary>
        void thmodel_OnFinish(string obj)
        {
            this.updateControler1.Visible = false;
            InitUI(model);
            if (OnInStallFinish != null)
            {
                OnInStallFinish("1");
            }
        }

        private void dowloadbw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.updateControler1.Visible = false;
            InitUI(model);
            if (OnInStallFinish != null)
            {
                OnInStallFinish("1");
            }
        }

        /// <summary>
        /// ProgressPercentage works as a message code: 0 passes the task to SetProgress, 1 passes
        /// it to ShowUI, 99 carries error text, and other values are ignored.
        /// </summary>
        private void dowloadbw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage == 0)
            {
                this.dm = (DownTaskModel)e.UserState;
                this.updateControler1.SetProgress(dm);
                return;
            }
            if (e.ProgressPercentage == 1)
            {
                this.dm = (DownTaskModel)e.UserState;
                this.updateControler1.ShowUI(dm);
                return;
            }
            if (e.ProgressPercentage == 99)
            {
                this.updateControler1.ShowError(e.UserState.ToString());
                return;
            }
        }

        /// <summary>
        /// Hides the same three buttons as HidFunbtn in one chained assignment.
        /// </summary>
        private void HideFunBtn()
        {
            lblupdate.Visible = lblredowload.Visible = lbdelete.Visible = false;
        }

        /// <summary>
        /// Hovering swaps to the highlighted image and forwards to this control's own OnMouseEnter
        /// override below.
        /// </summary>
        private void lblupdate_MouseEnter(object sender, EventArgs e)
        {
            Label lb = sender as Label;
            lb.Image = Properties.Resources.verupdate1;
            base.OnMouseEnter(e);
        }

        private void lblredowload_MouseEnter(object sender, EventArgs e)
        {
            Label lb = sender as Label;
            lb.Image = Properties.Resources.verdownload1;
            base.OnMouseEnter(e);
        }

        private void lbdelete_MouseEnter(object sender, EventArgs e)
        {
            Label lb = sender as Label;
            lb.Image = Properties.Resources.verdelete1;
            base.OnMouseEnter(e);
        }

        /// <summary>
        /// Leaving restores the normal image and forwards to the OnMouseLeave override.
        /// </summary>
        private void lblupdate_MouseLeave(object sender, EventArgs e)
        {
            Label lb = sender as Label;
            lb.Image = Properties.Resources.verupdate0;
            base.OnMouseLeave(e);
        }

        private void lblredowload_MouseLeave(object sender, EventArgs e)
        {
            Label lb = sender as Label;
            lb.Image = Properties.Resources.verdownload0;
            base.OnMouseLeave(e);
        }

        private void lbdelete_MouseLeave(object sender, EventArgs e)
        {
            Label lb = sender as Label;
            lb.Image = Properties.Resources.verdelete0;
            base.OnMouseLeave(e);
        }

        private void UCSbjVersionItem_MouseEnter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Moving from the row onto a child still leaves the pointer inside the client area, so the
        /// leave is swallowed and subscribers hear it only when the pointer is really outside.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            if (this.ClientRectangle.Contains(this.PointToClient(Control.MousePosition)))
            {
                return;
            }
            base.OnMouseLeave(e);
        }

        /// <summary>
        /// base.OnMouseEnter runs only if the pointer lies outside the client rectangle at the
        /// moment of the call.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            if (this.ClientRectangle.Contains(this.PointToClient(Control.MousePosition)))
            {
                return;
            }
            base.OnMouseEnter(e);
        }

        /// <summary>
        /// The panel and labels forward their enter and leave to the overrides, so the row's
        /// subscribers see movement over children, filtered by the checks above.
        /// </summary>
        private void panel1_MouseEnter(object sender, EventArgs e)
        {
            base.OnMouseEnter(e);
        }

        private void panel1_MouseLeave(object sender, EventArgs e)
        {
            base.OnMouseLeave(e);
        }

        private void lblname_MouseEnter(object sender, EventArgs e)
        {
            base.OnMouseEnter(e);
        }

        private void lblname_MouseLeave(object sender, EventArgs e)
        {
            base.OnMouseLeave(e);
        }

        /// <summary>
        /// Turns null into an empty string and doubles each single quote, so O'B becomes O''B and
        /// stays inside the quoted SQL literal.
        /// </summary>
        private static string SqlText(string value)
        {
            return (value ?? string.Empty).Replace("'", "''");
        }

        private void lbdelete_Click_1(object sender, EventArgs e)
        {
            // Nothing is removed unless the user answers Yes.
            if (MessageBoxForm.Show("将删除该版本基础数据及已下载所有课程数据，确定要删除么？", SbjUtil.Message_Caption, MessageBoxButtons.YesNo, false) == DialogResult.Yes)
            {
                try
                {
                    // Removes the connection entry keyed by the lowercased SbjCode plus
                    // VersionCode before the files are deleted below.
                    DataBaseUtil.RemoveConnect((model.SbjCode + model.VersionCode).ToLower());
                    //数据库操作，删除基础数据库本地数据，以及存储目录
                    string dirPath = Application.StartupPath + "\\sys";
                    //删除数据操作 版本编号为空时，则直接把本科目数据全部删除
                    string sql_delete = "delete from InstalledSubject where SubjectCode ='" + SqlText(model.SbjCode) + "'";
                    // An empty VersionCode matches rows whose BookEditCode is null or empty;
                    // otherwise only the exact code matches.
                    if (string.IsNullOrEmpty(model.VersionCode))
                    {
                        sql_delete = sql_delete + " and (BookEditCode is null or BookEditCode='')";
                    }
                    else
                    {
                        sql_delete = sql_delete + " and BookEditCode='" + SqlText(model.VersionCode) + "'";
                    }

                    DBLib.DataBaseUtil.ExeSQL(sql_delete);

                    //删除文件
                    string[] fs = System.IO.Directory.GetFiles(dirPath, model.SbjCode + model.VersionCode + ".*", System.IO.SearchOption.TopDirectoryOnly);
                    // Deletes only files in sys itself named <SbjCode><VersionCode> with any
                    // extension; the folder below is removed recursively.
                    foreach (string fileitem in fs)
                    {
                        System.IO.File.Delete(fileitem);
                    }
                    //删除目录
                    if (System.IO.Directory.Exists(dirPath + "\\" + model.SbjCode + model.VersionCode))
                    {
                        System.IO.Directory.Delete(dirPath + "\\" + model.SbjCode + model.VersionCode, true);
                    }
                }
                catch (Exception ex)
                {
                    // Errors are only logged, so the state reset below still runs after a partial
                    // delete.
                    LogLib.LogUtil.WriteLog("删除教材版本出现错误:" + ex.ToString());
                }
                //业务操作
                //1、状态重置
                model.IsInstalled = false;
                // Marks the version as not installed with no pending update and a local data
                // version of "0".
                model.NeedUpdate = false;
                model.DvLocal = "0";
                model.SvLocal = UpdateUtil.GetLocalSoftVersion();
                //删除后清理Catalog表数据
                if (string.IsNullOrEmpty(model.VersionCode))
                {
                    // With no version code, catalog IDs ending in 02, 03 and 04 are refreshed;
                    // otherwise the single ID SbjCode + "01" + VersionCode.
                    DBLib.CatalogUtil.FreshCataItemsByID(model.SbjCode + "02",true);
                    DBLib.CatalogUtil.FreshCataItemsByID(model.SbjCode + "03",true);
                    DBLib.CatalogUtil.FreshCataItemsByID(model.SbjCode + "04",true);
                }
                else
                {
                    DBLib.CatalogUtil.FreshCataItemsByID(model.SbjCode + "01" + model.VersionCode,true);
                }
                // Reloads the model so later InitUI calls and the owner see the cleared state.
                new SbjVersionDal().FreshModel(ref model);

                MessageBoxForm.Show("卸载版本完成！", false);

                if (this.OnInStallFinish != null)
                {
                    OnInStallFinish("1");
                }
            }
        }

        private void updateControler1_DeleteClicked(string obj)
        {
            // Asks the running worker to stop; thmodel must already be set by InitUI or
            // DownloadUrl.
            thmodel.BGW.CancelAsync();
        }
    }
}
