using NetModel;

namespace NetModel.TransferModel.CenterToLogon
{
    /// <summary>
    /// 回复用户是否在线
    /// </summary>
    public class UserIsOnline : CommonProtocol
    {
        /// <summary>
        /// 是否已经在线
        /// </summary>
        public bool Exists;
    }
}
