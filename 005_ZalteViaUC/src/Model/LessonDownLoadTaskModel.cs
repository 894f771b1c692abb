using System.Collections.Generic;

namespace ZalteVia.Model
{
    /// <summary>
    /// 一个课程的下载任务，保存为 sys\&lt;SoftType&gt;\downloadCache\&lt;课程ID&gt;.xml
    /// </summary>
    public class LessonDownLoadTaskModel
    {
        public string LessonID { get; set; }

        /// <summary>
        /// Downloading 或 Paused
        /// </summary>
        public string Status { get; set; }

        public List<DownLoadFile> listDownLoadFile { get; set; }

        /// <summary>
        /// 任务文件的路径
        /// </summary>
        public string Path { get; set; }
    }

    /// <summary>
    /// 任务中的一个文件
    /// </summary>
    public class DownLoadFile
    {
        public string URL { get; set; }
        public long FileSize { get; set; }
        public string SavePath { get; set; }
    }
}
