namespace NetModel.TransferModel.CenterToClient
{
    /// <summary>
    /// 回复保存问题是否成功
    /// </summary>
    public class QuestionSaveInfo : CommonProtocol
    {
        /// <summary>
        /// 结果
        /// </summary>
        public bool State { get; set; }
    }
}
