using System.Collections.Generic;

namespace NetModel.TransferModel
{
    /// <summary>
    /// 返回课程所有成员
    /// </summary>
    public class SendJoinBlock : CommonProtocol
    {
        /// <summary>
        /// 课程成员
        /// </summary>
        public List<BlockUser> BlockUsers;
    }

    /// <summary>
    /// 其他人加入
    /// </summary>
    public class SendOtherJoinBlock : CommonProtocol
    {
        /// <summary>
        /// 加入者
        /// </summary>
        public BlockUser User;
    }

    /// <summary>
    /// 其他人离开
    /// </summary>
    public class SendOtherLeaveBlock : CommonProtocol
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public int UserId;
    }

    /// <summary>
    /// 课程中用户信息
    /// </summary>
    public class BlockUser
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public int UserId;

        /// <summary>
        /// 上传头像地址
        /// </summary>
        public string Headpic;

        /// <summary>
        /// 用户昵称
        /// </summary>
        public string Nickname;

        /// <summary>
        /// 电子邮箱
        /// </summary>
        public string Email;
    }
}
