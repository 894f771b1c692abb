namespace PeldaRix.MainEntity
{
    /// <summary>
    /// 版本服务列出的一个数据版本：升级包（从上一版本升到本版本）和整包（本版本的全部内容）
    /// </summary>
    public class ServerUpdateModel
    {
        /// <summary>
        /// 数据版本号
        /// </summary>
        public int Version { get; set; }
        /// <summary>
        /// 要下载的包的地址
        /// </summary>
        public string FinalTorrentUrl { get; set; }
        /// <summary>
        /// 要下载的包的大小
        /// </summary>
        public long FinalfileSize { get; set; }
        /// <summary>
        /// 整包地址，没有整包时为空
        /// </summary>
        public string FullTorrentUrl { get; set; }
        /// <summary>
        /// 整包大小
        /// </summary>
        public long FullSize { get; set; }
    }
}
