using System.Collections.Generic;
using NetModel;
using NetModel.TransferModel;

namespace NetModel.TransferModel.CenterToClient
{
    #region 服务器回复
    /// <summary>
    /// 服务器返回问题信息
    /// </summary>
    public class QuestionInfo : CommonProtocol
    {
        /// <summary>
        /// 题型
        /// </summary>
        public int QuestType { get; set; }

        /// <summary>
        /// 练习题/总题数
        /// </summary>
        public int AnswerNum { get; set; }

        /// <summary>
        /// 客观题回答数
        /// </summary>
        public int RightNum { get; set; }

        /// <summary>
        /// 答错数目
        /// </summary>
        public int ErrorNum { get; set; }

        /// <summary>
        /// 累计平均得分率
        /// </summary>
        public decimal ScoreSale { get; set; }

        /// <summary>
        /// 试题ID
        /// </summary>
        public string QuestionID { get; set; }
    }

    /// <summary>
    /// 保存积分是否成功
    /// </summary>
    public class IntegralSaveInfo : CommonProtocol
    {
        /// <summary>
        /// 结果
        /// </summary>
        public bool State { get; set; }
    }

    /// <summary>
    /// 用户积分信息
    /// </summary>
    public class IntegralInfo : CommonProtocol
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        /// 积分
        /// </summary>
        public int Integral { get; set; }
    }

    /// <summary>
    /// 在线时长信息
    /// </summary>
    public class OnlineTimeInfo : CommonProtocol
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        /// 在线时长
        /// </summary>
        public int OnlineTime { get; set; }
    }

    /// <summary>
    /// 排序后的积分信息
    /// </summary>
    public class UserByOrderIntegral : CommonProtocol
    {
        /// <summary>
        /// 全国
        /// </summary>
        public List<UserOrderIntegral> OrderContry { get; set; }

        /// <summary>
        /// 省
        /// </summary>
        public List<UserOrderIntegral> OrderProvince { get; set; }

        /// <summary>
        /// 市
        /// </summary>
        public List<UserOrderIntegral> OrderCity { get; set; }
    }

    /// <summary>
    /// 保存在线时长是否成功
    /// </summary>
    public class OnlineTimeSaveInfo : CommonProtocol
    {
        /// <summary>
        /// 结果
        /// </summary>
        public bool State { get; set; }
    }

    /// <summary>
    /// 排序后的在线时长
    /// </summary>
    public class UserByOrderOnlineTime : CommonProtocol
    {
        /// <summary>
        /// 全国
        /// </summary>
        public List<UserOrderOnlineTime> OrderContry { get; set; }

        /// <summary>
        /// 省
        /// </summary>
        public List<UserOrderOnlineTime> OrderProvince { get; set; }

        /// <summary>
        /// 市
        /// </summary>
        public List<UserOrderOnlineTime> OrderCity { get; set; }
    }

    /// <summary>
    /// 刷新结果
    /// </summary>
    public class RefreshState : CommonProtocol
    {
        /// <summary>
        /// 结果
        /// </summary>
        public bool State { get; set; }
    }

    /// <summary>
    /// 在线人数
    /// </summary>
    public class OnlineUserCount : CommonProtocol
    {
        /// <summary>
        /// 人数
        /// </summary>
        public int Count { get; set; }
    }

    /// <summary>
    /// 错误修复状态
    /// </summary>
    public class ErrorRecoveryState : CommonProtocol
    {
        /// <summary>
        /// 结果
        /// </summary>
        public bool State { get; set; }
    }

    /// <summary>
    /// 登录信息
    /// </summary>
    public class LoginLogState : CommonProtocol
    {
        /// <summary>
        /// 状态
        /// </summary>
        public bool State { get; set; }
    }

    /// <summary>
    /// 设置用户下线状态
    /// </summary>
    public class SetOfflineState : CommonProtocol
    {
        /// <summary>
        /// 状态
        /// </summary>
        public bool State { get; set; }
    }

    /// <summary>
    /// 保存学习记录信息
    /// </summary>
    public class StudyRecordSaveInfo : CommonProtocol
    {
        /// <summary>
        /// 结果
        /// </summary>
        public bool State { get; set; }
    }

    /// <summary>
    /// 未读消息条数
    /// </summary>
    public class NotReadMsg : CommonProtocol
    {
        /// <summary>
        /// 条数
        /// </summary>
        public int Count { get; set; }
    }

    #endregion
}
