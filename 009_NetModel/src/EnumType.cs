using System;

namespace NetModel
{
    /// <summary>
    /// 通讯协议
    /// </summary>
    public enum CProtocolType
    {
        /// <summary>
        /// 确认
        /// </summary>
        CheckOnline = 0,
        /// <summary>
        /// 异常
        /// </summary>
        Exception,

        /// <summary>
        /// 客户端到登录服务器中进行登录请求
        /// </summary>
        C2L_Login,

        /// <summary>
        /// 客户端到登录服务器中获取个人积分信息
        /// </summary>
        C2L_GetMyIntegral,

        /// <summary>
        /// 登录服务器中向客户端返回登录成功或失败
        /// </summary>
        L2CL_Login,

        /// <summary>
        /// 客户端到消息服务器中发送聊天
        /// </summary>
        C2M_Chat,

        /// <summary>
        /// 客户端到消息服务器中加入消息服务器
        /// </summary>
        C2M_JoinMsgServer,

        /// <summary>
        /// 客户端到消息服务器中退出服务器
        /// </summary>
        C2M_LeaveMsgServer,

        /// <summary>
        /// 客户端到消息服务器中更改课程编号
        /// </summary>
        C2M_UpdateBlockId,

        /// <summary>
        /// 客户端到中心服务器中发送客观题回答结果
        /// </summary>
        C2C_SaveQuestionObjective,

        /// <summary>
        /// 客户端到中心服务器中发送主观题回答结果
        /// </summary>
        C2C_SaveQuestionSubjective,

        /// <summary>
        /// 客户端到中心服务器中请求问题信息
        /// </summary>
        C2C_GetQuestionInfo,

        /// <summary>
        /// 客户端到中心服务器中保存积分
        /// </summary>
        C2C_SaveIntegral,

        /// <summary>
        /// 客户端到中心服务器中获取排序后的积分信用户标识符（用户ID）
        /// </summary>
        C2C_GetUserByOrderIntegral,

        /// <summary>
        /// 客户端到中心服务器中保存在线时长
        /// </summary>
        C2C_SaveOnlineTime,

        /// <summary>
        /// 客户端到中心服务器中获取排序后的在线时长用户标识符（用户ID）
        /// </summary>
        C2C_GetUserByOrderOnlineTime,

        /// <summary>
        /// 客户端到中心服务器中刷新课程
        /// </summary>
        C2C_RefreshPosition,

        /// <summary>
        /// 客户端到中心服务器中刷新年级
        /// </summary>
        C2C_RefreshGrade,

        /// <summary>
        /// 客户端到中心服务器中查询在线人数
        /// </summary>
        C2C_QueryOnlineUser,

        /// <summary>
        /// 客户端到中心服务器中错误修复
        /// </summary>
        C2C_ErrorRecovery,

        /// <summary>
        /// 客户端到中心服务器中登录日志
        /// </summary>
        C2C_LoginLogWithoutNet,

        /// <summary>
        /// 客户端到中心服务器中获取学情积分
        /// </summary>
        C2C_GetIntegral,

        /// <summary>
        /// 客户端到中心服务器中获取在线时长
        /// </summary>
        C2C_getOnlineTime,

        /// <summary>
        /// 客户端到中心服务器中设置用户下线状态
        /// </summary>
        C2C_SetOffline,

        /// <summary>
        /// 登录服务器到中心服务器中请求登录
        /// </summary>
        L2C_Login,

        /// <summary>
        /// 中心服务器到客户端中保存是否成功
        /// </summary>
        C2Cl_QuestionSave,

        /// <summary>
        /// 中心服务器到客户端中返回问题信息
        /// </summary>
        C2CL_GetQuestionInfo,

        /// <summary>
        /// 中心服务器到客户端中保存积分信息是否成功
        /// </summary>
        C2CL_IntegralSave,

        /// <summary>
        /// 中心服务器到客户端中返回排序后的积分及用户标识（用户ID）
        /// </summary>
        C2CL_UserByOrderIntegral,

        /// <summary>
        /// 中心服务器到客户端中保存在线时长是否成功
        /// </summary>
        C2CL_OnlineTimeSave,

        /// <summary>
        /// 中心服务器到客户端中返回排序后的在线时长及用户标识（用户ID）
        /// </summary>
        C2CL_UserByOrderOnlineTime,

        /// <summary>
        /// 中心服务器到客户端中返回刷新结果
        /// </summary>
        C2CL_RefreshState,

        /// <summary>
        /// 中心服务器到客户端中返回在线人数
        /// </summary>
        C2CL_QueryOnlineUserCount,

        /// <summary>
        /// 中心服务器到客户端中返回错误修复结果
        /// </summary>
        C2CL_ErrorRecoveryState,

        /// <summary>
        /// 中心服务器到客户端中返回登录日志结果
        /// </summary>
        C2CL_LoginLogWithoutNet,

