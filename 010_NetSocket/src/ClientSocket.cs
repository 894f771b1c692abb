/*
 * Synchronous TCP client that connects to one endpoint, sends a request framed by
 * PackageTModel.Package, and blocks until one whole framed reply has arrived. InitSocket must
 * succeed first. It stores the connected socket in client, which Send, Receive and Release all
 * share. StartWork chains Send and Receive, and a failed send or receive calls Release, so the
 * object then needs InitSocket again.
 */
using System;
using System.Text;
using System.Net;
using System.Net.Sockets;

namespace NetSocket
{
    /// <summary>
    /// 同步Socket客户端
    /// </summary>
    public class ClientSocket
    {
        #region 字段

        /// <summary>
        /// Connected socket shared by every method; set to null when InitSocket fails.
        /// </summary>
        private Socket client;

        private bool initFlag;

        #endregion

        #region 公共方法

        /// <summary>
        /// 初始化socket连接
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="port"></param>
        /// <returns></returns>
        public bool InitSocket(string ip, string port)
        {
            // Starts as true; any exception below, whether from parsing ip or port or from
            // Connect, turns it to false.
            initFlag = true;
            try
            {
                client = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                IPEndPoint remoteEP = new IPEndPoint(IPAddress.Parse(ip), int.Parse(port));

                client = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                // Connect blocks until the TCP handshake succeeds or throws.
                client.Connect(remoteEP);

            }
            catch
            {
                initFlag = false;
                // With the socket cleared, a later Send throws inside its own try and returns -1.
                client = null;
            }

            return initFlag;
        }

        /// <summary>
        /// Request/reply round trip that returns the first framed reply, or the literal "{}" when
        /// Send reports 0 or -1 bytes, so a failed send still yields JSON-shaped text.
        /// </summary>
        public string StartWork(string data)
        {
            if (Send(data) > 0)
            {
                return Receive();
            }
            return "{}";
        }

        /// <summary>
        /// 发送数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public int Send(string data)
        {
            int sendt = 0;
            try
            {
                // The payload goes out behind its 10-byte length header; the return value is the
                // byte count Socket.Send reports.
                sendt = client.Send(PackageTModel.Package(data));
            }
            catch
            {
                // -1 marks failure; StartWork treats it like 0 and skips the receive.
                sendt = -1;

                Release();
            }
            return sendt;
        }

        /// <summary>
        /// 接受消息
        /// </summary>
        public string Receive()
        {
            byte[] receivedByte = null;
            int receiveLength = 0;
            string result = "";
            try
            {
                // Polls the socket until a complete first frame is buffered; it leaves only
                // through a complete frame, a dropped connection or an exception.
                while (true)
                {
                    if (!client.Connected)
                    {
                        client.Shutdown(SocketShutdown.Both);
                        client.Disconnect(false);
                        client.Close();
                        break;
                    }

                    // Available is the number of bytes readable without blocking, so the Receive
                    // below reads exactly what has already arrived.
                    int availableLength = client.Available;


                    if (availableLength > 0)
                    {
                        byte[] tempBytes = new byte[availableLength];

                        receiveLength = client.Receive(tempBytes);

                        int oldLength = receivedByte == null ? 0 : receivedByte.Length;

                        // Grows the buffer by copying, e.g. 13 bytes held plus 7 new gives a
                        // 20-byte array with the old bytes first.
                        byte[] newBytes = new byte[oldLength + receiveLength];

                        if (receivedByte != null)
                            Array.Copy(receivedByte, 0, newBytes, 0, oldLength);

                        Array.Copy(tempBytes, 0, newBytes, oldLength, receiveLength);
                        receivedByte = newBytes;
                    }
                    else if (receivedByte != null)
                    {
                        // Runs only when nothing more is waiting. The whole buffer is decoded as
                        // UTF-8, and GetFirstPackage returns the first frame's body, or an empty
                        // string while that frame is still partial, so the loop keeps polling.
                        result = PackageTModel.GetFirstPackage(Encoding.UTF8.GetString(receivedByte));
                        if (result.Length > 0)
                            break;
                    }
                }

                return result;
            }
            catch (Exception ex)
            {
                // This includes the exception GetFirstPackage throws on a non-numeric header; the
                // socket is released and an empty string comes back.
                Release();
            }
            return result;

        }



        /// <summary>
        /// 释放
        /// </summary>
        public void Release()
        {
            // Does nothing when InitSocket failed or the peer already dropped; errors during
            // teardown are swallowed.
            if (client != null && client.Connected)
            {
                try
                {
                    client.Disconnect(false);
                    client.Shutdown(SocketShutdown.Both);
                    client.Close();
                }
                catch
                {
                }
            }
        }

        #endregion
      

    }
}
