using System;
using System.Collections.Generic;

namespace NetModel.TransferModel.ClientToCenter
{
    /// <summary>
    /// 从客户端接收客观题回答信息
    /// </summary>
    public class QuestionObjective : CommonProtocol
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public int UserID { get; set; }

        /// <summary>
        /// 试题ID
        /// </summary>
        public string QuestionID { get; set; }

        /// <summary>
        /// 回答结果
        /// </summary>
        public bool AnswerFlag { get; set; }

        /// <summary>
        /// 学段
        /// </summary>
        public string StudySection { get; set; }
    }

    /// <summary>
    /// 从客户端接收主观题回答信息
    /// </summary>
    public class QuestionSubjective : CommonProtocol
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public int UserID { get; set; }

        /// <summary>
        /// 试题ID
        /// </summary>
        public string QuestionID { get; set; }

        /// <summary>
        /// 得分率
        /// </summary>
        public decimal ScoreSale { get; set; }

        /// <summary>
        /// 学段
        /// </summary>
        public string StudySection { get; set; }
    }

    /// <summary>
    /// 请求问题信息
    /// </summary>
    public class GetQuestionInfo : CommonProtocol
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public int UserID { get; set; }

        /// <summary>
        /// 问题ID
        /// </summary>
        public string QuestionID { get; set; }

        /// <summary>
        /// 学段
        /// </summary>
        public string StudySection { get; set; }
    }


    /// <summary>
    /// 用户积分信息
    /// </summary>
    public class Integralinfo : CommonProtocol
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public int UserID { get; set; }

        /// <summary>
        /// 科目编号
        /// </summary>
        public string SubjectCode { get; set; }

        /// <summary>
        /// 学段
        /// </summary>
        public string StudySection { get; set; }

        /// <summary>
        /// 积分
        /// </summary>
        public int Integral { get; set; }
    }

    /// <summary>
    /// 获取学情积分
    /// </summary>
    public class GetIntegral : CommonProtocol
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public int UserID { get; set; }

        /// <summary>
        /// 科目编号
        /// </summary>
        public string SubjectCode { get; set; }

        /// <summary>
        /// 学段
        /// </summary>
        public string StudySection { get; set; }
    }

    /// <summary>
    /// 在线时长信息
    /// </summary>
    public class OnlineTimeinfo : CommonProtocol
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public int UserID { get; set; }

        /// <summary>
        /// 科目编号
        /// </summary>
        public string SubjectCode { get; set; }

        /// <summary>
        /// 学段
        /// </summary>
        public string StudySection { get; set; }

        /// <summary>
        /// 在线时长
        /// </summary>
        public int OnlineTime { get; set; }
    }

    /// <summary>
    /// 获取在线时长
    /// </summary>
    public class GetOnlineTime : CommonProtocol
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public int UserID { get; set; }

        /// <summary>
        /// 科目编号
        /// </summary>
        public string SubjectCode { get; set; }

        /// <summary>
        /// 学段
        /// </summary>
        public string StudySection { get; set; }
    }

    /// <summary>
    /// 获取通过积分排序排序后用户标识
    /// </summary>
    public class GetUserByOrderIntegral : CommonProtocol
    {
        /// <summary>
        /// 用户id
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        /// 类型id
        /// </summary>
        public int TypeId { get; set; }

        /// <summary>
        /// 条数
        /// </summary>
        public int Count { get; set; }
    }

    /// <summary>
    /// 获取通过在线时长排序排序后用户标识
    /// </summary>
    public class GetUserByOrderOnlineTime : CommonProtocol
    {
        /// <summary>
        /// 用户id
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        /// 类型id
        /// </summary>
        public int TypeId { get; set; }

        /// <summary>
        /// 条数
        /// </summary>
        public int Count { get; set; }
    }

    /// <summary>
    /// 刷新学习位置
    /// </summary>
    public class RefreshPosition : CommonProtocol
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        /// 学段
        /// </summary>
        public string StudySection { get; set; }

        /// <summary>
        /// 科目
        /// </summary>
        public string Subject { get; set; }

        /// <summary>
        /// 课程
        /// </summary>
        public string Course { get; set; }
    }

    /// <summary>
    /// 刷新年级
    /// </summary>
    public class RefreshGrade : CommonProtocol
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        /// 学段
        /// </summary>
        public string StudySection { get; set; }

        /// <summary>
        /// 年级
        /// </summary>
        public string Grade { get; set; }
    }

    /// <summary>
    /// 查询在线人数
    /// </summary>
    public class QueryOnlineUser : CommonProtocol
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        /// 学段
        /// </summary>
        public string StudySection { get; set; }

        /// <summary>
        /// 查询类型
        /// 0：全国
        /// 1：省
        /// 2：市
        /// </summary>
        public int QueryType { get; set; }

        /// <summary>
        /// 当查询类型为省和市时，用于对应省ID和市ID
        /// </summary>
        public string Value { get; set; }
    }

    /// <summary>
    /// 错题修复
    /// </summary>
    public class ErrorRecovery : CommonProtocol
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
        /// 标题
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 课程编号
        /// </summary>
        public string BlockID { get; set; }

        /// <summary>
        /// 内容
        /// </summary>
        public string Content { get; set; }

        /// <summary>
        /// 课程
        /// </summary>
        public string Subject { get; set; }

        /// <summary>
        /// 版本
        /// </summary>
        public string BookVer { get; set; }

        /// <summary>
        /// 学段
        /// </summary>
        public string StudySection { get; set; }
    }

    /// <summary>
    /// 登录日志
    /// </summary>
    public class LoginLog : CommonProtocol
    {
        /// <summary>
        /// 用户id
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        /// 学段
        /// </summary>
        public string StudySection { get; set; }

        /// <summary>
        /// 登录记录（可能有多条）
        /// </summary>
        public List<DateTime> TimeList { get; set; }
    }

    /// <summary>
    /// 设置用户下线
    /// </summary>
    public class SetOffline : CommonProtocol
    {
        /// <summary>
        /// 用户id
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        /// 学段
        /// </summary>
        public string StudySection { get; set; }
    }

    /// <summary>
    /// 保存学习记录
    /// </summary>
    public class StudyRecord : CommonProtocol
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public int UserID { get; set; }

        /// <summary>
        /// 科目编号
        /// </summary>
        public string SubjectCode { get; set; }

        /// <summary>
        /// 学段
        /// </summary>
        public string StudySection { get; set; }

        /// <summary>
        /// 课程ID
        /// </summary>
        public string LessonID { get; set; }

        /// <summary>
        /// 课程名称
        /// </summary>
        public string LessonName { get; set; }

        /// <summary>
        /// 课程全名
        /// </summary>
        public string FullName { get; set; }

        /// <summary>
        /// 测试记录
        /// </summary>
        public List<double> ListTestRecord { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        public string StartTime { get; set; }

        /// <summary>
        /// 学习时长
        /// </summary>
        public long TimeLong { get; set; }
    }


    /// <summary>
    /// 未读消息
    /// </summary>
    public class NotReadMsg : CommonProtocol
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public int UserID { get; set; }

        /// <summary>
        /// 学段
        /// </summary>
        public string StudySection { get; set; }
    }
}
