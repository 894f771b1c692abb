/*
 * UDP client that sends unframed text to one configured server endpoint and raises MessageReceived
 * for each datagram it gets back. One of the InitSocket overloads must run first to create the
 * UdpClient and set RemoteEndPoint. Receive then starts a self-renewing BeginReceive chain, which
 * ends only once the underlying socket is gone. Text is encoded with Encoding.Default both ways,
 * and each datagram carries exactly one message.
 */
using System;
using System.Text;
using System.Net;
using System.Net.Sockets;

namespace NetSocket
{
    public class UDPClientSocket
    {
        #region 字段

        private UdpClient client;

        /// <summary>
        /// Target of every Send; incoming datagrams are accepted from any sender.
        /// </summary>
        private IPEndPoint RemoteEndPoint;

        #endregion

        #region 事件以及委托

        public delegate void MessageReceiveEventHandler(object sender, MessageArgs e);
        public event MessageReceiveEventHandler MessageReceived;

        #endregion

        #region 公共方法

        /// <summary>
        /// 初始化连接
        /// </summary>
        /// <param name="address">主机：端口。例子： 127.0.0.1:8080</param>
        public bool InitSocket(string address)
        {
            bool flag = true;
            try
            {
                // Port 0 lets the OS pick a free local port, which is where replies arrive.
                client = new UdpClient(0);
                string[] arr = address.Split(':');
                RemoteEndPoint = new IPEndPoint(IPAddress.Parse(arr[0]), int.Parse(arr[1]));
            }
            catch
            {
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// 初始化连接
        /// </summary>
        public bool InitSocket(string serverIPKey, string serverPortKey)
        {
            bool flag = true;
            try
            {
                client = new UdpClient(0);
                // Reads address and port from app settings under the given keys.
                string serverIP = Lib.Utils.ConfigHelper.GetAppSetting(serverIPKey);
                string serverPort = Lib.Utils.ConfigHelper.GetAppSetting(serverPortKey);
                RemoteEndPoint = new IPEndPoint(IPAddress.Parse(serverIP), int.Parse(serverPort));
            }
            catch
            {
                flag = false;
            }
            return flag;
        }

        public void Send(string json)
        {
            // No length header here, because one datagram is one message; the receiver must also
            // use Encoding.Default for the text to match.
            byte[] bytes = Encoding.Default.GetBytes(json);
            // Requires a successful InitSocket, since client is null until then.
            client.Send(bytes, bytes.Length, RemoteEndPoint);
        }

        /// <summary>
        /// 接受消息
        /// </summary>
        public void Receive()
        {
            try
            {
                // Call once; ReadCallback posts each later receive itself.
                client.BeginReceive(ReadCallback, null);
            }
            catch
            {
            }
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// 接受消息并进行分发
        /// </summary>
        private void ReadCallback(IAsyncResult ar)
        {
            try
            {
                IPEndPoint iep = null;
                // A null Client ends the chain instead of posting another receive.
                if (client.Client != null)
                {
                    byte[] bytes = client.EndReceive(ar, ref iep);

                    string json = Encoding.Default.GetString(bytes, 0, bytes.Length);

                    if (MessageReceived != null)
                    {
                        // The sender passed to handlers is the endpoint the datagram came from.
                        MessageReceived(iep, new MessageArgs { json = json });
                    }

                    client.BeginReceive(ReadCallback, null);
                }
            }
            catch
            {
                // After a failed receive, listening continues unless the socket is gone; a second
                // failure ends the chain silently.
                try
                {
                    if (client.Client != null)
                    {
                        client.BeginReceive(ReadCallback, null);
                    }
                }
                catch
                {
                }
            }

        }

        /// <summary>
        /// 接受到消息处理
        /// </summary>
        /// <param name="json"></param>
        private void ReceviedMsg(string json, IPEndPoint iep)
        {
            if (MessageReceived != null)
            {
                MessageReceived(iep, new MessageArgs { json = json });
            }
        }

        /// <summary>
        /// 关闭连接
        /// </summary>
        public void Close()
        {
            // Does nothing before InitSocket has created client.
            if (client != null)
            {
                client.Close();
            }
        }

        #endregion

    }
}
