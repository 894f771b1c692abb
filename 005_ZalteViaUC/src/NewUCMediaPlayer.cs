/*
 * A Windows Forms user control that plays a list of video files in an embedded Windows Media
 * Player ActiveX control, with numbered navigation labels, play and pause buttons, a seek bar and
 * a volume bar. The caller sets MediaList and then calls InitMain. InitMain builds one label per
 * item and simulates a click on the first one. Each click rebuilds the label row with the chosen
 * item highlighted and starts playback, loading the file on a background thread when its TempPath
 * is missing. Two timers track playback: a one-shot timer shows the total duration once it is
 * known, and a shared timer updates the elapsed time and seek bar every second.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AxWMPLib;
using WMPLib;
using BaseView;
using ZalteVia.Model;
using ZalteVia.Properties;
using ZalteVia.Util;
using Timer = System.Windows.Forms.Timer;

namespace ZalteVia.UC
{
    public partial class NewUCMediaPlayer : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Reads and writes the player's volume setting, and reads 0 when the player field is null
        /// instead of throwing.
        /// </summary>
        public int Volume
        {
            get
            {
                if (axmp != null)
                    return axmp.settings.volume;
                return 0;
            }
            set
            {
                if (axmp != null)
                    axmp.settings.volume = value;
            }
        }
        /// <summary>
        /// 视频列表
        /// </summary>
        public List<FileItem> MediaList
        {
            get { return medialist; }
            set { medialist = value; }
        }
        /// <summary>
        /// The bar events are hooked after InitializeComponent because the MusicBar fields only
        /// exist from then on.
        /// </summary>
        public NewUCMediaPlayer()
        {
            InitializeComponent();
            axmp.enableContextMenu = false;
            musicBar1.eventPosChanged+=new Action<double>(musicBar1_eventPosChanged);
            voiceBar.eventPosChanged += new Action<double>(voiceBar_eventPosChanged);
            
        }

        /// <summary>
        /// The bar value goes straight to the player volume; voiceBar's MaxValue of 100 matches the
        /// player's 0–100 range. The cast truncates, so 57.9 becomes 57.
        /// </summary>
        void voiceBar_eventPosChanged(double volume)
        {
            axmp.settings.volume = (int)volume;
        }

        /// <summary>
        /// Converts a percentage into seconds of the current item, so 25 on a 200-second video
        /// seeks to 50 seconds.
        /// </summary>
        void musicBar1_eventPosChanged(double percent)
        {
            axmp.Ctlcontrols.currentPosition = percent / 100 * axmp.Ctlcontrols.currentItem.duration;
        }

        /// <summary>
        /// 当前播放媒体对象
        /// </summary>
        public FileItem currentItem;
        /// <summary>
        /// 视频列表项
        /// </summary>
        private List<FileItem> medialist;
        private IContainer components;
        private Panel panalnavigate;
        private Label lblTime;
        private Label labelPlay;
        private Label labelPause;
        private Label labelVoice;
        private Panel panelVideos;
        private MusicBar musicBar1;
        private Label label1;
        private MusicBar voiceBar;
        private AxWMPLib.AxWindowsMediaPlayer axmp;
        /// <summary>
        /// 播放进度的计时器，各视频共用一个
        /// </summary>
        private Timer timerplayer;
        /// <summary>
        /// True only while one of the control's own pause paths calls pause(); axmp_PlayStateChange
        /// restarts playback on any Paused state it sees while this is false.
        /// </summary>
        private bool IFPause = false;
        /// <summary>
        /// Must run after MediaList is set. When the list is null or empty it shows a message and
        /// builds no labels.
        /// </summary>
        public void InitMain()
        {
            // "none" hides the player's built-in controls, so only this control's panel drives
            // playback.
            axmp.uiMode = "none";
            if (MediaList == null || medialist.Count == 0)
            {
                MessageBoxForm.Show("未找到视频信息");
                return;

            }
            CreateNaviLable();
          
        }

        /// <summary>
        /// 创建导航菜单
        /// </summary>
        private void CreateNaviLable()
        {
            // Builds the first, centred row of large labels. Navimenu_Click later replaces it with
            // AddVideoLabel's layout.
            int left = 0;
            int ConHeight = 0;
            Label focusMenu = null;

            for (int i = 0; i < medialist.Count; i++)
            {
                FileItem item = medialist[i];

                Label lblName = new Label();
                lblName.Cursor = Cursors.Hand;
                lblName.AutoSize = true;
                lblName.Font = new Font("微软雅黑", 32, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
                lblName.ForeColor = System.Drawing.ColorTranslator.FromHtml("#585858");
                lblName.BackColor = System.Drawing.Color.FromArgb(36, 35, 35);

                // The label text is the 1-based index padded to two digits, so index 0 shows "01"
                // and index 11 shows "12".
                lblName.Text = (i + 1).ToString().PadLeft(2, '0');
                lblName.Name = item.ID;
                lblName.TextAlign = ContentAlignment.MiddleCenter;
                lblName.Tag = item;

                lblName.Click += new EventHandler(Navimenu_Click);
                lblName.MouseEnter += new EventHandler(Navimenu_MouseEnter);
                lblName.MouseLeave += new EventHandler(Navimenu_MouseLeave);
                panelVideos.Controls.Add(lblName);

                left += lblName.Width;
                // Keeps the height of the last label, which centres the row vertically.
                ConHeight = lblName.Height;
                if (focusMenu == null)
                    focusMenu = lblName;
            }
            // The total width adds a 6-pixel gap between neighbours. For three 40-pixel labels
            // that gives 120 + 12 = 132, so in the 655-pixel panel x starts at (655 - 132) / 2 =
            // 261.
            left = left + 6 * (medialist.Count - 1);
            int x = (panelVideos.Width - left) / 2;
            int y = (panelVideos.Height - ConHeight) / 2;
            foreach (Control item in panelVideos.Controls)
            {
                if (item is Label)
                {
                    Label lblitem = (Label)item;
                    lblitem.Location = new Point(x, y);
                    x += lblitem.Width + 6;
                }
              
            }
            // Clicking the first label with null EventArgs starts the first video. InitMain's
            // empty-list guard keeps focusMenu from being null here.
            Navimenu_Click(focusMenu, null);
        }

        /// <summary>
        /// 创建导航菜单
        /// </summary>
      
        private void AddVideoLabel(FileItem CurrentItem)
        {
            // Rebuilds every label. The current item gets a wide green label with its name, and
            // the others get fixed 32x32 numbered squares.
            panelVideos.Controls.Clear();
            int left = 0;
            int ConHeight = 0;
            for (int i = 0; i < medialist.Count(); i++)
            {
                FileItem item = medialist[i];

                Label lblName = new Label();
                lblName.TextAlign = ContentAlignment.MiddleCenter;
                lblName.Cursor = Cursors.Hand;
                lblName.AutoSize = false;
                lblName.Font = new Font("微软雅黑", 14, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
                lblName.ForeColor = System.Drawing.ColorTranslator.FromHtml("#585858");
                lblName.BackColor = System.Drawing.Color.FromArgb(36, 35, 35);

                string name = string.Empty;
                if (item == CurrentItem)
                {
                    string[] splitname = item.FileName.Split('@');
                    if (splitname.Length == 2)
                    {
                        name = splitname[1].Replace(".mp4", "");
                    }
                    else
                        name = (i + 1).ToString().PadLeft(2, '0');

                    lblName.BackColor = System.Drawing.ColorTranslator.FromHtml("#12A284");
                    lblName.ForeColor = System.Drawing.Color.White;
                    // The width is the measured text plus 12 pixels of padding, with a fixed
                    // height of 32 to match the other labels.
                    Graphics g = lblName.CreateGraphics();
                    SizeF size = g.MeasureString(name, lblName.Font);
                    g.Dispose();
                    lblName.Size = new Size((int)size.Width + 12, 32);
                }
                else
                {
                    name = (i + 1).ToString().PadLeft(2, '0');
                    lblName.Size = new Size(32, 32);
                }
                lblName.Text = name;
                lblName.Name = item.ID;
                lblName.TextAlign = ContentAlignment.MiddleCenter;
             
                lblName.Tag = item;

                lblName.Click += new EventHandler(Navimenu_Click);
                lblName.MouseEnter += new EventHandler(Navimenu_MouseEnter);
                lblName.MouseLeave += new EventHandler(Navimenu_MouseLeave);
                panelVideos.Controls.Add(lblName);

                left += lblName.Width;
                ConHeight = lblName.Height;
                // With one item or fewer, the navigation row is hidden.
                if (medialist.Count() <= 1)
                {
                    panelVideos.Visible = false;
                }
            }
            // This row is left-aligned from x = 10 with 6-pixel gaps, unlike the centred first
            // row.
            int x = 10;
            int y = (panelVideos.Height - ConHeight) / 2;
            foreach (Control item in panelVideos.Controls)
            {
                if (item is Label)
                {
                    Label lblitem = (Label)item;
                    lblitem.Location = new Point(x, y);
                    x += lblitem.Width + 6;
                }

            }
        }

        /// <summary>
        /// 菜单归位
        /// </summary>
        private void ResetAllNaviMenus()
        {
            foreach (Control ctl in panelVideos.Controls)
            {
                if (ctl is Label)
                    ResetNaviMenu((Label)ctl, false);
            }
        }

        /// <summary>
        /// ischeck true paints the green highlight colour and false the grey default. Only the text
        /// colour changes.
        /// </summary>
        private static void ResetNaviMenu(Label v, bool ischeck)
        {
            if (ischeck)
            {
                v.ForeColor = System.Drawing.ColorTranslator.FromHtml("#11A385");
            }
            else
            {
                v.ForeColor = System.Drawing.ColorTranslator.FromHtml("#585858");
            }



        }

        /// <summary>
        /// The current item's label is skipped so hovering never clears its highlight.
        /// </summary>
        private void Navimenu_MouseLeave(object sender, EventArgs e)
        {
            Label lbl = sender as Label;
            if ((FileItem)lbl.Tag == currentItem) return;
            ResetNaviMenu(lbl, false);
        }

        private void Navimenu_MouseEnter(object sender, EventArgs e)
        {
            Label lbl = sender as Label;

            if ((FileItem)lbl.Tag == currentItem) return;
            ResetNaviMenu(lbl, true);
        }

        /// <summary>
        /// Clicking the item already playing does nothing. currentItem must be set before
        /// AddVideoLabel, because that method finds the highlighted label by comparing references
        /// with it.
        /// </summary>
        private void Navimenu_Click(object sender, EventArgs e)
        {
            Label lbl = sender as Label;
            if ((FileItem)lbl.Tag == currentItem) return;
            ResetAllNaviMenus();
            currentItem = (FileItem)lbl.Tag;
            ResetNaviMenu(lbl, true);
            AddVideoLabel(currentItem);
            PlayMedia(currentItem);
        }
        /// <summary>
        /// Stops any current playback first, so the shared progress timer and the player never run
        /// two items at once.
        /// </summary>
        private void PlayMedia(FileItem item)
        {
            StopMedia();
            FileItem videoFile = item;
            // The file is fetched when TempPath is empty or points to a file that no longer
            // exists.
            if (string.IsNullOrEmpty(videoFile.TempPath) || !File.Exists(videoFile.TempPath))
            {
                UCLoading uc = new UCLoading();
                this.Controls.Add(uc);
                uc.Size = this.Size;
                uc.SetPosition();
                uc.BringToFront();
                // The fetch runs off the UI thread behind a loading overlay. Its result is stored
                // in TempPath, so the next play of this item skips the fetch while the file still
                // exists.
                Thread t = new Thread(() =>
                {
                    videoFile.TempPath = ZalteVia.Util.PkgGeter.GetTempFile(videoFile.ID, item.LessonID, videoFile.FileName);
                    // The overlay, the ActiveX player and the timer are touched only inside
                    // Invoke, back on the UI thread that owns them.
                    this.Invoke(new Action(() =>
                    {
                        this.Controls.Remove(uc);
                        axmp.currentPlaylist = axmp.newPlaylist("", "");
                        axmp.currentPlaylist.appendItem(axmp.newMedia(videoFile.TempPath));
                        axmp.ClientSize = axmp.Size;
                        axmp.Ctlcontrols.play();
                        // Each play creates a new one-shot timer, and timer_Tick stops it once the
                        // duration is known.
                        Timer timer = new Timer();
                        timer.Tick += timer_Tick;
                        timer.Interval = 1000;
                        timer.Start();
                    }));
                });
                t.Start();
            }
            else
            {
                axmp.currentPlaylist = axmp.newPlaylist("", "");
                axmp.currentPlaylist.appendItem(axmp.newMedia(videoFile.TempPath));
                axmp.Ctlcontrols.play();
                Timer timer = new Timer();
                timer.Tick += new EventHandler(timer_Tick);
                timer.Interval = 1000;
                timer.Start();
            }

            // The progress timer is created once and reused for every item. It starts at once,
            // even while a file is still loading, and its tick waits until a duration is
            // available.
            if (timerplayer == null)
            {
                timerplayer = new Timer();
                timerplayer.Tick += timerPlayer_Tick;
                timerplayer.Interval = 1000;
            }
            timerplayer.Start();
        }

        /// <summary>
        /// 音乐播放进度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void timerPlayer_Tick(object sender, EventArgs e)
        {
            try
            {
              
                // "00:00" means the media's duration is not known yet, so the tick does nothing.
                if (axmp.currentMedia.durationString != "00:00")
                {
                    double currentPos = axmp.Ctlcontrols.currentPosition;
                    double duration = axmp.currentMedia.duration;

                    this.Invoke(new Action(() => 
                    {
                        // Shows elapsed whole seconds as mm:ss, so 125.7 seconds becomes 125 and
                        // then "02:05".
                        int totalSecond = (int)currentPos;
                            this.label1.Text = (totalSecond / 60).ToString().PadLeft(2, '0') + ":" + (totalSecond % 60).ToString().PadLeft(2, '0');
                      
                    }));                  
                    //更新拖动条
                    musicBar1.ChangePos(currentPos, duration);
                    // The timer stops only when the position exactly equals the duration.
                    // Exceptions from the player are swallowed, leaving the timer running.
                    if (currentPos == duration)
                    {
                        ((Timer)sender).Stop();
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Once the duration is known, this places lblTime 30 pixels above the player's bottom
        /// edge, shows the total length and stops the timer. It also stops the timer on any
        /// exception.
        /// </summary>
        void timer_Tick(object sender, EventArgs e)
        {
            try
            {
                if (axmp.currentMedia.durationString != "00:00")
                {
                    lblTime.Location = new System.Drawing.Point(lblTime.Location.X, axmp.Height - 30);
                    lblTime.Text = axmp.currentMedia.durationString;
                    ((System.Windows.Forms.Timer)sender).Stop();
                }
            }
            catch (Exception)
            {
                ((System.Windows.Forms.Timer)sender).Stop();
            }
        }

        /// <summary>
        /// 停止播放
        /// </summary>
        public void StopMedia()
        {
            // Stops the progress timer before the player, and skips stop() when the player already
            // reports Stopped.
            if (timerplayer != null)
            {
                timerplayer.Stop();
            }
            if (axmp.playState != WMPLib.WMPPlayState.wmppsStopped)
            {
                axmp.Ctlcontrols.stop();
            }
        }
        /// <summary>
        /// 暂停播放
        /// </summary>
        public void PauseMedia()
        {
            // This overload does not set IFPause, so a Paused state reported to
            // axmp_PlayStateChange with the flag false leads to play() being called again.
            if (axmp.playState != WMPLib.WMPPlayState.wmppsPaused)
            {
                axmp.Ctlcontrols.pause();
            }
        }
        /// <summary>
        /// Sets IFPause around pause(), so a PlayStateChange raised during that call leaves the
        /// player paused.
        /// </summary>
        public void PauseMedia(bool ifPause)
        {
            IFPause = true;
            if (axmp.playState != WMPLib.WMPPlayState.wmppsPaused)
            {
                axmp.Ctlcontrols.pause();
            }
            IFPause = false;
        }
        /// <summary>
        /// 继续播放
        /// </summary>
        public void PlayMedia()
        {
            axmp.Ctlcontrols.play();
        }

        private void labelPlay_Click(object sender, System.EventArgs e)
        {
            PlayMedia();
        }

        /// <summary>
        /// Raises IFPause around PauseMedia for the same reason as the bool overload.
        /// </summary>
        private void labelPause_Click(object sender, EventArgs e)
        {
            IFPause = true;
            PauseMedia();
            IFPause = false;
        }

        /// <summary>
        /// The hover handlers swap each button's image between its "2" resource on enter and its
        /// "1" resource on leave.
        /// </summary>
        private void labelPlay_MouseEnter(object sender, EventArgs e)
        {
            labelPlay.Image = Resources.new_play2;
        }

        private void labelPlay_MouseLeave(object sender, EventArgs e)
        {
            labelPlay.Image = Resources.new_play1;
        }

        private void labelPause_MouseEnter(object sender, EventArgs e)
        {
            labelPause.Image = Resources.new_pause2;
        }

        private void labelPause_MouseLeave(object sender, EventArgs e)
        {
            labelPause.Image = Resources.new_pause1;
        }

        private void labelVoice_MouseEnter(object sender, EventArgs e)
        {
            labelVoice.Image = Resources.new_yl2;
        }

        private void labelVoice_MouseLeave(object sender, EventArgs e)
        {
            labelVoice.Image = Resources.new_yl1;
        }

        /// <summary>
        /// Any Paused state reported while IFPause is false is turned back into playback.
        /// </summary>
        private void axmp_PlayStateChange(object sender, _WMPOCXEvents_PlayStateChangeEvent e)
        {
            if (!IFPause && axmp.playState == WMPLib.WMPPlayState.wmppsPaused)
            {
                axmp.Ctlcontrols.play();
            }
        }

        /// <summary>
        /// Disposes the designer components container when disposing from code, then lets the base
        /// control dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Designer layout: the player fills the top 916x533 area and the 91-pixel navigation panel
        /// sits below it. lblTime is added before the player, which puts it in front of the video
        /// in z-order. Both bars use a MaxValue of 100, which the seek and volume handlers rely on.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZalteVia.UC.NewUCMediaPlayer));
            this.panalnavigate = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panelVideos = new System.Windows.Forms.Panel();
            this.labelVoice = new System.Windows.Forms.Label();
            this.labelPause = new System.Windows.Forms.Label();
            this.labelPlay = new System.Windows.Forms.Label();
            this.lblTime = new System.Windows.Forms.Label();
            this.axmp = new AxWMPLib.AxWindowsMediaPlayer();
            this.voiceBar = new ZalteVia.UC.MusicBar();
            this.musicBar1 = new ZalteVia.UC.MusicBar();
            this.panalnavigate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axmp)).BeginInit();
            this.SuspendLayout();
            // 
            // panalnavigate
            // 
            this.panalnavigate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panalnavigate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(44)))), ((int)(((byte)(44)))));
            this.panalnavigate.Controls.Add(this.voiceBar);
            this.panalnavigate.Controls.Add(this.label1);
            this.panalnavigate.Controls.Add(this.musicBar1);
            this.panalnavigate.Controls.Add(this.panelVideos);
            this.panalnavigate.Controls.Add(this.labelVoice);
            this.panalnavigate.Controls.Add(this.labelPause);
            this.panalnavigate.Controls.Add(this.labelPlay);
            this.panalnavigate.Location = new System.Drawing.Point(0, 533);
            this.panalnavigate.Name = "panalnavigate";
            this.panalnavigate.Size = new System.Drawing.Size(916, 91);
            this.panalnavigate.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(836, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 12);
            this.label1.TabIndex = 10;
            // 
            // panelVideos
            // 
            this.panelVideos.Location = new System.Drawing.Point(82, 30);
            this.panelVideos.Name = "panelVideos";
            this.panelVideos.Size = new System.Drawing.Size(655, 34);
            this.panelVideos.TabIndex = 8;
            // 
            // labelVoice
            // 
            this.labelVoice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelVoice.Image = global::ZalteVia.Properties.Resources.new_yl1;
            this.labelVoice.Location = new System.Drawing.Point(787, 36);
            this.labelVoice.Name = "labelVoice";
            this.labelVoice.Size = new System.Drawing.Size(14, 19);
            this.labelVoice.TabIndex = 5;
            this.labelVoice.MouseEnter += new System.EventHandler(this.labelVoice_MouseEnter);
            this.labelVoice.MouseLeave += new System.EventHandler(this.labelVoice_MouseLeave);
            // 
            // labelPause
            // 
            this.labelPause.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelPause.Image = global::ZalteVia.Properties.Resources.new_pause1;
            this.labelPause.Location = new System.Drawing.Point(53, 38);
            this.labelPause.Name = "labelPause";
            this.labelPause.Size = new System.Drawing.Size(20, 22);
            this.labelPause.TabIndex = 4;
            this.labelPause.Click += new System.EventHandler(this.labelPause_Click);
            this.labelPause.MouseEnter += new System.EventHandler(this.labelPause_MouseEnter);
            this.labelPause.MouseLeave += new System.EventHandler(this.labelPause_MouseLeave);
            // 
            // labelPlay
            // 
            this.labelPlay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelPlay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelPlay.Image = global::ZalteVia.Properties.Resources.new_play1;
            this.labelPlay.Location = new System.Drawing.Point(15, 38);
            this.labelPlay.Name = "labelPlay";
            this.labelPlay.Size = new System.Drawing.Size(19, 22);
            this.labelPlay.TabIndex = 3;
            this.labelPlay.Click += new System.EventHandler(this.labelPlay_Click);
            this.labelPlay.MouseEnter += new System.EventHandler(this.labelPlay_MouseEnter);
            this.labelPlay.MouseLeave += new System.EventHandler(this.labelPlay_MouseLeave);
            // 
            // lblTime
            // 
            this.lblTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTime.AutoSize = true;
            this.lblTime.BackColor = System.Drawing.Color.Black;
            this.lblTime.ForeColor = System.Drawing.Color.White;
            this.lblTime.Location = new System.Drawing.Point(836, 553);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(0, 12);
            this.lblTime.TabIndex = 3;
            // 
            // axmp
            // 
            this.axmp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.axmp.Enabled = true;
            this.axmp.Location = new System.Drawing.Point(0, 0);
            this.axmp.Name = "axmp";
            this.axmp.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axmp.OcxState")));
            this.axmp.Size = new System.Drawing.Size(916, 533);
            this.axmp.TabIndex = 1;
            this.axmp.UseWaitCursor = true;
            this.axmp.PlayStateChange += new AxWMPLib._WMPOCXEvents_PlayStateChangeEventHandler(this.axmp_PlayStateChange);
            // 
            // voiceBar
            // 
            this.voiceBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.voiceBar.BackColor = System.Drawing.Color.Transparent;
            this.voiceBar.BarWidth = 4;
            this.voiceBar.Location = new System.Drawing.Point(805, 38);
            this.voiceBar.MaxValue = 100;
            this.voiceBar.Name = "voiceBar";
            this.voiceBar.Size = new System.Drawing.Size(99, 14);
            this.voiceBar.TabIndex = 11;
            this.voiceBar.Value = 0;
            // 
            // musicBar1
            // 
            this.musicBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.musicBar1.BackColor = System.Drawing.Color.Transparent;
            this.musicBar1.BarWidth = 4;
            this.musicBar1.Location = new System.Drawing.Point(3, 3);
            this.musicBar1.MaxValue = 100;
            this.musicBar1.Name = "musicBar1";
            this.musicBar1.Size = new System.Drawing.Size(910, 14);
            this.musicBar1.TabIndex = 9;
            this.musicBar1.Value = 0;
            // 
            // NewUCMediaPlayer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.axmp);
            this.Controls.Add(this.panalnavigate);
            this.Name = "NewUCMediaPlayer";
            this.Size = new System.Drawing.Size(916, 624);
            this.panalnavigate.ResumeLayout(false);
            this.panalnavigate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axmp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