        /// <summary>
        /// 中心服务器到客户端中返回学情积分
        /// </summary>
        C2CL_GetIntegral,

        /// <summary>
        /// 中心服务器到客户端中返回在线时长
        /// </summary>
        C2CL_GetOnlineTime,

        /// <summary>
        /// 中心服务器到客户端中返回设置离线状态是否成功
        /// </summary>
        C2CL_Offline,

        /// <summary>
        /// 消息服务器到客户端中广播聊天信息
        /// </summary>
        M2CL_ChatMsg,

        /// <summary>
        /// 消息服务器到客户端中广播系统公告
        /// </summary>
        M2CL_SysMsg,

        /// <summary>
        /// 消息服务器到客户端中发送加入消息服务器是否成功
        /// </summary>
        M2CL_JoinMsgServer,

        /// <summary>
        /// 消息服务器到客户端中发送加入课程
        /// </summary>
        M2CL_JoinBlock,

        /// <summary>
        /// 消息服务器到客户端中发送其它用户加入课程
        /// </summary>
        M2CL_OtherJoinBlock,

        /// <summary>
        /// 消息服务器到客户端中发送其它用户离开课程
        /// </summary>
        M2CL_OtherLeaveBlock,

        /// <summary>
        /// 客户端到中心服务器中保存学习记录
        /// </summary>
        C2C_SaveStudyRecord,

        /// <summary>
        /// 中心服务器到客户端中返回课程记录
        /// </summary>
        C2CL_StudyRecord,

        /// <summary>
        /// 中心服务器到客户端中返回未读消息信息
        /// </summary>
        C2CL_NotReadMsg,

        /// <summary>
        /// 客户端到中心服务器中获取未读消息
        /// </summary>
        C2C_NotReadMsg,
    }

    /// <summary>
    /// 登录状态
    /// </summary>
    public enum LoginResult
    {
        /// <summary>
        /// 未激活
        /// </summary>
        UnActivated,

        /// <summary>
        /// 密码错误
        /// </summary>
        PassWordError,

        /// <summary>
        /// 加密锁错误
        /// </summary>
        DogCodeError,

        /// <summary>
        /// 用户不存在
        /// </summary>
        UserNotExists,

        /// <summary>
        /// 登录成功
        /// </summary>
        Success
    }

    /// <summary>
    /// 注册状态
    /// </summary>
    public enum RegisterResult
    {
        /// <summary>
        /// 成功
        /// </summary>
        Success,

        /// <summary>
        /// 失败
        /// </summary>
        Fail,

        /// <summary>
        /// 用户已存在
        /// </summary>
        UserExists
    }

    /// <summary>
    /// 激活状态
    /// </summary>
    public enum ActiveUserResult
    {
        /// <summary>
        /// 成功
        /// </summary>
        Success,

        /// <summary>
        /// 失败
        /// </summary>
        Fail,

        /// <summary>
        /// 激活码错误
        /// </summary>
        ActiveCodeError
    }

    /// <summary>
    /// 添加学校状态
    /// </summary>
    public enum AddSchoolResult
    {
        /// <summary>
        /// 成功
        /// </summary>
        Success,

        /// <summary>
        /// 失败
        /// </summary>
        Fail,

        /// <summary>
        /// 学校已存在
        /// </summary>
        Exists,
    }

    /// <summary>
    /// 添加班级状态
    /// </summary>
    public enum AddClassResult
    {
        /// <summary>
        /// 成功
        /// </summary>
        Success,

        /// <summary>
        /// 失败
        /// </summary>
        Fail,

        /// <summary>
        /// 班级已存在
        /// </summary>
        Exists,
    }

    /// <summary>
    /// 修改密码状态
    /// </summary>
    public enum ModifyPasswordResult
    {
        /// <summary>
        /// 成功
        /// </summary>
        Success,

        /// <summary>
        /// 旧密码错误
        /// </summary>
        OldPasswordError
    }

    /// <summary>
    /// 找回密码状态
    /// </summary>
    public enum FindPwdResult
    {
        /// <summary>
        /// 成功
        /// </summary>
        Success,

        /// <summary>
        /// 失败
        /// </summary>
        Fail
    }

    /// <summary>
    /// 发送邮件状态
    /// </summary>
    public enum EmailSendResult
    {
        /// <summary>
        /// 成功
        /// </summary>
        Success,

        /// <summary>
        /// 失败
        /// </summary>
        Fail,

        /// <summary>
        /// 用户不存在
        /// </summary>
        UserNotExists
    }

    /// <summary>
    /// 发送验证码状态
    /// </summary>
    public enum FindCodeResult
    {
        /// <summary>
        /// 成功
        /// </summary>
        Success,

        /// <summary>
        /// 失败
        /// </summary>
        Fail
    }
}
