namespace NetModel
{
    /// <summary>
    /// 积分排名中的用户
    /// </summary>
    public class UserOrderIntegral
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        /// 用户昵称
        /// </summary>
        public string NickName { get; set; }

        /// <summary>
        /// 性别
        /// </summary>
        public int Gender { get; set; }

        /// <summary>
        /// 积分
        /// </summary>
        public int Integral { get; set; }
    }

    /// <summary>
    /// 在线时长排名中的用户
    /// </summary>
    public class UserOrderOnlineTime
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        /// 用户昵称
        /// </summary>
        public string NickName { get; set; }

        /// <summary>
        /// 性别
        /// </summary>
        public int Gender { get; set; }

        /// <summary>
        /// 在线时长
        /// </summary>
        public int OnlineTime { get; set; }
    }
}
