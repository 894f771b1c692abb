using System;

namespace NetModel.TransferModel
{
    /// <summary>
    /// 广播信息
    /// </summary>
    public class SendChatMsg : CommonProtocol
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public int UserId;

        /// <summary>
        /// 用户昵称
        /// </summary>
        public string NickName;
        
        /// <summary>
        /// 聊天内容
        /// </summary>
        public string Msg;

        /// <summary>
        /// 发送人的Email
        /// </summary>
        public string Email;

        /// <summary>
        /// 消息时间
        /// </summary>
        public DateTime MsgTime;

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
    public class SendSysMsg : CommonProtocol
    {
        /// <summary>
        /// 消息
        /// </summary>
        public string Msg;
    }
}
