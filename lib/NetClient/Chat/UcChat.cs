/*
 * A chat room panel for one course block over UDP. UpdateBlock records the block and lesson, opens
 * the socket on first use and subscribes to it, then sends a join request. Later calls reuse the
 * socket and only send a new join. Incoming JSON is moved onto the UI thread and handled by
 * protocol: a member list updates the head count in the title, and a chat message is appended to
 * the read-only box. The send button packs the input text, its color and its font into a chat
 * message for the current block.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Lib.Utils;
using MainForm;
using NetModel;
using NetModel.TransferModel;
using NetSocket;
using Newtonsoft.Json;

namespace NetClient.Chat
{
    /// <summary>
    /// 课程聊天室：加入课程的聊天室，显示室内的消息，发送输入的消息
    /// </summary>
    public partial class UcChat : UserControl
    {
        #region 字段

        /// <summary>
        /// Created once in UpdateBlock and kept for the control's lifetime; it is closed in
        /// Dispose.
        /// </summary>
        private UDPClientSocket client;

        private string blockid;

        private string lessonname;

        #endregion

        public UcChat()
        {
            InitializeComponent();
        }

        #region 公共方法

        /// <summary>
        /// 加入课程的聊天室，消息服务器地址取自配置MsgServerAddress（主机:端口）
        /// </summary>
        public void UpdateBlock(string blockId, string lessonName)
        {
            if (blockId != blockid)
            {
                // History is cleared only when the block changes, so rejoining the same block
                // keeps the shown messages.
                rtb_msg.Clear();
            }
            blockid = blockId;
            lessonname = lessonName;
            lbl_title.Text = lessonName;

            if (client == null)
            {
                UDPClientSocket socket = new UDPClientSocket();
                // On failure the socket is closed and client stays null, so the next UpdateBlock
                // tries again and the send button does nothing. The title has already been updated
                // by then.
                if (!socket.InitSocket(ConfigHelper.GetAppSetting("MsgServerAddress")))
                {
                    socket.Close();
                    return;
                }
                client = socket;
                // The handler is attached before Receive is started.
                client.MessageReceived += new UDPClientSocket.MessageReceiveEventHandler(client_MessageReceived);
                client.Receive();
            }

            JoinMsgServer join = new JoinMsgServer();
            join.Protocol = CProtocolType.C2M_JoinMsgServer;
            join.UserId = UserSettings.Instance.UserID;
            join.BlockId = blockId;
            client.Send(JsonConvert.SerializeObject(join));
        }

        #endregion

        #region 私有方法

        private void client_MessageReceived(object sender, MessageArgs e)
        {
            // Receive events may come from a non-UI thread; BeginInvoke queues ShowMessage on the
            // UI thread without blocking the receiver.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<string>(ShowMessage), e.json);
            }
            else
            {
                ShowMessage(e.json);
            }
        }

        /// <summary>
        /// 显示聊天室成员数或一条消息（发送人、时间，按发送人的颜色和字体显示内容）
        /// </summary>
        private void ShowMessage(string json)
        {
            // Parsed once as the base type to read Protocol, then again as the concrete type.
            // Other protocols are ignored.
            CommonProtocol msg = JsonConvert.DeserializeObject<CommonProtocol>(json);
            if (msg.Protocol == CProtocolType.M2CL_JoinBlock)
            {
                SendJoinBlock block = JsonConvert.DeserializeObject<SendJoinBlock>(json);
                lbl_title.Text = string.Format("{0}（{1}人）", lessonname, block.BlockUsers.Count);
            }
            else if (msg.Protocol == CProtocolType.M2CL_ChatMsg)
            {
                SendChatMsg chat = JsonConvert.DeserializeObject<SendChatMsg>(json);
                // The caret goes to the end first so the following Selection settings and
                // SelectedText append instead of replacing text.
                rtb_msg.SelectionStart = rtb_msg.TextLength;
                rtb_msg.SelectionColor = Color.Gray;
                rtb_msg.SelectionFont = this.Font;
                // An empty nickname falls back to the numeric user id. The time shows as hours,
                // minutes and seconds, e.g. 14:05:09.
                rtb_msg.SelectedText = string.Format("{0}  {1:HH:mm:ss}\n",
                    string.IsNullOrEmpty(chat.NickName) ? chat.UserId.ToString() : chat.NickName, chat.MsgTime);
                rtb_msg.SelectionColor = ColorTranslator.FromHtml(chat.ColorValue);
                // Each message uses the sender's own font name and size, as packed in
                // btn_send_Click.
                rtb_msg.SelectionFont = new Font(chat.FontName, chat.FontSize);
                rtb_msg.SelectedText = chat.Msg + "\n";
                rtb_msg.ScrollToCaret();
            }
        }

        private void btn_send_Click(object sender, EventArgs e)
        {
            // Nothing is sent before a socket exists or when the box is empty; input made only of
            // spaces is still sent.
            if (client == null || txt_input.Text.Length == 0)
            {
                return;
            }
            ChatMsg chat = new ChatMsg();
            chat.Protocol = CProtocolType.C2M_Chat;
            chat.UserId = UserSettings.Instance.UserID;
            chat.BlockId = blockid;
            chat.Msg = txt_input.Text;
            chat.ColorValue = ColorTranslator.ToHtml(txt_input.ForeColor);
            // The cast drops the fraction, so a 10.5-point font is sent as 10.
            chat.FontSize = (int)txt_input.Font.Size;
            chat.FontName = txt_input.Font.Name;
            client.Send(JsonConvert.SerializeObject(chat));
            txt_input.Clear();
        }

        private void lbl_close_Click(object sender, EventArgs e)
        {
            // Only hides the panel; the socket stays open and messages keep arriving.
            this.Visible = false;
        }

        #endregion
    }
}
