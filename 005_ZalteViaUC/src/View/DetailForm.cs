/*
 * A dialog showing a lesson's detail entries as text and playing the videos listed under the 视频
 * entry. Setting dic fills the text box with every other entry, one name：content per line. Play
 * then parses the video entry into FileItems and starts the embedded player, or hides the player
 * and shrinks the form to the text when there are none. Closing the form stops the player.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZalteVia.Model;
using ZalteVia.UC;

namespace ZalteVia.View
{
    /// <summary>
    /// 课程的详细信息：各项目的内容，下方播放 “视频” 一项所列的视频。
    /// “视频” 的内容以 | 分隔，每个为 课程ID/资源ID/文件名（课程包中的文件）
    /// </summary>
    public class DetailForm : Form
    {
        private Dictionary<string, string> _dic;

        /// <summary>
        /// 项目名→内容
        /// </summary>
        public Dictionary<string, string> dic
        {
            get { return _dic; }
            set
            {
                _dic = value;
                // Requires a non-null dictionary; lines follow the dictionary's enumeration order.
                txtInfo.Text = string.Join("\r\n", value.Where(p => p.Key != "视频").Select(p => p.Key + "：" + p.Value));
            }
        }

        public string Title
        {
            get { return this.Text; }
            set { this.Text = value; }
        }

        public DetailForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 播放课程的视频；没有视频时不显示播放器
        /// </summary>
        public void Play()
        {
            List<FileItem> list = new List<FileItem>();
            string videos;
            // dic must be set before Play; without it the form shows no player.
            if (_dic != null && _dic.TryGetValue("视频", out videos))
            {
                foreach (string v in videos.Split('|'))
                {
                    // At most three parts, so a file name containing / stays whole; each item
                    // needs at least two slashes.
                    string[] arr = v.Split(new char[] { '/' }, 3);
                    list.Add(new FileItem { LessonID = arr[0], ID = arr[1], FileName = arr[2] });
                }
            }
            if (list.Count == 0)
            {
                ucPlayer.Visible = false;
                // The client height shrinks to the text box, which is docked at the top.
                this.ClientSize = new System.Drawing.Size(this.ClientSize.Width, txtInfo.Height);
                return;
            }
            // Play is called before ShowDialog; the player's worker hands the video back through
            // Invoke, which needs a window handle.
            CreateHandle();
            // The list goes to the player before InitMain starts it.
            ucPlayer.MediaList = list;
            ucPlayer.InitMain();
        }

        private void DetailForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            ucPlayer.StopMedia();
        }

        #region --- Windows Form Designer generated code ---

        private TextBox txtInfo;
        private NewUCMediaPlayer ucPlayer;

        private void InitializeComponent()
        {
            this.txtInfo = new System.Windows.Forms.TextBox();
            this.ucPlayer = new ZalteVia.UC.NewUCMediaPlayer();
            this.SuspendLayout();
            // 
            // txtInfo
            // 
            this.txtInfo.BackColor = System.Drawing.Color.White;
            this.txtInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtInfo.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.txtInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml("#31383E");
            this.txtInfo.Multiline = true;
            this.txtInfo.Name = "txtInfo";
            this.txtInfo.ReadOnly = true;
            this.txtInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtInfo.Size = new System.Drawing.Size(760, 110);
            this.txtInfo.TabIndex = 0;
            // 
            // ucPlayer
            // 
            this.ucPlayer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucPlayer.Name = "ucPlayer";
            this.ucPlayer.TabIndex = 1;
            // 
            // DetailForm
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(760, 600);
            this.Controls.Add(this.ucPlayer);
            this.Controls.Add(this.txtInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DetailForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DetailForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
