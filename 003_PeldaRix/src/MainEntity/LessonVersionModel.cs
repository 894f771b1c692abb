namespace PeldaRix.MainEntity
{
    /// <summary>
    /// 一课（或书库中一本书）的安装和升级状态
    /// </summary>
    public class LessonVersionModel
    {
        /// <summary>
        /// 课程ID
        /// </summary>
        public string LessonCode { get; set; }
        /// <summary>
        /// 本地数据版本
        /// </summary>
        public string DvLocal { get; set; }
        /// <summary>
        /// 课程包不在，需要下载安装
        /// </summary>
        public bool IsNeedInstall { get; set; }
        /// <summary>
        /// 需要重新安装
        /// </summary>
        public bool IsNeedReinstall { get; set; }
        /// <summary>
        /// 服务器上有更新的版本
        /// </summary>
        public bool IsNeedUpdate { get; set; }
    }
}
