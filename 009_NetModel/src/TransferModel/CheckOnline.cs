namespace NetModel.TransferModel
{
    /// <summary>
    /// 异常数据传送
    /// </summary>
    public class CheckOnline : CommonProtocol
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public int UserId;
    }
}
