// Stand-in for the center server (中心服务器), which is not part of this code. It answers the
// messages that NetClient sends, keeping question answers, study positions, integral and error reports in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using NetModel;
using NetModel.TransferModel.CenterToClient;
using NetModel.TransferModel.ClientToCenter;
using NetSocket;
using Newtonsoft.Json;

namespace NetServers
{
    /// <summary>
    /// 中心服务器替身：监听配置LocalIP和CenterServerPort，一条请求回一条应答
    /// </summary>
    public class CenterServer
    {
        #region 字段

        /// <summary>
        /// 多久内刷新过学习位置算在线（客户端每5分钟刷新一次）
        /// </summary>
        private static readonly TimeSpan OnlineSpan = TimeSpan.FromMinutes(10);

        private ServerSocket server = new ServerSocket();

        private object locker = new object();

        /// <summary>
        /// 每题的统计，按试题ID
        /// </summary>
        private Dictionary<string, QuestionStat> questions = new Dictionary<string, QuestionStat>();

        /// <summary>
        /// 每个用户最后的学习位置和时间，按用户ID
        /// </summary>
        private Dictionary<int, KeyValuePair<RefreshPosition, DateTime>> positions = new Dictionary<int, KeyValuePair<RefreshPosition, DateTime>>();

        /// <summary>
        /// 每个用户各科的积分
        /// </summary>
        private Dictionary<int, Dictionary<string, int>> integrals = new Dictionary<int, Dictionary<string, int>>();

        /// <summary>
        /// 收到的纠错
        /// </summary>
        public List<ErrorRecovery> Reports = new List<ErrorRecovery>();

        #endregion

        #region 公共方法

        /// <summary>
        /// 在后台线程上开始监听
        /// </summary>
        public void Start()
        {
            server.MessageReceived += new ServerSocket.MessageDelegate(server_MessageReceived);
            Thread thread = new Thread(() => server.StartListener("CenterServerPort"));
            thread.IsBackground = true;
            thread.Start();
        }

        #endregion

        #region 私有方法

        private void server_MessageReceived(object sender, MessageArgs e)
        {
            CommonProtocol reply;
            lock (locker)
            {
                reply = Answer(e.json);
            }
            server.Send((Socket)sender, JsonConvert.SerializeObject(reply));
        }

        private CommonProtocol Answer(string json)
        {
            switch (JsonConvert.DeserializeObject<CommonProtocol>(json).Protocol)
            {
                case CProtocolType.C2C_SaveQuestionObjective:
                    {
                        QuestionObjective request = JsonConvert.DeserializeObject<QuestionObjective>(json);
                        QuestionStat stat = GetStat(request.QuestionID);
                        stat.AnswerNum++;
                        if (request.AnswerFlag)
                        {
                            stat.RightNum++;
                        }
                        else
                        {
                            stat.ErrorNum++;
                        }
                        return new QuestionSaveInfo { Protocol = CProtocolType.C2Cl_QuestionSave, State = true };
                    }
                case CProtocolType.C2C_SaveQuestionSubjective:
                    {
                        QuestionSubjective request = JsonConvert.DeserializeObject<QuestionSubjective>(json);
                        QuestionStat stat = GetStat(request.QuestionID);
                        stat.AnswerNum++;
                        stat.ScoreNum++;
                        stat.ScoreSum += request.ScoreSale;
                        return new QuestionSaveInfo { Protocol = CProtocolType.C2Cl_QuestionSave, State = true };
                    }
                case CProtocolType.C2C_GetQuestionInfo:
                    {
                        GetQuestionInfo request = JsonConvert.DeserializeObject<GetQuestionInfo>(json);
                        QuestionStat stat = GetStat(request.QuestionID);
                        return new QuestionInfo
                        {
                            Protocol = CProtocolType.C2CL_GetQuestionInfo,
                            QuestionID = request.QuestionID,
                            AnswerNum = stat.AnswerNum,
                            RightNum = stat.RightNum,
                            ErrorNum = stat.ErrorNum,
                            ScoreSale = stat.ScoreNum == 0 ? 0 : Math.Round(stat.ScoreSum / stat.ScoreNum, 2)
                        };
                    }
                case CProtocolType.C2C_RefreshPosition:
                    {
                        RefreshPosition request = JsonConvert.DeserializeObject<RefreshPosition>(json);
                        positions[request.UserId] = new KeyValuePair<RefreshPosition, DateTime>(request, DateTime.Now);
                        return new RefreshState { Protocol = CProtocolType.C2CL_RefreshState, State = true };
                    }
                case CProtocolType.C2C_QueryOnlineUser:
                    {
                        // 替身不知道用户所在的省市，只按科目（Value）数全国的在线人数
                        QueryOnlineUser request = JsonConvert.DeserializeObject<QueryOnlineUser>(json);
                        int count = positions.Values.Count(p => DateTime.Now - p.Value < OnlineSpan
                            && (string.IsNullOrEmpty(request.Value) || p.Key.Subject == request.Value));
                        return new OnlineUserCount { Protocol = CProtocolType.C2CL_QueryOnlineUserCount, Count = count };
                    }
                case CProtocolType.C2C_SaveIntegral:
                    {
                        Integralinfo request = JsonConvert.DeserializeObject<Integralinfo>(json);
                        if (!integrals.ContainsKey(request.UserID))
                        {
                            integrals[request.UserID] = new Dictionary<string, int>();
                        }
                        integrals[request.UserID][request.SubjectCode ?? ""] = request.Integral;
                        return new IntegralSaveInfo { Protocol = CProtocolType.C2CL_IntegralSave, State = true };
                    }
                case CProtocolType.C2C_GetUserByOrderIntegral:
                    {
                        // 替身不知道用户所在的省市，省、市排名为空
                        GetUserByOrderIntegral request = JsonConvert.DeserializeObject<GetUserByOrderIntegral>(json);
                        return new UserByOrderIntegral
                        {
                            Protocol = CProtocolType.C2CL_UserByOrderIntegral,
                            OrderContry = integrals.Select(u => new UserOrderIntegral { UserId = u.Key, Integral = u.Value.Values.Sum() })
                                .OrderByDescending(u => u.Integral).Take(request.Count).ToList(),
                            OrderProvince = new List<UserOrderIntegral>(),
                            OrderCity = new List<UserOrderIntegral>()
                        };
                    }
                case CProtocolType.C2C_ErrorRecovery:
                    Reports.Add(JsonConvert.DeserializeObject<ErrorRecovery>(json));
                    return new ErrorRecoveryState { Protocol = CProtocolType.C2CL_ErrorRecoveryState, State = true };
                default:
                    return new CommonProtocol { Protocol = CProtocolType.Exception };
            }
        }

        private QuestionStat GetStat(string questid)
        {
            QuestionStat stat;
            if (!questions.TryGetValue(questid, out stat))
            {
                stat = new QuestionStat();
                questions[questid] = stat;
            }
            return stat;
        }

        #endregion

        /// <summary>
        /// 一道题的累计答题情况
        /// </summary>
        private class QuestionStat
        {
            public int AnswerNum;
            public int RightNum;
            public int ErrorNum;
            public int ScoreNum;
            public decimal ScoreSum;
        }
    }
}
