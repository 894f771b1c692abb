/*
 * Wraps two center-server requests that both carry the user id and study section from
 * UserSettings. RefreshPosition reports the subject and course being studied. QueryCount asks how
 * many users are online for a subject.
 */
using MainForm;
using NetModel;
using NetModel.TransferModel.CenterToClient;
using NetModel.TransferModel.ClientToCenter;

namespace NetClient
{
    /// <summary>
    /// 在线用户：刷新学习位置，查询在线人数
    /// </summary>
    public class OnlineUser
    {
        /// <summary>
        /// 查询范围
        /// </summary>
        public enum QueryType
        {
            /// <summary>
            /// 全国
            /// </summary>
            FST = 0
        }

        /// <summary>
        /// 告诉中心服务器当前所学的科目和课程
        /// </summary>
        public void RefreshPosition(string subject, string course)
        {
            RefreshPosition request = new RefreshPosition();
            request.Protocol = CProtocolType.C2C_RefreshPosition;
            request.UserId = UserSettings.Instance.UserID;
            request.StudySection = UserSettings.Instance.StudySection;
            request.Subject = subject;
            request.Course = course;
            // The reply is not used, so a failed report goes unnoticed by the caller.
            CenterClient.Request<RefreshState>(request, CProtocolType.C2CL_RefreshState);
        }

        /// <summary>
        /// 查询某科目的在线人数，全国查询时Value为科目编号；连不上服务器时返回0
        /// </summary>
        public int QueryCount(QueryType type, string sbj)
        {
            QueryOnlineUser request = new QueryOnlineUser();
            request.Protocol = CProtocolType.C2C_QueryOnlineUser;
            request.UserId = UserSettings.Instance.UserID;
            request.StudySection = UserSettings.Instance.StudySection;
            // The enum is sent as its integer value, so FST goes out as 0.
            request.QueryType = (int)type;
            request.Value = sbj;
            OnlineUserCount reply = CenterClient.Request<OnlineUserCount>(request, CProtocolType.C2CL_QueryOnlineUserCount);
            return reply == null ? 0 : reply.Count;
        }
    }
}
