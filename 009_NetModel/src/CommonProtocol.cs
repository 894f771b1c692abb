namespace NetModel
{
    /// <summary>
    /// 公共协议类
    /// </summary>
    public class CommonProtocol
    {
        /// <summary>
        /// 协议类型
        /// </summary>
        public CProtocolType Protocol { get; set; }
    }
}
