// Stand-in for the message (chat) server (消息服务器), which is not part of this code. It keeps
// the clients that joined a block and relays each chat line to the clients of that block.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Lib.Utils;
using NetModel;
using NetModel.TransferModel;
using NetSocket;
using Newtonsoft.Json;

namespace NetServers
{
    /// <summary>
    /// 消息服务器替身：在配置MsgServerAddress（主机:端口）的端口上收发UDP
    /// </summary>
    public class MsgServer
    {
        #region 字段

        private UdpBaseSocket server = new UdpBaseSocket();

        private object locker = new object();

        /// <summary>
        /// 已加入的客户端，按其地址
        /// </summary>
        private List<MyUDP> members = new List<MyUDP>();

        #endregion

        #region 公共方法

        public void Start()
        {
            string address = ConfigHelper.GetAppSetting("MsgServerAddress");
            server.DataArrival += new UdpBaseSocket.DataArrivalEventHandler(server_DataArrival);
            server.ThreadCallBack(address.Substring(address.IndexOf(':') + 1).ToInt());
        }

        #endregion

        #region 私有方法

        private void server_DataArrival(object sender, MessageArgs e)
        {
            IPEndPoint iep = (IPEndPoint)sender;
            lock (locker)
            {
                switch (JsonConvert.DeserializeObject<CommonProtocol>(e.json).Protocol)
                {
                    case CProtocolType.C2M_JoinMsgServer:
                        Join(JsonConvert.DeserializeObject<JoinMsgServer>(e.json), iep);
                        break;
                    case CProtocolType.C2M_Chat:
                        Relay(JsonConvert.DeserializeObject<ChatMsg>(e.json));
                        break;
                }
            }
        }

        /// <summary>
        /// 记下客户端所在的课程，回复课程的成员
        /// </summary>
        private void Join(JoinMsgServer join, IPEndPoint iep)
        {
            MyUDP member = members.FirstOrDefault(m => m.IPEndPoint.Equals(iep));
            if (member == null)
            {
                member = new MyUDP();
                member.IPEndPoint = iep;
                members.Add(member);
            }
            member.UserId = join.UserId;
            member.BlockId = join.BlockId;

            SendJoinBlock reply = new SendJoinBlock();
            reply.Protocol = CProtocolType.M2CL_JoinBlock;
            reply.BlockUsers = members.Where(m => m.BlockId == join.BlockId)
                .Select(m => new BlockUser { UserId = m.UserId }).ToList();
            server.Send(JsonConvert.SerializeObject(reply), iep);
        }

        /// <summary>
        /// 把聊天内容发给同一课程的所有客户端（替身没有用户资料，不带昵称）
        /// </summary>
        private void Relay(ChatMsg chat)
        {
            SendChatMsg msg = new SendChatMsg();
            msg.Protocol = CProtocolType.M2CL_ChatMsg;
            msg.UserId = chat.UserId;
            msg.Msg = chat.Msg;
            msg.MsgTime = DateTime.Now;
            msg.ColorValue = chat.ColorValue;
            msg.FontSize = chat.FontSize;
            msg.FontName = chat.FontName;
            string json = JsonConvert.SerializeObject(msg);
            foreach (MyUDP member in members.Where(m => m.BlockId == chat.BlockId))
            {
                server.Send(json, member.IPEndPoint);
            }
        }

        #endregion
    }
}
