/*
 * Downloads one lesson's files on a background thread, appending to partly downloaded files and
 * asking the server for only the rest through a Range header. Progress is bytes on disk over the
 * sum of expected sizes, reported through PercentChange when the whole percentage changes. A
 * volatile stop flag lets PauseTask and DeleteTask end the loop after the current block. When all
 * files are complete, Run removes the task, records the lesson's version and raises WorkComplete;
 * both events run on the download thread.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using ZalteVia.Model;

namespace ZalteVia.Util
{
    /// <summary>
    /// 一个课程的下载：在后台线程中依次下载任务的文件，已下载的部分续传（HTTP Range），
    /// 报告百分比，全部完成后记下版本、结束任务。事件在下载线程中触发
    /// </summary>
    public class LessonDownloadThreadData
    {
        public LessonDownLoadTaskModel lessonDownload;
        public LessonModel lessonmodel;

        /// <summary>
        /// 全部文件下载完成
        /// </summary>
        public event Action WorkComplete;

        /// <summary>
        /// 已下载的百分比（0-100）
        /// </summary>
        public event Action<int> PercentChange;

        private Thread thread;
        private volatile bool stop;
        /// <summary>
        /// Last reported percentage; starting at -1 makes the first report fire.
        /// </summary>
        private int percent = -1;

        /// <summary>
        /// 任务为 Downloading 时开始或继续下载；为 Paused 时只报告已下载的百分比
        /// </summary>
        public void Init()
        {
            // Any status other than Downloading, compared case-insensitively, counts as paused:
            // report what is on disk, each file counted at most to its expected size, and start no
            // thread.
            if (lessonDownload.Status.ToUpper() != "DOWNLOADING")
            {
                Report(lessonDownload.listDownLoadFile.Sum(f => Math.Min(f.FileSize, Length(f.SavePath))), true);
                return;
            }
            // A live, unstopped thread means the download is already running, so a second Init
            // does not start another.
            if (thread != null && thread.IsAlive && !stop)
            {
                return;
            }
            // A paused thread may still be finishing its current block; joining before resetting
            // stop keeps two threads from writing the same files.
            if (thread != null)
            {
                thread.Join();
            }
            stop = false;
            thread = new Thread(Run);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// 暂停：下载线程读完当前一块后停下，已下载的部分留着
        /// </summary>
        public void PauseTask()
        {
            stop = true;
        }

        /// <summary>
        /// 删除任务：停下下载，删去已下载的文件和任务文件
        /// </summary>
        public void DeleteTask()
        {
            // The thread must end before the files are deleted, so no stream still has them open.
            stop = true;
            if (thread != null)
            {
                thread.Join();
            }
            foreach (DownLoadFile f in lessonDownload.listDownLoadFile)
            {
                File.Delete(f.SavePath);
            }
            LessonDownLoadUtil.RemoveTask(lessonDownload);
        }

        private void Run()
        {
            try
            {
                // The running total starts with what earlier runs left on disk, so a resumed
                // download reports its true percentage at once.
                long done = lessonDownload.listDownLoadFile.Sum(f => Math.Min(f.FileSize, Length(f.SavePath)));
                foreach (DownLoadFile f in lessonDownload.listDownLoadFile)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(f.SavePath));
                    // OpenOrCreate keeps existing bytes, and seeking to the end makes new data
                    // append.
                    using (FileStream fs = new FileStream(f.SavePath, FileMode.OpenOrCreate))
                    {
                        fs.Seek(0, SeekOrigin.End);
                        // A file already at or above its expected size counts as done and is not
                        // requested.
                        if (fs.Length >= f.FileSize)
                        {
                            continue;
                        }
                        HttpWebRequest request = (HttpWebRequest)WebRequest.Create(f.URL);
                        if (fs.Length > 0)
                        {
                            // Requests only the bytes after what is on disk: a 10,000-byte partial
                            // of a 25,000-byte file asks from offset 10,000 on.
                            request.AddRange(fs.Length);
                        }
                        using (WebResponse response = request.GetResponse())
                        using (Stream s = response.GetResponseStream())
                        {
                            // A 200 instead of 206 means the server ignored the range and is
                            // sending the whole file, so the partial bytes are dropped from the
                            // file and from the total before writing.
                            if (fs.Length > 0 && ((HttpWebResponse)response).StatusCode == HttpStatusCode.OK)
                            {
                                done -= fs.Length;
                                fs.SetLength(0);
                            }
                            byte[] buffer = new byte[8192];
                            int n;
                            // stop is checked before each 8 KB read, so a pause takes effect
                            // within one block.
                            while (!stop && (n = s.Read(buffer, 0, buffer.Length)) > 0)
                            {
                                fs.Write(buffer, 0, n);
                                done += n;
                                Report(done, false);
                            }
                        }
                    }
                    // Stopped part-way: the partial file and the task file stay for a later
                    // resume, and completion is skipped.
                    if (stop)
                    {
                        return;
                    }
                }
                // The task is removed and the version written before the last report and
                // WorkComplete, so handlers run after the lesson already counts as downloaded.
                LessonDownLoadUtil.RemoveTask(lessonDownload);
                LessonUtil.SaveLocalVersion(lessonmodel);
                Report(done, false);
                if (WorkComplete != null)
                {
                    WorkComplete();
                }
            }
            catch (Exception ex)
            {
                // Any network, file or server failure ends this run with only a log entry; files
                // and task stay as they are for a later Init.
                Logger.LogError(ex);
            }
        }

        /// <summary>
        /// 百分比有变化（或 always）时触发 PercentChange
        /// </summary>
        private void Report(long done, bool always)
        {
            long total = lessonDownload.listDownLoadFile.Sum(f => f.FileSize);
            // Integer percentage rounded down: 12,500 of 50,000 bytes gives 25. A task whose sizes
            // total 0 counts as 100.
            int p = total == 0 ? 100 : (int)(done * 100 / total);
            if ((p != percent || always) && PercentChange != null)
            {
                percent = p;
                PercentChange(p);
            }
        }

        private static long Length(string file)
        {
            return File.Exists(file) ? new FileInfo(file).Length : 0;
        }
    }
}
