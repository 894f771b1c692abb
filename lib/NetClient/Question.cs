/*
 * Exchanges question statistics with the center server. Each public method builds its request from
 * the question id plus the user id and study section in UserSettings. GetQuestion returns the
 * server's reply as it is. Both SaveQuestion overloads hand their request to IsSaved, which turns
 * the shared save reply into a bool.
 */
using MainForm;
using NetModel;
using NetModel.TransferModel.CenterToClient;
using NetModel.TransferModel.ClientToCenter;

namespace NetClient
{
    /// <summary>
    /// 试题的网络统计：上传答题结果，查询答题人次与得分
    /// </summary>
    public class Question
    {
        /// <summary>
        /// 查询试题统计，连不上服务器时返回null
        /// </summary>
        public QuestionInfo GetQuestion(string questid)
        {
            GetQuestionInfo request = new GetQuestionInfo();
            request.Protocol = CProtocolType.C2C_GetQuestionInfo;
            request.UserID = UserSettings.Instance.UserID;
            request.QuestionID = questid;
            request.StudySection = UserSettings.Instance.StudySection;
            return CenterClient.Request<QuestionInfo>(request, CProtocolType.C2CL_GetQuestionInfo);
        }

        /// <summary>
        /// 上传客观题结果
        /// </summary>
        public bool SaveQuestion(string questid, bool isRight)
        {
            QuestionObjective request = new QuestionObjective();
            request.Protocol = CProtocolType.C2C_SaveQuestionObjective;
            request.UserID = UserSettings.Instance.UserID;
            request.QuestionID = questid;
            request.AnswerFlag = isRight;
            request.StudySection = UserSettings.Instance.StudySection;
            return IsSaved(request);
        }

        /// <summary>
        /// 上传主观题得分率（百分数）
        /// </summary>
        public bool SaveQuestion(string questid, decimal perPoint)
        {
            QuestionSubjective request = new QuestionSubjective();
            request.Protocol = CProtocolType.C2C_SaveQuestionSubjective;
            request.UserID = UserSettings.Instance.UserID;
            request.QuestionID = questid;
            // perPoint is passed through unconverted as ScoreSale.
            request.ScoreSale = perPoint;
            request.StudySection = UserSettings.Instance.StudySection;
            return IsSaved(request);
        }

        /// <summary>
        /// Takes the common base type so objective and subjective requests share one reply check.
        /// </summary>
        private bool IsSaved(CommonProtocol request)
        {
            QuestionSaveInfo reply = CenterClient.Request<QuestionSaveInfo>(request, CProtocolType.C2Cl_QuestionSave);
            // True only when a reply arrived and its State is set; a missing reply counts as not
            // saved.
            return reply != null && reply.State;
        }
    }
}
