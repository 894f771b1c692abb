/*
 * Runs follow-reading for one article. LoadContent finds the article's marked text and its first
 * MP3 or WAV resource, shows the text and sets up the original-audio player, then prepares an ID
 * and file name for the next take. While the original plays, a timer copies the player's position
 * into the text control and the time label. Stopping a take measures its WAV file, stores a
 * RecInfo row and makes that file the playback source, then prepares a fresh ID so the next take
 * never overwrites it. StopAll, which Dispose also runs, stops both players and saves any take in
 * progress.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BaseView;
using DBLib;
using Microsoft.DirectX.AudioVideoPlayback;
using Package;
using Recorder.DB;

namespace Recorder
{
    /// <summary>
    /// 跟读一篇文章：标记文本随原音高亮；录下自己的朗读，每录完一次存为一条录音记录；
    /// 回放刚录的（或“我的录音”中选中的）录音。名篇跟读对话框和跟读栏目都用它。
    /// </summary>
    public class UCFollowRead : UserControl
    {
        /// <summary>
        /// Set by LoadContent and written into every record that stopRec_Stop_Click saves.
        /// </summary>
        private string mCatalogID = "";
        private string mContentID = "";
        /// <summary>
        /// 下一次录音的记录ID，录音文件名为 ID.wav
        /// </summary>
        private string mRecID = "";

        public UCFollowRead()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 加载文章：标记文本和原音，并备好下一次录音的文件名
        /// </summary>
        public void LoadContent(string catalogid, string contentid)
        {
            mCatalogID = catalogid;
            mContentID = contentid;
            // Both players stop before the new article's sources are set, so audio from the
            // previous article does not keep playing.
            this.media1.Stop();
            this.mediaRec.Stop();
            // Package files are fetched by article and by the lesson that owns the catalog.
            string lessonid = CatalogUtil.GetLessonIDByCataID(catalogid);
            string textFile = PkgGeter.GetFile(contentid, lessonid, FormFollowReadDB.GetStringResName(catalogid, contentid));
            if (File.Exists(textFile))
            {
                this.mShowMark.LoadText(File.ReadAllText(textFile, SbjUtil.EncodeLocal));
            }
            foreach (string name in FormFollowReadDB.GetResources(catalogid, contentid))
            {
                // The extension check ignores case, and break keeps only the first audio file in
                // resource order as the original.
                if (name.ToLower().EndsWith(".mp3") || name.ToLower().EndsWith(".wav"))
                {
                    // 原音也供点句播放
                    this.media1.FileName = PkgGeter.GetFile(contentid, lessonid, name);
                    this.mShowMark.filename = this.media1.FileName;
                    break;
                }
            }
            // Each load takes a new ID, so takes of different articles never share a file.
            NewTake();
        }

        /// <summary>
        /// 停止播放；正在录音时停止并保存
        /// </summary>
        public void StopAll()
        {
            this.media1.Stop();
            this.mediaRec.Stop();
            // Called directly rather than through the button, so a take in progress is saved even
            // while the stop button is disabled.
            stopRec_Stop_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// 下一次录音用新的记录ID和文件名
        /// </summary>
        private void NewTake()
        {
            // The ID serves as both the RecInfo key and the WAV file name stem, e.g. ID 57 gives
            // Recorder\57.wav and recname 57.wav.
            mRecID = DataBaseUtil.GetMaxIDString("RecInfo");
            // 录音控件取最后一个反斜杠之前为文件夹
            this.recorder1.FileName = FormFollowReadDB.RecPath + "\\" + mRecID + ".wav";
        }

        #region 原音

        private void media1_Play_Click(object sender, EventArgs e)
        {
            // Play_Click fires for both play and pause; the status after the click decides whether
            // the timer runs.
            if (this.media1.Statu == "playing")
            {
                mTimer.Start();
                this.stop1.Enabled = true;
            }
            else
            {
                mTimer.Stop();
            }
        }

        private void media1_Stopping(object sender, EventArgs e)
        {
            // Resets the clock label and the text highlight to the start, so the next playback
            // begins from a clean state.
            mTimer.Stop();
            lblTimes.Text = "00:00/00:00";
            this.stop1.Enabled = false;
            this.mShowMark.Reset();
        }

        private void stop1_Stop_Click(object sender, EventArgs e)
        {
            this.media1.Stop();
        }

        private void mTimer_Tick(object sender, EventArgs e)
        {
            lblTimes.Text = media1.CurrentTime + "/" + media1.DuritionTime;
            // CurrentPosition decides which part of the marked text is highlighted.
            this.mShowMark.CurrenTime = this.media1.CurrentPosition;
        }

        #endregion

        #region 录音

        private void recorder1_Start_Click(object sender, EventArgs e)
        {
            // 录音时不放原音
            if (this.recorder1.Statu == "recing")
            {
                this.media1.Stop();
                this.mediaRec.Stop();
            }
            // The stop button stays enabled in any status other than waiting, so a started take
            // can always be stopped and saved.
            this.stopRec.Enabled = this.recorder1.Statu != "waiting";
            lblRecStatu.Text = this.recorder1.StatuText;
        }

        /// <summary>
        /// 停止录音，把这次录音存为一条记录，并放到回放按钮上
        /// </summary>
        private void stopRec_Stop_Click(object sender, EventArgs e)
        {
            // Returning when the recorder is waiting makes repeated calls from StopAll and Dispose
            // harmless when nothing is being recorded.
            if (this.recorder1.Statu == "waiting")
            {
                return;
            }
            this.recorder1.Stop();
            this.stopRec.Enabled = false;
            lblRecStatu.Text = this.recorder1.StatuText;
            string file = this.recorder1.FileName;
            // If no file was written, nothing is stored and mRecID is kept, so the next take
            // reuses the same ID and file name.
            if (!File.Exists(file))
            {
                return;
            }
            int length;
            using (Audio audio = new Audio(file))
            {
                // Duration is in seconds and is rounded with Math.Round's default
                // round-half-to-even rule, e.g. 12.6 gives 13 and 12.5 gives 12.
                length = (int)Math.Round(audio.Duration);
            }
            // The bare file name is stored, matching DeleteRec and the recording lists, which join
            // it with RecPath.
            FormFollowReadDB.AddRec(mRecID, mCatalogID, mContentID, mRecID + ".wav", length);
            this.mediaRec.FileName = file;
            // A fresh ID must follow the insert; without it, the next take would overwrite this
            // file and reuse its record ID.
            NewTake();
        }

        private void mediaRec_Play_Click(object sender, EventArgs e)
        {
            if (this.mediaRec.Statu == "playing")
            {
                this.media1.Stop();
            }
            else if (this.mediaRec.Statu == "waiting")
            {
                // A waiting status after the click means there was nothing to play.
                MessageBoxForm.Show("还没有录音！", SbjUtil.Message_Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 我的录音：这篇文章的录音列表，选“播放”的录音放到回放按钮上播放
        /// </summary>
        private void lblbtnMyRec_Click(object sender, EventArgs e)
        {
            this.media1.Stop();
            this.mediaRec.Stop();
            // The list reports the chosen recording through soudselected, passing its file name.
            SoundList list = new SoundList();
            list.ContentID = mContentID;
            list.CatalogID = mCatalogID;
            list.soudselected += new Action<string>(list_soudselected);
            F_Context.FormRoot.ShowDialog(list);
        }

        private void list_soudselected(string recname)
        {
            this.media1.Stop();
            this.mediaRec.Stop();
            // recname is a bare file name, so it is joined to RecPath before playing.
            this.mediaRec.FileName = Path.Combine(FormFollowReadDB.RecPath, recname);
            this.mediaRec.Play();
        }

        #endregion

        #region Designer

        private System.ComponentModel.IContainer components = null;
        private ShowMarkText mShowMark;
        private Sounds.Media media1;
        private Sounds.Stop stop1;
        private Label lblTimes;
        private Sounds.Recorder recorder1;
        private Sounds.Stop stopRec;
        private Label lblRecStatu;
        private Sounds.Media mediaRec;
        private UtilControl.Other.ImageButton lblbtnMyRec;
        private Label lblOriginal;
        private Label lblRec;
        private Label lblPlayRec;
        private Timer mTimer;

        protected override void Dispose(bool disposing)
        {
            // 关闭时停止播放，正在录的录音停止并保存
            if (disposing)
            {
                // StopAll runs before base.Dispose disposes the child controls, so the recorder
                // can still be stopped and its take saved.
                StopAll();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mShowMark = new ShowMarkText();
            this.media1 = new Sounds.Media();
            this.stop1 = new Sounds.Stop();
            this.lblTimes = new Label();
            this.recorder1 = new Sounds.Recorder();
            this.stopRec = new Sounds.Stop();
            this.lblRecStatu = new Label();
            this.mediaRec = new Sounds.Media();
            this.lblbtnMyRec = new UtilControl.Other.ImageButton();
            this.lblOriginal = new Label();
            this.lblRec = new Label();
            this.lblPlayRec = new Label();
            this.mTimer = new Timer(this.components);
            this.SuspendLayout();
            // 
            // mShowMark
            // 
            this.mShowMark.Location = new Point(17, 10);
            this.mShowMark.Name = "mShowMark";
            this.mShowMark.Size = new Size(936, 440);
            this.mShowMark.TabIndex = 0;
            // 
            // lblOriginal
            // 
            this.lblOriginal.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblOriginal.Location = new Point(34, 540);
            this.lblOriginal.Name = "lblOriginal";
            this.lblOriginal.Size = new Size(150, 24);
            this.lblOriginal.Text = "原音";
            this.lblOriginal.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // media1
            // 
            this.media1.BackColor = Color.Transparent;
            this.media1.ImgPause = Properties.Resources.R_Pause;
            this.media1.ImgPauseOver = Properties.Resources.R_PauseOver;
            this.media1.ImgPlay = Properties.Resources.R_Play;
            this.media1.ImgPlayOver = Properties.Resources.R_PlayOver;
            this.media1.Location = new Point(34, 468);
            this.media1.Name = "media1";
            this.media1.Size = new Size(69, 69);
            this.media1.TabIndex = 1;
            this.media1.Stopping += new EventHandler(this.media1_Stopping);
            this.media1.Play_Click += new EventHandler(this.media1_Play_Click);
            // 
            // stop1
            // 
            this.stop1.BackColor = Color.Transparent;
            this.stop1.Enabled = false;
            this.stop1.ImgStartOver = Properties.Resources.R_StopOver;
            this.stop1.ImgStop = Properties.Resources.R_Stop;
            this.stop1.Location = new Point(115, 468);
            this.stop1.Name = "stop1";
            this.stop1.Size = new Size(69, 69);
            this.stop1.TabIndex = 2;
            this.stop1.Stop_Click += new EventHandler(this.stop1_Stop_Click);
            // 
            // lblTimes
            // 
            this.lblTimes.Font = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lblTimes.ForeColor = Color.FromArgb(94, 94, 94);
            this.lblTimes.Location = new Point(195, 490);
            this.lblTimes.Name = "lblTimes";
            this.lblTimes.Size = new Size(120, 25);
            this.lblTimes.Text = "00:00/00:00";
            this.lblTimes.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblRec
            // 
            this.lblRec.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblRec.Location = new Point(380, 540);
            this.lblRec.Name = "lblRec";
            this.lblRec.Size = new Size(150, 24);
            this.lblRec.Text = "录音";
            this.lblRec.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // recorder1
            // 
            this.recorder1.Location = new Point(380, 468);
            this.recorder1.Name = "recorder1";
            this.recorder1.Size = new Size(69, 69);
            this.recorder1.TabIndex = 3;
            this.recorder1.Start_Click += new EventHandler(this.recorder1_Start_Click);
            // 
            // stopRec
            // 
            this.stopRec.BackColor = Color.Transparent;
            this.stopRec.Enabled = false;
            this.stopRec.ImgStartOver = Properties.Resources.R_StopOver;
            this.stopRec.ImgStop = Properties.Resources.R_Stop;
            this.stopRec.Location = new Point(461, 468);
            this.stopRec.Name = "stopRec";
            this.stopRec.Size = new Size(69, 69);
            this.stopRec.TabIndex = 4;
            this.stopRec.Stop_Click += new EventHandler(this.stopRec_Stop_Click);
            // 
            // lblRecStatu
            // 
            this.lblRecStatu.Font = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lblRecStatu.ForeColor = Color.FromArgb(94, 94, 94);
            this.lblRecStatu.Location = new Point(540, 490);
            this.lblRecStatu.Name = "lblRecStatu";
            this.lblRecStatu.Size = new Size(80, 25);
            this.lblRecStatu.Text = "停止";
            this.lblRecStatu.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblPlayRec
            // 
            this.lblPlayRec.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblPlayRec.Location = new Point(640, 540);
            this.lblPlayRec.Name = "lblPlayRec";
            this.lblPlayRec.Size = new Size(69, 24);
            this.lblPlayRec.Text = "回放";
            this.lblPlayRec.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // mediaRec
            // 
            this.mediaRec.BackColor = Color.Transparent;
            this.mediaRec.ImgPause = Properties.Resources.R_Pause;
            this.mediaRec.ImgPauseOver = Properties.Resources.R_PauseOver;
            this.mediaRec.ImgPlay = Properties.Resources.R_Play;
            this.mediaRec.ImgPlayOver = Properties.Resources.R_PlayOver;
            this.mediaRec.Location = new Point(640, 468);
            this.mediaRec.Name = "mediaRec";
            this.mediaRec.Size = new Size(69, 69);
            this.mediaRec.TabIndex = 5;
            this.mediaRec.Play_Click += new EventHandler(this.mediaRec_Play_Click);
            // 
            // lblbtnMyRec
            // 
            this.lblbtnMyRec.BackColor = Color.FromArgb(77, 175, 123);
            this.lblbtnMyRec.Btn_Text = "我的录音";
            this.lblbtnMyRec.Cursor = Cursors.Hand;
            this.lblbtnMyRec.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblbtnMyRec.ForeColor = Color.White;
            this.lblbtnMyRec.Location = new Point(813, 482);
            this.lblbtnMyRec.Name = "lblbtnMyRec";
            this.lblbtnMyRec.Size = new Size(120, 40);
            this.lblbtnMyRec.TabIndex = 6;
            this.lblbtnMyRec.ToopTip_Text = "我的录音";
            this.lblbtnMyRec.Click += new EventHandler(this.lblbtnMyRec_Click);
            // 
            // mTimer
            // 
            this.mTimer.Tick += new EventHandler(this.mTimer_Tick);
            // 
            // UCFollowRead
            // 
            this.BackColor = Color.White;
            this.Controls.Add(this.mShowMark);
            this.Controls.Add(this.media1);
            this.Controls.Add(this.stop1);
            this.Controls.Add(this.lblTimes);
            this.Controls.Add(this.lblOriginal);
            this.Controls.Add(this.recorder1);
            this.Controls.Add(this.stopRec);
            this.Controls.Add(this.lblRecStatu);
            this.Controls.Add(this.lblRec);
            this.Controls.Add(this.mediaRec);
            this.Controls.Add(this.lblPlayRec);
            this.Controls.Add(this.lblbtnMyRec);
            this.Name = "UCFollowRead";
            this.Size = new Size(970, 572);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
