using NetModel;

namespace NetModel.TransferModel
{
    /// <summary>
    /// 发送登录信息
    /// </summary>
    public class LoginUser : CommonProtocol
    {
        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName;

        /// <summary>
        /// 密码
        /// </summary>
        public string Password;

        /// <summary>
        /// 加密锁码
        /// </summary>
        public string DogCode;

        /// <summary>
        /// 学段
        /// </summary>
        public string StudySection;
    }
}
