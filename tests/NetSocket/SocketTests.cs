/*
 * Exercises the NetSocket classes over loopback: a TCP request and reply through the singleton
 * server, a UDP echo, PackageTModel framing with a packet split across two reads, and the
 * asynchronous client's receive and disconnect events. Addresses and ports come from the
 * application settings, except in the last test, which listens on a port the system picks.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Lib.Utils;
using NetSocket;
using Xunit;

namespace Tests.NetSocket
{
    public class SocketTests
    {
        [Fact]
        public void TcpMessageReachesServerAndReplyComesBack()
        {
            ServerSocket server = ServerSocket.Instance;
            // The reply wraps the received JSON, so the client's result shows both that the server
            // got the message and that the answer came back.
            server.MessageReceived += (s, e) => server.Send((System.Net.Sockets.Socket)s, "{\"reply\":" + e.json + "}");
            new Thread(() => server.StartListener()) { IsBackground = true }.Start();
            // StartListener runs on a background thread; the pause gives it time to start
            // listening before the client connects.
            Thread.Sleep(500);

            ClientSocket client = new ClientSocket();
            Assert.True(client.InitSocket(ConfigHelper.GetAppSetting("ServerIP"), ConfigHelper.GetAppSetting("LocalPort")));
            Assert.Equal("{\"reply\":{\"msg\":\"你好\"}}", client.StartWork("{\"msg\":\"你好\"}"));
            client.Release();
        }

        [Fact]
        public void UdpMessageReachesServerAndComesBack()
        {
            UdpBaseSocket server = new UdpBaseSocket();
            server.DataArrival += (s, e) => server.Send("echo " + e.json, (IPEndPoint)s);
            server.ThreadCallBack(ConfigHelper.GetAppSetting("UdpPort").ToInt());

            string got = null;
            ManualResetEvent done = new ManualResetEvent(false);
            UDPClientSocket client = new UDPClientSocket();
            // Unlike the TCP test, this InitSocket is passed the setting names rather than their
            // values.
            Assert.True(client.InitSocket("ServerIP", "UdpPort"));
            client.MessageReceived += (s, e) => { got = e.json; done.Set(); };
            client.Receive();
            client.Send("{\"Msg\":\"聊天\"}");
            // The reply arrives on another thread and the handler sets the event; the wait gives
            // up after five seconds.
            Assert.True(done.WaitOne(5000));
            Assert.Equal("echo {\"Msg\":\"聊天\"}", got);
            client.Close();
        }

        [Fact]
        public void UnPackageKeepsShortTailForNextRead()
        {
            byte[] a = PackageTModel.Package("{\"a\":1}");
            byte[] b = PackageTModel.Package("{\"b\":2}");
            byte[] next = PackageTModel.Package("{\"c\":3}");
            List<byte> all = new List<byte>(a);
            all.AddRange(b);
            // Two whole packets followed by the first 7 bytes of a third, as a single read might
            // deliver them.
            for (int i = 0; i < 7; i++) all.Add(next[i]);

            List<string> msgs = new List<string>();
            byte[] tail = PackageTModel.UnPackage(all.ToArray(), ref msgs);

            Assert.Equal(new[] { "{\"a\":1}", "{\"b\":2}" }, msgs);
            Assert.Equal(7, tail.Length);
            List<byte> rest = new List<byte>(tail);
            for (int i = 7; i < next.Length; i++) rest.Add(next[i]);
            msgs.Clear();
            // Once the remaining bytes are appended, the third packet is complete, and a null
            // return means no tail is left over.
            Assert.Null(PackageTModel.UnPackage(rest.ToArray(), ref msgs));
            Assert.Equal("{\"c\":3}", Assert.Single(msgs));
        }

        [Fact]
        public void AsyncClientConnectsWithoutHandlersAndLearnsWhenTheServerCloses()
        {
            // Port 0 lets the system pick a free port, which is read back from LocalEndpoint.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            AsynClientSocket client = new AsynClientSocket();
            string got = null;
            client.MessageReceived += (s, e) => got = e.json;
            ManualResetEvent disconnected = new ManualResetEvent(false);
            client.DisconnectEvent += () => disconnected.Set();
            // No ConnectEvent handler is subscribed.
            client.AsynInitSocket("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port.ToString());
            Socket server = listener.AcceptSocket();
            Thread.Sleep(300);
            client.Receive();
            server.Send(PackageTModel.Package("{\"a\":1}"));
            Thread.Sleep(300);
            // Closing the server's socket must raise DisconnectEvent within three seconds.
            server.Close();
            Assert.True(disconnected.WaitOne(3000));
            Assert.Equal("{\"a\":1}", got);
            listener.Stop();
        }
    }
}
