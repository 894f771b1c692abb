/*
 * Wraps a single TCP client socket. InitSocket connects synchronously and returns success as a
 * bool. AsynInitSocket starts a background connect and reports the outcome through ConnectEvent or
 * UnConnectEvent. Once connected, Receive starts a chain of BeginReceive callbacks that gather
 * bytes, split them with PackageTModel.UnPackage and raise MessageReceived for each decoded
 * string. Send frames a string with PackageTModel.Package and writes it asynchronously. Every
 * method works on the one client field, so a connect must succeed before Receive or Send. Errors
 * in receiving and sending are reported through DisconnectEvent rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Net;
using System.Threading;
using Lib.Utils;

namespace NetSocket
{
    /// <summary>
    /// 异步Socket客户端
    /// </summary>
    public class AsynClientSocket
    {
        #region 字段

        /// <summary>
        /// Result of the last InitSocket call; it is set true up front and cleared only if parsing
        /// or connecting throws.
        /// </summary>
        private bool initFlag;

        /// <summary>
        /// The socket shared by every method; a failed connect sets it to null, and Release leaves
        /// the reference in place.
        /// </summary>
        private Socket client;

        /// <summary>
        /// Static, so it is shared by every instance; ConnectCallback signals it as soon as a
        /// connect attempt completes, before knowing whether it succeeded, and nothing in this
        /// class resets it.
        /// </summary>
        public static ManualResetEvent connectDone = new ManualResetEvent(false);

        public String response = String.Empty;

        #endregion

        #region 事件及委托

        public delegate void MessageDelegate(object sender, MessageArgs e);
        /// <summary>
        /// Raised once per decoded message, with the socket as sender and the message text in
        /// MessageArgs.json.
        /// </summary>
        public event MessageDelegate MessageReceived;

        public delegate void DisconnectDelegate();
        public event DisconnectDelegate DisconnectEvent;

        public delegate void ConnectDelegate();
        public event DisconnectDelegate ConnectEvent;

        public delegate void UnConnectDelegate();
        /// <summary>
        /// Raised when the ip or port cannot be parsed, when the socket cannot be created, or when
        /// the asynchronous connect ends in an error.
        /// </summary>
        public event UnConnectDelegate UnConnectEvent;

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
            initFlag = true;
            try
            {
                client = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                IPEndPoint remoteEP = new IPEndPoint(IPAddress.Parse(ip), int.Parse(port));

                client = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                // Blocking connect: InitSocket returns only after this succeeds or throws.
                client.Connect(remoteEP);

            }
            catch
            {
                initFlag = false;
                client = null;
            }

            return initFlag;
        }

        /// <summary>
        /// 异步连接
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="port"></param>
        public void AsynInitSocket(string ip, string port)
        {
            try
            {
                client = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                IPEndPoint remoteEP = new IPEndPoint(IPAddress.Parse(ip), int.Parse(port));

                client = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                // Returns at once; the socket is passed as the state object so that
                // ConnectCallback can finish the connect on a pool thread.
                client.BeginConnect(remoteEP, ConnectCallback, client);

            }
            catch
            {
                client = null;
                if (UnConnectEvent != null)
                {
                    UnConnectEvent();
                }
            }
        }

        private void ConnectCallback(IAsyncResult ar)
        {
            try
            {
                connectDone.Set();

                Socket client = (Socket)ar.AsyncState;
                // EndConnect throws if the connect failed, which sends control to the catch below;
                // there the field is cleared and UnConnectEvent is raised.
                client.EndConnect(ar);

                if (ConnectEvent != null)
                {
                    ConnectEvent();
                }
            }
            catch
            {
                client = null;
                if (UnConnectEvent != null)
                {
                    UnConnectEvent();
                }
            }
        }

        /// <summary>
        /// 接受消息
        /// </summary>
        public void Receive()
        {
            try
            {
                // Each Receive call gets a fresh state object with its own buffer and an empty
                // result accumulator.
                ClientStateObject state = new ClientStateObject();
                state.workSocket = client;
                client.BeginReceive(state.buffer, 0, ClientStateObject.BufferSize, 0, new AsyncCallback(ReceiveCallback), state);
            }
            catch
            {
                if (DisconnectEvent != null)
                {
                    DisconnectEvent();
                }
            }
        }

        private void ReceiveCallback(IAsyncResult ar)
        {
            try
            {
                ClientStateObject state = (ClientStateObject)ar.AsyncState;
                Socket client = state.workSocket;

                // If the socket is no longer connected, the receive chain stops silently without
                // raising any event.
                if (!client.Connected)
                {
                    return;
                }

                int read = client.EndReceive(ar);

                if (read > 0)
                {
                    // Appends this read to the bytes still pending from earlier reads, so a frame
                    // split across several reads is rebuilt before decoding.
                    state.result = PackageTModel.copybyte(state.result, state.buffer, read);

                    // More bytes are already waiting, so reading continues; decoding waits until
                    // the socket reports nothing available.
                    if (client.Available > 0)
                    {
                        client.BeginReceive(state.buffer, 0, ClientStateObject.BufferSize, 0,
                        new AsyncCallback(ReceiveCallback), state);
                    }
                    else
                    {
                        List<string> list = new List<string>();
                        // UnPackage fills list with each complete message and returns any trailing
                        // bytes that do not yet form a whole frame.
                        byte[] lastBytes = PackageTModel.UnPackage(state.result, ref list);

                        for (int i = 0; i < list.Count; i++)
                        {
                            if (MessageReceived != null)
                            {
                                MessageReceived(client, new MessageArgs() { json = list[i] });
                            }
                        }

                        list.Clear();
                        list = null;

                        // A leftover partial frame is kept so the next read appends to it; null
                        // makes the next read start a new frame.
                        if (lastBytes != null)
                        {
                            state.result = lastBytes;
                        }
                        else
                        {
                            state.result = null;
                        }

                        // Re-arms the receive so that the loop keeps running for the life of the
                        // connection.
                        if (client != null && client.Connected)
                        {
                            client.BeginReceive(state.buffer, 0, ClientStateObject.BufferSize, 0,
                            new AsyncCallback(ReceiveCallback), state);
                        }
                    }

                }
                else
                {
                    // Zero bytes: the server closed the connection.
                    client.Close();
                    if (DisconnectEvent != null)
                    {
                        DisconnectEvent();
                    }
                }
            }
            catch
            {
                // Any exception in the callback ends the receive chain and is reported only as a
                // disconnect.
                if (DisconnectEvent != null)
                {
                    DisconnectEvent();
                }
            }
        }

        public void Send(string data)
        {
            try
            {
                byte[] byteData = PackageTModel.Package(data);

                // Returns before the bytes are written; if no connect succeeded, client is null,
                // and the resulting exception is reported as DisconnectEvent.
                client.BeginSend(byteData, 0, byteData.Length, 0, new AsyncCallback(SendCallback), client);
            }
            catch
            {
                if (DisconnectEvent != null)
                {
                    DisconnectEvent();
                }
            }

        }

        private void SendCallback(IAsyncResult ar)
        {
            try
            {
                Socket client = (Socket)ar.AsyncState;

                if (!client.Connected)
                {
                    return;
                }

                // Completes the write; an exception thrown here raises DisconnectEvent.
                int bytesSent = client.EndSend(ar);

            }
            catch
            {
                if (DisconnectEvent != null)
                {
                    DisconnectEvent();
                }
            }
        }

        /// <summary>
        /// 释放
        /// </summary>
        public void Release()
        {
            // Runs only on a connected socket: Shutdown stops both directions, Disconnect(false)
            // ends the connection without allowing reuse, and Close frees the socket.
            if (client != null && client.Connected)
            {
                client.Shutdown(SocketShutdown.Both);
                client.Disconnect(false);
                client.Close();
            }
        }


        #endregion


    }
}
