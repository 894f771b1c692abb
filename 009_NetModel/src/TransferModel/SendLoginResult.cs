using NetModel;

namespace NetModel.TransferModel
{
    /// <summary>
    /// 向客户端发送登录状态
    /// </summary>
    public class SendLoginResult : CommonProtocol
    {
        /// <summary>
        /// 登录结果
        /// </summary>
        public LoginResult loginResult;

        /// <summary>
        /// 用户ID
        /// </summary>
        public int UserID;

        /// <summary>
        /// 用户密码
        /// </summary>
        public string Password;

        /// <summary>
        /// 用户昵称
        /// </summary>
        public string NickName;

        /// <summary>
        /// 积分
        /// </summary>
        public int Integral;

        /// <summary>
        /// 入学年份
        /// </summary>
        public string EnrolYear;

        /// <summary>
        /// 头像
        /// </summary>
        public string HeadPic;

        /// <summary>
        /// 中心服务器地址
        /// </summary>
        public string CenterServerAddress;

        /// <summary>
        /// 消息服务器地址
        /// </summary>
        public string MsgServerAddress;

        /// <summary>
        /// 职位
        /// </summary>
        public string DesignationName;

        /// <summary>
        /// 性别
        /// </summary>
        public int Gender;

        /// <summary>
        /// 真实姓名
        /// </summary>
        public string RealName;

        /// <summary>
        /// 次序
        /// </summary>
        public int LoginNum;
    }
}
