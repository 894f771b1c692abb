namespace PeldaRix.MainEntity
{
    /// <summary>
    /// 一个学科版本（教材版本；版本代码为空的是综合盘）的安装和升级状态
    /// </summary>
    public class SbjVersionModel
    {
        /// <summary>
        /// 学科代码
        /// </summary>
        public string SbjCode { get; set; }
        /// <summary>
        /// 版本代码
        /// </summary>
        public string VersionCode { get; set; }
        /// <summary>
        /// 版本名称
        /// </summary>
        public string VersionName { get; set; }
        /// <summary>
        /// 是否已安装
        /// </summary>
        public bool IsInstalled { get; set; }
        /// <summary>
        /// 是否有升级
        /// </summary>
        public bool NeedUpdate { get; set; }
        /// <summary>
        /// 本地数据版本，未安装为 "0"
        /// </summary>
        public string DvLocal { get; set; }
        /// <summary>
        /// 服务器上的数据版本
        /// </summary>
        public string DvServer { get; set; }
        /// <summary>
        /// 本地软件版本
        /// </summary>
        public string SvLocal { get; set; }
    }
}
