/*
 * Sends one JSON-serialized request to the central server over a ClientSocket and deserializes the
 * reply into T. Null stands for every failure.
 */
using Lib.Utils;
using NetModel;
using NetSocket;
using Newtonsoft.Json;

namespace NetClient
{
    /// <summary>
    /// 向中心服务器发送一条请求并读回应答，地址取自配置CenterServerIP、CenterServerPort
    /// </summary>
    internal static class CenterClient
    {
        /// <summary>
        /// 连不上服务器或应答不是所要的协议时返回null
        /// </summary>
        public static T Request<T>(CommonProtocol request, CProtocolType replyType) where T : CommonProtocol
        {
            ClientSocket client = new ClientSocket();
            // If the socket cannot be set up, null is returned before the try block, so Release is
            // not reached.
            if (!client.InitSocket(ConfigHelper.GetAppSetting("CenterServerIP"), ConfigHelper.GetAppSetting("CenterServerPort")))
            {
                return null;
            }
            try
            {
                T reply = JsonConvert.DeserializeObject<T>(client.StartWork(JsonConvert.SerializeObject(request)));
                // A reply of another protocol type is also turned into null, so callers can't tell
                // it apart from an empty reply.
                if (reply == null || reply.Protocol != replyType)
                {
                    return null;
                }
                return reply;
            }
            finally
            {
                // Runs on success, on a null return and when StartWork or deserialization throws.
                client.Release();
            }
        }
    }
}
