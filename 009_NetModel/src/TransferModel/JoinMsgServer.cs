namespace NetModel.TransferModel
{
    /// <summary>
    /// 加入消息服务器
    /// </summary>
    public class JoinMsgServer : CommonProtocol
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public int UserId;

        /// <summary>
        /// 课程编号
        /// </summary>
        public string BlockId;
    }

    /// <summary>
    /// 离开消息服务器
    /// </summary>
    public class LeaveMsgServer : CommonProtocol
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public int UserId;
    }

    /// <summary>
    /// 更新课程号
    /// </summary>
    public class UpdateBlockId : CommonProtocol
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public int UserId;

        /// <summary>
        /// 课程编号
        /// </summary>
        public string BlockId;
    }

    /// <summary>
    /// 聊天信息
    /// </summary>
    public class ChatMsg : CommonProtocol
    {
        /// <summary>
        /// 用户id
        /// </summary>
        public int UserId;

        /// <summary>
        /// 课程编号
        /// </summary>
        public string BlockId;

        /// <summary>
        /// 消息内容
        /// </summary>
        public string Msg;

        /// <summary>
        /// 颜色值
        /// </summary>
        public string ColorValue;

        /// <summary>
        /// 字体大小
        /// </summary>
        public int FontSize;

        /// <summary>
        /// 字体名称
        /// </summary>
        public string FontName;
    }

    /// <summary>
    /// 系统公告
    /// </summary>
    public class SysMsg : CommonProtocol
    {
        /// <summary>
        /// 消息内容
        /// </summary>
        public string Msg;
    }
}
