/*
 * Runs each download task on one BackgroundWorker per task ID. Packages download in order while
 * progress is polled from the file size, then install under a shared lock, then completion cleans
 * up on the UI thread. The static task list is read and changed only in GetInstance and the
 * completion handler, and both run on the UI thread. Cancellation is checked between polls. An
 * error ends the work with its message in Result, which keeps OnFinish from firing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using DBLib;
using LogLib;
using PeldaRix.Common;
using PeldaRix.MainDal;

namespace PeldaRix.MainEntity
{
    /// <summary>
    /// 一个下载任务的后台线程：依次下载任务的各个包（HttpDownLoader，可断点续传），再按顺序解压到 sys 下安装。
    /// 包里的文件按程序目录 sys 下的布局放置（&lt;库键&gt;.mdb、&lt;库键&gt;\&lt;课程ID&gt;.data 等）；
    /// 包顶层的 &lt;库键&gt;.sql 在该库中逐句执行后删除（sys.sql 在系统库中执行，如登记 InstalledSubject）。
    /// 同一任务只有一个线程，各界面由 GetInstance 取到它并挂上进度（ReportProgress 的第一个参数为消息码：
    /// 0 进度，1 重画，99 出错文字）和完成事件。
    /// </summary>
    public class CataThreadsModel
    {
        private static List<CataThreadsModel> threadDownList = new List<CataThreadsModel>();
        private static readonly object installlocker = new object();

        /// <summary>
        /// 正在进行的任务
        /// </summary>
        public static ICollection ThreadDownList
        {
            // Exposes the live list itself, so its contents change as tasks start and finish.
            get { return threadDownList; }
        }

        private DownTaskModel dm;

        public BackgroundWorker BGW { get; private set; }

        /// <summary>
        /// 任务安装完成或被取消，参数为任务ID；出错时不发生，出错文字留在进度条处
        /// </summary>
        public event Action<string> OnFinish;

        private CataThreadsModel(DownTaskModel dm)
        {
            this.dm = dm;
            BGW = new BackgroundWorker();
            BGW.WorkerReportsProgress = true;
            BGW.WorkerSupportsCancellation = true;
            BGW.DoWork += new DoWorkEventHandler(BGW_DoWork);
            BGW.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BGW_RunWorkerCompleted);
        }

        /// <summary>
        /// 同一任务ID正在进行时返回它，否则新建并开始下载。须在界面线程调用，进度和完成事件在界面线程发生。
        /// </summary>
        public static CataThreadsModel GetInstance(DownTaskModel dm)
        {
            foreach (CataThreadsModel m in threadDownList)
            {
                // Matching by LessonID lets several views share one running task. When a match
                // exists, the model passed in is ignored.
                if (m.dm.LessonID == dm.LessonID)
                {
                    return m;
                }
            }
            CataThreadsModel model = new CataThreadsModel(dm);
            threadDownList.Add(model);
            model.BGW.RunWorkerAsync();
            return model;
        }

        private void BGW_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                long total = 0, done = 0;
                // The progress total is the sum of the declared package sizes, not the bytes on
                // disk.
                dm.HttpSizes.ForEach(s => total += s);
                for (int i = 0; i < dm.HttpURL.Count; i++)
                {
                    string url = dm.HttpURL[i], file = dm.HttpLocalFiles[i];
                    Task<bool> down = Task.Run(() => HttpDownLoader.DownloadFile2File(url, file));
                    // The download itself cannot be stopped: on cancel it finishes in the background
                    // and a later download of the same package resumes from or reuses the file.
                    while (!down.Wait(200))
                    {
                        if (BGW.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }
                        // Counts finished packages by declared size plus the current file's
                        // length. Example: with sizes 100 and 300, the first done and 150 bytes of
                        // the second written, progress is 250 of 400, or 62.5 percent.
                        Report(done + (File.Exists(file) ? new FileInfo(file).Length : 0), total);
                    }
                    if (!down.Result)
                    {
                        throw new Exception("下载失败，请稍后再试！");
                    }
                    // Checked again after the download finishes, so a cancel requested during the
                    // last wait still stops before the next package or the install.
                    if (BGW.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                    done += dm.HttpSizes[i];
                    Report(done, total);
                }
                // Marking the download done before installing tells the completion handler to
                // remove the package folders, even if the install then fails.
                dm.FileDownLoadStatus = "3";
                dm.InstallStatus = "1";
                BGW.ReportProgress(1, dm);
                Install();
            }
            catch (Exception ex)
            {
                LogUtil.WriteLog("下载安装[" + dm.LessonID + "]出错：" + ex.ToString());
                // The completion handler uses a non-null Result to tell an error from success.
                e.Result = ex.Message;
                BGW.ReportProgress(99, ex.Message);
            }
        }

        private void Report(long done, long total)
        {
            // Capped at 100 in case a file on disk is larger than its declared size. A zero total
            // reports 100.
            dm.percentage = total > 0 ? Math.Min(100.0, done * 100.0 / total) : 100;
            BGW.ReportProgress(0, dm);
        }

        /// <summary>
        /// 依次解压各包到 sys 下并执行其中的 SQL。几个任务的安装不同时进行，因为 sys 顶层的 SQL 文件是各包共用的位置。
        /// </summary>
        private void Install()
        {
            string sys = Path.Combine(Application.StartupPath, "sys");
            lock (installlocker)
            {
                foreach (string file in dm.HttpLocalFiles)
                {
                    // A non-empty string from UnZipiles is an error message, and throwing here
                    // skips the remaining packages.
                    string err = ZipUtil.UnZipiles(file, sys);
                    if (err != "")
                    {
                        throw new Exception(err);
                    }
                    // SQL runs after each package is unpacked and before the next one, so each
                    // package's statements see the earlier ones already applied. Each SQL file's
                    // name is the database key it runs against.
                    foreach (string sql in Directory.GetFiles(sys, "*.sql"))
                    {
                        string key = Path.GetFileNameWithoutExtension(sql);
                        // Statements end at a semicolon followed by a line break. A trailing
                        // semicolon left on the last statement is trimmed off.
                        foreach (string statement in File.ReadAllText(sql).Split(new string[] { ";\n", ";\r\n" }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            if (statement.Trim() != "")
                            {
                                DataBaseUtil.ExeSQL(key, statement.Trim().TrimEnd(';'));
                            }
                        }
                        File.Delete(sql);
                    }
                }
            }
        }

        private void BGW_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs after error, cancel and success alike: the task leaves the list and its saved
            // task file is removed.
            threadDownList.Remove(this);
            new DownTaskDal().DelTaskModel(dm.LessonID);
            if (dm.FileDownLoadStatus == "3")
            {
                foreach (string url in dm.HttpURL)
                {
                    if (Directory.Exists(UpdateUtil.GetTorrentDownDirByUrl(url)))
                    {
                        Directory.Delete(UpdateUtil.GetTorrentDownDirByUrl(url), true);
                    }
                }
            }
            // Cancelled is tested first because reading Result throws when the work was cancelled.
            // After an error, nothing below this line runs.
            if (!e.Cancelled && e.Result != null)
            {
                return;
            }
            string id = dm.LessonID;
            if (!e.Cancelled)
            {
                // The catalogue in memory is re-read here, on the UI thread that reads it too. An
                // edition key refreshes its entry in block 01, or blocks 02-04 for the comprehensive package;
                // a lesson or book the items below it (its own row stays, as the tile showing it holds it).
                if (id.Length < 4 || !char.IsDigit(id[2]))
                {
                    // Edition-key examples: "ABxy" refreshes "AB01xy", and a two-character "AB"
                    // refreshes AB02, AB03 and AB04.
                    foreach (string block in id.Length > 2 ? new[] { "01" + id.Substring(2) } : new[] { "02", "03", "04" })
                    {
                        CatalogUtil.FreshCataItemsByID(id.Substring(0, 2) + block, true);
                    }
                }
                else
                {
                    CatalogUtil.FreshCataItemsByID(id, false);
                }
            }
            if (OnFinish != null)
            {
                // Also raised after a cancel, with the same task ID.
                OnFinish(id);
            }
        }
    }
}
