using NetModel;

namespace NetModel.TransferModel
{
    #region Server to Center

    /// <summary>
    /// 发送登录中心服务器
    /// </summary>
    public class LoginUserToCenter : CommonProtocol
    {
        /// <summary>
        /// 登录用户ID
        /// </summary>
        public int UserID;
    }


    #endregion
}
