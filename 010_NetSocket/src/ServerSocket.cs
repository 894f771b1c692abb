/*
 * Asynchronous TCP server that accepts many clients on one listening socket and raises
 * MessageReceived for each framed JSON message. StartListener blocks its calling thread in an
 * accept loop, and the static allDone event keeps one BeginAccept pending at a time until
 * AcceptCallback releases it. Each accepted socket gets its own StateObject; ReceiveCallback
 * re-arms itself, accumulates bytes in so.result and splits them with PackageTModel.UnPackage
 * whenever no more data is waiting. Send frames replies with Package, and the sender of each event
 * is the client socket to reply on.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Collections.Generic;
using Lib.Utils;

namespace NetSocket
{

    /// <summary>
    /// 消息接受类T
    /// </summary>
    public class ServerSocket
    {
        #region 字段

        /// <summary>
        /// Single shared instance, created when the type is first used; handlers attach to its
        /// MessageReceived event.
        /// </summary>
        private static ServerSocket instance = new ServerSocket();

        /// <summary>
        /// Static, so every listener started in one process shares the same accept gate.
        /// </summary>
        public static ManualResetEvent allDone = new ManualResetEvent(false);

        #endregion

        #region 事件及委托

        public delegate void MessageDelegate(object sender, MessageArgs e);
        /// <summary>
        /// Raised on a callback thread once per complete message, with the client Socket as sender.
        /// </summary>
        public event MessageDelegate MessageReceived;

        #endregion

        #region 属性

        public static ServerSocket Instance
        {
            get
            {
                return instance;
            }
        }

        #endregion

        #region 公共方法

        /// <summary>
        /// 启动监听端口接受消息
        /// </summary>
        public void StartListener()
        {
            try
            {
                // The port comes from the LocalPort app setting and the address from
                // GetLocalIPAdress.
                int port = Lib.Utils.ExtensionHelper.ToInt(Lib.Utils.ConfigHelper.GetAppSetting("LocalPort"));
                IPEndPoint localEndPoint = new IPEndPoint(GetLocalIPAdress(), port);

                Socket sock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

                sock.Bind(localEndPoint);

                // 5000 is the backlog of pending connections the OS may queue.
                sock.Listen(5000);

                while (true)
                {
                    // Reset, post one accept, then wait. AcceptCallback sets allDone as soon as a
                    // client arrives, so the loop posts the next accept without waiting for that
                    // client's data.
                    allDone.Reset();
                    sock.BeginAccept(new AsyncCallback(AcceptCallback), sock);
                    allDone.WaitOne();
                }
            }
            catch (Exception ex)
            {
                // Any failure while binding or listening is logged, and StartListener then
                // returns.
                Lib.Utils.LogHelper.ErrorWinLog(ex);
            }
        }

        /// <summary>
        /// 启动监听端口接受消息
        /// </summary>
        public void StartListener(string LocalPortKey)
        {
            // Same as StartListener() except that it reads the port from the given setting key and
            // asks for the largest backlog value.
            try
            {
                int port = Lib.Utils.ExtensionHelper.ToInt(Lib.Utils.ConfigHelper.GetAppSetting(LocalPortKey));
                IPEndPoint localEndPoint = new IPEndPoint(GetLocalIPAdress(), port);

                Socket sock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

                sock.Bind(localEndPoint);

                sock.Listen(int.MaxValue);

                while (true)
                {
                    allDone.Reset();
                    sock.BeginAccept(new AsyncCallback(AcceptCallback), sock);
                    allDone.WaitOne();
                }
            }
            catch (Exception ex)
            {
                Lib.Utils.LogHelper.ErrorWinLog(ex);
            }
        }

        /// <summary>
        /// 接受客户端请求处理回调函数
        /// </summary>
        /// <param name="ar"></param>
        public void AcceptCallback(IAsyncResult ar)
        {
            // Set first, so the accept loop moves on even if EndAccept or the first BeginReceive
            // below fails.
            allDone.Set();

            Socket sock = (Socket)ar.AsyncState;

            Socket hanlder = sock.EndAccept(ar);

            // Fresh state per client, so buffered bytes never mix between connections.
            StateObject so = new StateObject();

            so.client = hanlder;

            try
            {
                // Reads go into the 4096-byte StateObject buffer, the size copybyte expects for a
                // full read.
                hanlder.BeginReceive(so.buffer, 0, StateObject.BufferSize, 0,
                    new AsyncCallback(ReceiveCallback), so);
            }
            catch (Exception ex)
            {
                Close(hanlder, ex);
            }
        }

        /// <summary>
        /// 接受业务数据回调函数
        /// </summary>
        /// <param name="ar"></param>
        public void ReceiveCallback(IAsyncResult ar)
        {
            StateObject so = (StateObject)ar.AsyncState;

            Socket handler = so.client;

            try
            {
                // A socket already closed stops the receive chain without calling EndReceive.
                if (!handler.Connected)
                {
                    return;
                }

                int read = handler.EndReceive(ar);

                // Zero bytes means the client closed its side, which the else branch handles.
                if (read > 0)
                {
                    // Appends only the bytes just read to what this connection has buffered.
                    so.result = PackageTModel.copybyte(so.result, so.buffer, read);

                    // More bytes are already waiting, so they are read before splitting; a message
                    // spread over several reads is then parsed once.
                    if (handler.Available > 0)
                    {
                        handler.BeginReceive(so.buffer, 0, StateObject.BufferSize, 0,
                        new AsyncCallback(ReceiveCallback), so);
                    }
                    else
                    {
                        List<string> list = new List<string>();
                        // list receives each complete body. lastBytes is the partial tail, or null
                        // when the buffer ended on a frame boundary or had a bad header.
                        byte[] lastBytes = PackageTModel.UnPackage(so.result, ref list);

                        for (int i = 0; i < list.Count; i++)
                        {
                            if (MessageReceived != null)
                            {
                                // Handlers run synchronously on this callback thread, and the next
                                // BeginReceive is posted only after all of them return.
                                MessageReceived(handler, new MessageArgs() { json = list[i] });
                            }
                        }

                        list.Clear();
                        list = null;

                        // Keeping the tail lets the next read complete a frame that was cut
                        // between reads.
                        if (lastBytes != null)
                        {
                            so.result = lastBytes;
                        }
                        else
                        {
                            so.result = null;
                        }

                        // Re-arms the receive; this chain is the only reader for the connection.
                        handler.BeginReceive(so.buffer, 0, StateObject.BufferSize, 0,
                        new AsyncCallback(ReceiveCallback), so);
                    }

                }
                else
                {
                    handler.Close();
                }
            }
            catch (Exception ex)
            {
                // Logs, then shuts down if still connected; the Close after it also covers a
                // socket that already reports disconnected.
                Close(handler, ex);
                handler.Close();
            }

        }

        /// <summary>
        /// 向客户端发送数据
        /// </summary>
        /// <param name="data">需要发送的字符串</param>
        /// <param name="handler">要发送的客户端对应的handler</param>
        public void Send(Socket handler, string data)
        {
            try
            {
                // Frames the text so the client's length-header parsing can find where it ends.
                byte[] byteData = PackageTModel.Package(data);

                // Returns before the data is sent, and SendCallback completes the send. Errors are
                // ignored, so callers get no failure signal.
                handler.BeginSend(byteData, 0, byteData.Length, 0,
                    new AsyncCallback(SendCallback), handler);
            }
            catch (Exception ex)
            {
            }
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// 发送处理完毕回调函数
        /// </summary>
        /// <param name="ar"></param>
        void SendCallback(IAsyncResult ar)
        {
            Socket handler = (Socket)ar.AsyncState;

            try
            {
                // Completes the send; the count and any exception are discarded.
                int bytesSent = handler.EndSend(ar);

            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// 获取本机IP地址
        /// </summary>
        /// <returns></returns>
        private IPAddress GetLocalIPAdress()
        {
            IPAddress ipaddress = null;

            // 配置了LocalIP时监听该地址
            if (IPAddress.TryParse(ConfigHelper.GetAppSetting("LocalIP"), out ipaddress))
            {
                return ipaddress;
            }

            // With no LocalIP setting that parses, this takes the first IPv4 address of the host
            // name.
            IPAddress[] ips = Dns.GetHostAddresses(Dns.GetHostName());

            foreach (var ip in ips)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    ipaddress = ip;
                    break;
                }
            }

            // Can be null when the host has no IPv4 address; the IPEndPoint constructor then
            // throws, and StartListener logs it.
            return ipaddress;
        }

        /// <summary>
        /// 断开连接
        /// </summary>
        /// <param name="client"></param>
        private void Close(Socket client, Exception ex)
        {
            try
            {
                // Logs before teardown, so the error is recorded even if Shutdown throws.
                LogHelper.ErrorWinLog(ex);

                if (client != null && client.Connected)
                {
                    client.Shutdown(SocketShutdown.Both);
                    client.Disconnect(false);
                    client.Close();
                }

            }
            catch
            { }
        }
        #endregion

    }
}
