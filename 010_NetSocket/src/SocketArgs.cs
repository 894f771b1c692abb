/*
 * Event argument types. MessageArgs carries the json text of one received message for the TCP and
 * UDP classes; SocketArgs carries an error code and message, plus user, address and port fields
 * that are set separately.
 */
using System;
using System.Net;

namespace NetSocket
{
    /// <summary>
    /// 消息参数
    /// </summary>
    public class MessageArgs : EventArgs
    {
        public string json { get; set; }
    }

    /// <summary>
    /// 系统消息参数
    /// </summary>
    public class SocketArgs : EventArgs
    {
        public int UserID;

        public int ErrorCode;

        public string ErrorMessage;

        public IPAddress Address;

        public int Port;

        public SocketArgs(int errorCode, string errorMessage)
        {
            ErrorCode = errorCode;
            ErrorMessage = errorMessage;
        }
    }
}
