/*
 * UDP server that listens on a port, raises DataArrival with the sender's endpoint for each
 * datagram, and sends replies from the same socket. ThreadCallBack replaces the initial UdpClient
 * with one bound to the port and starts a receive chain. ReadCallback renews that chain after
 * every datagram, even a failed one. Text uses Encoding.Default in both directions, with no
 * framing.
 */
using System;
using System.Linq;
using System.Text;
using System.Net;
using System.Net.Sockets;

namespace NetSocket
{
    public class UdpBaseSocket
    {
        #region 字段
        /// <summary>
        /// Replaced with a port-bound client in ThreadCallBack.
        /// </summary>
        private UdpClient server = new UdpClient();

        private IPEndPoint iep;
        #endregion

        #region 事件以及委托

        public delegate void DataArrivalEventHandler(object sender, MessageArgs e);
        public event DataArrivalEventHandler DataArrival;

        #endregion

        #region 公共方法

        /// <summary>
        /// 启动多线程函数
        /// </summary>
        /// <param name="port">端口</param>
        public void ThreadCallBack(int port)
        {
            //在指定端口上监听数据包
            server = new UdpClient(port);
            //设置主机端点，用于接收来自任意IP和监听端口的数据

            iep = new IPEndPoint(IPAddress.Any, port);
            // Starts the chain; ReadCallback posts every later receive.
            server.BeginReceive(ReadCallback, null);

        }

        /// <summary>
        /// 接受消息并进行分发
        /// </summary>
        /// <param name="ar"></param>
        private void ReadCallback(IAsyncResult ar)
        {
            //接受消息并存储在newRemote中
            try
            {
                IPEndPoint newRemote = null;
                // newRemote receives the sender's address, which handlers can pass back to Send to
                // reply.
                byte[] bytes = server.EndReceive(ar, ref newRemote);
                string json = Encoding.Default.GetString(bytes, 0, bytes.Length);

                if (DataArrival != null)
                {
                    DataArrival(newRemote, new MessageArgs() { json = json });
                }
            }
            catch (Exception ex)
            {
                // A failed datagram is logged and skipped rather than stopping the listener.
                Lib.Utils.LogHelper.ErrorWinLog(ex);
            }

            try
            {
                // Re-armed outside the first try, so one failure does not end receiving.
                server.BeginReceive(ReadCallback, null);
            }
            catch (Exception exx)
            {
                Lib.Utils.LogHelper.ErrorWinLog(exx);
            }
        }

        /// <summary>
        /// 接受到消息处理
        /// </summary>
        /// <param name="json"></param>
        private void ReceviedMsg(string json, IPEndPoint iep)
        {
            if (DataArrival != null)
            {
                DataArrival(iep, new MessageArgs { json = json });
            }
        }

        /// <summary>
        /// 向客户端发送数据
        /// </summary>
        /// <param name="json">需要发送的字符串</param>
        /// <param name="ipend">要发送的客户端的ip</param>
        public void Send(string json, IPEndPoint ipend)
        {
            try
            {
                byte[] bytes = Encoding.Default.GetBytes(json);
                // Sends from the listening socket, so the client sees replies coming from the port
                // it wrote to.
                server.Send(bytes, bytes.Length, ipend);
            }
            catch (Exception ex)
            {
                Lib.Utils.LogHelper.ErrorWinLog(ex);
            }
        }

        #endregion
    }
}
