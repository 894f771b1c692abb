/*
 * Runs the network client classes against a center server and a message server that
 * NetServersFixture starts once. xUnit shares that fixture across NetClientTests through
 * IClassFixture. The tests save and read back question statistics, count online users, pass chat
 * lines between UcChat controls, and list an integral ranking. The UI tests show a Form and poll
 * with WaitFor, which pumps messages so that replies handled on the UI thread reach the controls
 * before the assertions read them.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Lib.Utils;
using NetClient;
using NetClient.Chat;
using NetClient.Integral;
using NetModel;
using NetModel.TransferModel.CenterToClient;
using NetModel.TransferModel.ClientToCenter;
using NetServers;
using NetSocket;
using Newtonsoft.Json;
using Xunit;

namespace Tests.NetClient
{
    /// <summary>
    /// Starts the center and message server stand-ins once for the tests below, in their own
    /// AppDomain as in a process of their own: ServerSocket.allDone is static, and two listeners
    /// sharing it (SocketTests runs another) lose each other's accepts.
    /// </summary>
    public class NetServersFixture
    {
        public NetServersFixture()
        {
            // DoCallBack runs StartServers inside the new domain, which is built from this
            // domain's setup information, so the servers read the same configuration.
            AppDomain.CreateDomain("NetServers", null, AppDomain.CurrentDomain.SetupInformation).DoCallBack(StartServers);
            // Tries at most 50 times, 100 ms apart (about 5 s). The first connection that succeeds
            // is disposed at once and the constructor returns; if none succeeds it returns anyway,
            // and the tests then fail on their own calls.
            for (int i = 0; i < 50; i++)
            {
                try
                {
                    using (new TcpClient(ConfigHelper.GetAppSetting("CenterServerIP"), ConfigHelper.GetAppSetting("CenterServerPort").ToInt()))
                        return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
        }

        private static void StartServers()
        {
            new CenterServer().Start();
            new MsgServer().Start();
        }
    }

    public class NetClientTests : IClassFixture<NetServersFixture>
    {
        [Fact]
        public void SavedAnswersComeBackAsQuestionStatistics()
        {
            Question question = new Question();
            // A bool answer is saved as right or wrong; the decimal overload below saves a score
            // instead.
            Assert.True(question.SaveQuestion("q01001", true));
            Assert.True(question.SaveQuestion("q01001", false));
            Assert.True(question.SaveQuestion("q01001", true));
            Assert.True(question.SaveQuestion("q01002", 62.5m));

            QuestionInfo objective = question.GetQuestion("q01001");
            // Worked count: three saves of q01001 (true, false, true) give 3 answers, 2 right and
            // 1 error.
            Assert.Equal(new[] { 3, 2, 1 }, new[] { objective.AnswerNum, objective.RightNum, objective.ErrorNum });
            QuestionInfo subjective = question.GetQuestion("q01002");
            Assert.Equal(1, subjective.AnswerNum);
            Assert.Equal(62.5m, subjective.ScoreSale);
        }

        [Fact]
        public void RefreshedPositionCountsOnlineInItsSubjectOnly()
        {
            OnlineUser client = new OnlineUser();
            // After refreshing its position in subject "91", the client counts 1 user there and 0
            // in subject "92".
            client.RefreshPosition("91", "");
            Assert.Equal(1, client.QueryCount(OnlineUser.QueryType.FST, "91"));
            Assert.Equal(0, client.QueryCount(OnlineUser.QueryType.FST, "92"));
        }

        [Fact]
        public void ChatLineReachesTheSameBlockOnly()
        {
            using (Form form = new Form())
            {
                UcChat a = new UcChat(), b = new UcChat(), c = new UcChat();
                form.Controls.AddRange(new Control[] { a, b, c });
                form.Show();
                a.UpdateBlock("0101", "第一课");
                // The title shows the block name with the number of users in it; each WaitFor
                // fails after about 5 s if the text never appears.
                WaitFor(() => Find(a, "lbl_title").Text == "第一课（1人）");
                b.UpdateBlock("0101", "第一课");
                c.UpdateBlock("0102", "第二课");
                // b joins block 0101 alongside a, which makes 2, while c alone in 0102 makes 1.
                WaitFor(() => Find(b, "lbl_title").Text == "第一课（2人）" && Find(c, "lbl_title").Text == "第二课（1人）");

                Send(a, "大家好");
                WaitFor(() => Find(b, "rtb_msg").Text.Contains("大家好"));
                Assert.Contains("大家好", Find(a, "rtb_msg").Text);

                // c's own line comes back after any line relayed to it before.
                Send(c, "第二课的");
                WaitFor(() => Find(c, "rtb_msg").Text.Contains("第二课的"));
                // The message assertions show lines stay within their block: a's line never
                // reaches c, and c's line never reaches b.
                Assert.DoesNotContain("大家好", Find(c, "rtb_msg").Text);
                Assert.DoesNotContain("第二课的", Find(b, "rtb_msg").Text);
            }
        }

        [Fact]
        public void RankingListsUsersByIntegral()
        {
            // Two users are saved through the center server before the list is shown; the one with
            // the higher integral, 50, is expected first.
            SaveIntegral(7001, 30);
            SaveIntegral(7002, 50);
            using (Form form = new Form())
            {
                UcOrderList list = new UcOrderList();
                form.Controls.Add(list);
                form.Show();
                ListView lv = (ListView)Find(list, "lv_order");
                WaitFor(() => lv.Items.Count == 2);
                // The first row reads rank "1", then the user id and the integral in the
                // sub-items.
                Assert.Equal(new[] { "1", "7002", "50" }, new[] { lv.Items[0].Text, lv.Items[0].SubItems[1].Text, lv.Items[0].SubItems[2].Text });
                Assert.Equal("7001", lv.Items[1].SubItems[1].Text);
            }
        }

        private static void SaveIntegral(int userId, int integral)
        {
            ClientSocket client = new ClientSocket();
            Assert.True(client.InitSocket(ConfigHelper.GetAppSetting("CenterServerIP"), ConfigHelper.GetAppSetting("CenterServerPort")));
            // Sends one C2C_SaveIntegral message as JSON, then releases the socket; no reply is
            // read here.
            client.StartWork(JsonConvert.SerializeObject(new Integralinfo { Protocol = CProtocolType.C2C_SaveIntegral, UserID = userId, SubjectCode = "01", Integral = integral }));
            client.Release();
        }

        private static void Send(UcChat chat, string text)
        {
            Find(chat, "txt_input").Text = text;
            ((Button)Find(chat, "btn_send")).PerformClick();
        }

        private static Control Find(Control parent, string name)
        {
            // Searches all descendants by name; [0] throws IndexOutOfRangeException when nothing
            // matches.
            return parent.Controls.Find(name, true)[0];
        }

        private static void WaitFor(Func<bool> done)
        {
            // Polls at most 250 times, 20 ms apart (about 5 s); DoEvents lets queued UI work run.
            // The Assert evaluates done once more, so a timeout fails the test.
            for (int i = 0; i < 250 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(done());
        }
    }
}
