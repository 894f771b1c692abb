using System;
using System.Collections.Generic;

namespace PeldaRix.MainEntity
{
    /// <summary>
    /// 下载任务：一课（或一本书）的目录ID，或一个学科版本的库键（学科代码加版本代码，综合盘为学科代码）下要依次下载、安装的文件。
    /// HttpURL、HttpSizes、HttpLocalFiles 按下标一一对应。由 DownTaskDal 保存，程序重开后接着下载。
    /// </summary>
    [Serializable]
    public class DownTaskModel
    {
        /// <summary>
        /// 课程ID或库键
        /// </summary>
        public string LessonID { get; set; }
        /// <summary>
        /// 下载状态："0" 未完成，"3" 全部下载完
        /// </summary>
        public string FileDownLoadStatus { get; set; }
        /// <summary>
        /// 种子下载状态（用 HTTP 下载，始终为 "0"）
        /// </summary>
        public string TorrentDownstatus { get; set; }
        /// <summary>
        /// 安装状态："0" 未开始，"1" 正在安装
        /// </summary>
        public string InstallStatus { get; set; }
        /// <summary>
        /// 下载地址
        /// </summary>
        public List<string> HttpURL { get; set; }
        /// <summary>
        /// 下载到的本地文件
        /// </summary>
        public List<string> HttpLocalFiles { get; set; }
        /// <summary>
        /// 文件大小（字节）
        /// </summary>
        public List<long> HttpSizes { get; set; }
        /// <summary>
        /// 已下载的百分比
        /// </summary>
        public double percentage { get; set; }
    }
}
