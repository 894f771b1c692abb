/*
 * Wraps a Managed DirectX Audio object in a one-button player control whose label toggles between
 * play and pause. FileName holds the path, and LoadMedia opens it when Play finds no audio
 * instance. Stop disposes that instance, so the next Play reloads the file from its start, while
 * Pause keeps it, so Play resumes where it paused. The state string in mStatu ("waiting",
 * "playing" or "pausing") decides the label image and the status text, and StatuImg refreshes both
 * after each change. Position, duration and volume pass through to the audio instance and read as
 * zero or "00:00" when none is loaded; a timed Play overload stops playback with a WinForms timer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using System.Threading;
using Microsoft.DirectX.AudioVideoPlayback;
using System.Media;

namespace Sounds
{
    public partial class Media : UserControl
    {
      

        #region 声明

        /// <summary>
        /// Null until LoadMedia succeeds, and null again after Stop or a failed reload. The
        /// properties and methods below check it before use, and Play loads it on demand.
        /// </summary>
        private Microsoft.DirectX.AudioVideoPlayback.Audio _myAudio;
        private string _strFileName;
        /// <summary>
        /// True only from a successful Play until Pause or Stop; it is read through IsPlay.
        /// </summary>
        private bool _isPlay;
        /// <summary>
        /// Created only by the timed Play overload. Its Tick stops playback once and then stops the
        /// timer itself.
        /// </summary>
        private System.Windows.Forms.Timer timer;

        //待机模式(waiting)、播放模式(playing)、暂停模式(pausing)
        private string mStatu;
        /// <summary>
        /// Display text for the current state, rewritten by StatuImg and read through StatuText.
        /// </summary>
        private string mStatuText;
        /// <summary>
        /// The play pair of images shows while waiting or paused, and the pause pair while playing.
        /// The Over variants replace them while the pointer is on the label.
        /// </summary>
        private Image mImgPlay = global::Recorder.Properties.Resources.R_Play;
        private Image mImgPlayOver = global::Recorder.Properties.Resources.R_PlayOver;
        private Image mImgPause = global::Recorder.Properties.Resources.R_Pause;
        private Image mImgPauseOver = global::Recorder.Properties.Resources.R_PauseOver;
        #endregion
        

        #region 事件
        /// <summary>
        /// Stopping passes on the audio object's Stopping event. Ending fires after the file has
        /// played to its end and this control has already stopped and released it. Play_Click fires
        /// after each label click has toggled the state.
        /// </summary>
        public event EventHandler Stopping;
        public event EventHandler Ending;
        public event EventHandler Play_Click;
        #endregion

        #region 属性
        /// <summary>
        /// 设置媒体工作状态（"waiting"待机、"playing"播放、"pausing"暂停）
        /// </summary>
        public string Statu
        {
            get { return this.mStatu; }
            // Sets only the state string. The label image and StatuText change on the next
            // StatuImg call, which the ImgPlay setter, Play, Pause and Stop make. A value other
            // than the three named states leaves both as they are.
            set { this.mStatu = value; }
        }
        public string StatuText
        {
            get { return this.mStatuText; }
        }
        /// <summary>
        /// 开始按钮图片
        /// </summary>
        public Image ImgPlay
        {
            // A null value restores the default resource. The control is then resized to the
            // image's width and height, and StatuImg puts the right image for the current state
            // back on the label.
            set 
            {
                if (value == null)
                {
                    mImgPlay = global::Recorder.Properties.Resources.R_Play;
                }
                else
                {
                    mImgPlay = value;
                }
                this.Width = mImgPlay.Width;
                this.Height = mImgPlay.Height;
                StatuImg();
                this.Invalidate();
            }
            get { return mImgPlay; }
        }
        public Image ImgPlayOver
        {
            set 
            {
                if (value == null)
                {
                    mImgPlayOver = global::Recorder.Properties.Resources.R_Play;
                }
                else
                {
                    mImgPlayOver = value;
                }
            }
            get { return mImgPlayOver; }
        }
        public Image ImgPause
        {
            set
            {
                if (value == null)
                {
                    mImgPause = global::Recorder.Properties.Resources.R_Play;
                }
                else
                {
                    mImgPause = value;
                }
            }
            get { return mImgPause; }
        }
        public Image ImgPauseOver
        {
            set
            {
                if (value == null)
                {
                    mImgPauseOver = global::Recorder.Properties.Resources.R_Play;
                }
                else
                {
                    mImgPauseOver = value;
                }
            }
            get { return mImgPauseOver; }
        }
        /// <summary>
        /// 当前播放时间（格式00:00）
        /// </summary>
        public string CurrentTime
        {
            // GetTime formats the position, so 130.6 seconds rounds to 131 and reads "02:11".
            get
            {
                if (this._myAudio != null)
                    return this.GetTime(this._myAudio.CurrentPosition);
                else
                    return "00:00";
            }
        }
        /// <summary>
        /// 总时间（格式00:00）
        /// </summary>
        public string DuritionTime
        {
            get
            {
                if (_myAudio != null)
                    return this.GetTime(this._myAudio.Duration);
                else
                    return "00:00";
            }
        }
        /// <summary>
        /// 当前播放位置
        /// </summary>
        public double CurrentPosition
        {
            get
            {
                if (this._myAudio != null)
                    return this._myAudio.CurrentPosition;
                else return 0;
            }
            // Clamps the value into 0 to Duration; for a 120-second file, 150 becomes 120 and -3
            // becomes 0. It is ignored when nothing is loaded.
            set
            {
                if(this._myAudio == null) return;
                if (value > this._myAudio.Duration)
                {
                    this._myAudio.CurrentPosition = this._myAudio.Duration;
                }
                else if (value < 0)
                {
                    this._myAudio.CurrentPosition = 0;
                }
                else
                {

                    this._myAudio.CurrentPosition = value;
                }
            }    
        }
        /// <summary>
        /// 总长度
        /// </summary>
        public double Durition
        {
            get
            {
                if (this._myAudio != null)
                    return this._myAudio.Duration;
                else
                    return 0;
            }
        }
        /// <summary>
        /// 舒置播放文件
        /// </summary>
        public string FileName
        {
            get { return this._strFileName; }
            set { this._strFileName = value; }
        }
        /// <summary>
        /// 是否播放中
        /// </summary>
        public bool IsPlay
        {
            get { return this._isPlay; }
        }
        /// <summary>
        /// 音量设置
        /// </summary>
        public Int32 Volume
        {
            get 
            {
                if (this._myAudio != null)
                    return this._myAudio.Volume;
                else
                    return 0;
            }
            // Clamped to -10000 through 0, so 500 is stored as 0 and -20000 as -10000. It is
            // ignored when nothing is loaded, and the getter then returns 0.
            set
            {
                if (this._myAudio == null) return;
                if (value > 0)
                {
                    this._myAudio.Volume = 0;
                }
                else if (value < -10000)
                {
                    this._myAudio.Volume = -10000;
                }
                else
                {
                    this._myAudio.Volume = value;
                }
            }
        }
        #endregion
        #region 函数
        /// <summary>
        /// Starts in the waiting state with no audio loaded. The file is read only on the first
        /// Play or LoadMedia call.
        /// </summary>
        public Media()
        {
            InitializeComponent();          
            this.mStatu = "waiting";
            this.mStatuText = "停止";
            this._isPlay = false;
        }

      
        /// <summary>
        /// Stop runs first, so Ending handlers see the control back in the waiting state with the
        /// audio released. The next Play therefore starts the file again from its beginning.
        /// </summary>
        private void _myAudio_Ending(object sender, EventArgs e)
        {
            this.Stop();
            if (this.Ending != null)
            {
                Ending(sender,e);
            }
        }

        /// <summary>
        /// Forwards the audio object's Stopping event to this control's subscribers, keeping the
        /// audio object as sender.
        /// </summary>
        private void _myAudio_Stopping(object sender, EventArgs e)
        {
            if (this.Stopping != null)
            {
                Stopping(sender,e);
            }
        }

        /// <summary>
        /// 加载文件
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public bool LoadMedia(string filename)
        {
            this._strFileName = filename;
            return LoadMedia();
        }

        /// <summary>
        /// Returns false before touching the current audio when no file name is set or the file
        /// does not exist. On success the new instance is wired to Ending and Stopping but not
        /// started; Play starts it. Load errors are shown in a message box and reported as false.
        /// </summary>
        public bool LoadMedia()
        {
            if (_strFileName == null || !File.Exists(_strFileName))
            {
                return false;
            }
            // The previous instance is stopped, disposed and dropped before a new one replaces it,
            // so a file that fails to load leaves no audio behind.
            if (this._myAudio != null)
            {
                this._myAudio.Stop();
                this._myAudio.Dispose();
                this._myAudio = null;
            }
            try
            {             
                this._myAudio = new Microsoft.DirectX.AudioVideoPlayback.Audio(_strFileName);
                this._myAudio.Stopping += new EventHandler(_myAudio_Stopping);
                this._myAudio.Ending += new EventHandler(_myAudio_Ending);
                return true;
            }
            catch (Microsoft.DirectX.DirectXException eD)
            {
                MessageBox.Show("实例化音频文件: " + _strFileName + "  出错: " + eD.ToString());
                return false;
            }
            catch (Exception e)
            {
                MessageBox.Show("音频/视频文件" + _strFileName + "出错：\r\n" + e.ToString());
                return false;
            }
        }
        /// <summary>
        /// 根据状态设置图片
        /// </summary>
        private void StatuImg()
        {
            // Keeps the label image and status text in step with mStatu. The paused state shows
            // the play image because the next click resumes playback.
            switch (this.mStatu)
            {
                case "waiting"://待机
                    this.mStatuText = "停止";
                    this.lblPlay.Image = mImgPlay;
                    break;
                case "playing":   //播放
                    this.mStatuText = "正在播放";
                    this.lblPlay.Image = mImgPause;                   
                    break;
                case "pausing":   //暂停
                    this.mStatuText = "已暂停";
                    this.lblPlay.Image = mImgPlay;                  
                    break;
                default:
                    break;
            }
        }
       /// <summary>
       /// 获取时间格式
       /// </summary>
       /// <param name="d"></param>
       /// <returns></returns>
        private string GetTime(double d)
        {
            double hour = 0;    //小时
            int minute = 0;     //分钟
            double s = 0;      //秒
            // Works from the whole seconds. Example: 3725.4 s gives hour 1, minute 2 and seconds
            // 5, shown as "1:02:05"; 59.6 s gives "01:00". 75 s gives "01:15" because the hour
            // part is dropped when it is zero.
            hour = Math.Floor(Math.Round(d) / 3600);
            minute = (int)(Math.Round(d) % 3600 / 60);
            s = Math.Round(d) % 60;
            if (hour > 0)
            {
                return hour.ToString() + ":" + minute.ToString("00") + ":" + Math.Round(s,0).ToString("00");
            }
            else
            {
                return minute.ToString("00") + ":" + Math.Round(s,0).ToString("00");
            }
        }

        /// <summary>
        /// Reverses GetTime, turning "m:ss" or "h:mm:ss" back into seconds; for example "1:02:05"
        /// gives 3600 + 120 + 5 = 3725. With more than two parts only the first three are used. The
        /// input needs at least one colon and numeric parts, or Split's result cannot be indexed or
        /// parsed and an exception is thrown.
        /// </summary>
        public double TimeToDouble(string str)
        {
            double rVal; 
            string[] parts = str.Split(':');
            if (parts.Length > 2)
            {
                rVal = double.Parse(parts[0]) * 3600;
                rVal += double.Parse(parts[1]) * 60;
                rVal += double.Parse(parts[2]);
            }
            else
            {
                rVal = double.Parse(parts[0]) * 60;
                rVal += double.Parse(parts[1]);               
            }
            return rVal;
        }

        /// <summary>
        /// 播放
        /// </summary>
        public void Play()
        {
            // Before any load, or after Stop, the file named by FileName is opened here, and the
            // call does nothing if that fails. When an instance is still present, as after Pause,
            // playback continues from the current position.
            if (this._myAudio == null)
            {
                if (!LoadMedia())
                    return;
            }
            this._myAudio.Play();
            this.mStatu = "playing";
            this._isPlay = true;         
            StatuImg();
        }
        /// <summary>
        /// Fires after the interval set by the timed Play overload, and stopping the timer here
        /// keeps it from firing again.
        /// </summary>
        private  void timer_Tick(object sender, EventArgs e)
        {
            this.Stop();
            timer.Stop();
        }

        /// <summary>
        /// 暂停
        /// </summary>
        public void Pause()
        {
            // Keeps the audio instance and its position, so the next Play or label click resumes
            // from here. With nothing loaded it does nothing and the state stays as it was.
            if (_myAudio != null)
            {
                this._myAudio.Pause();
                this._isPlay = false;
                this.mStatu = "pausing";               
                StatuImg();
            }
        }
        /// <summary>
        /// 停止（释放文件占用）
        /// </summary>
        public void Stop()
        {
            if (this._myAudio != null)
            {
                this._myAudio.Stop();
                // Disposing releases the file; dropping the instance means the next Play reloads
                // the file from FileName and starts at the beginning.
                this._myAudio.Dispose();
                this._myAudio = null;
                this.mStatu = "waiting";
                this._isPlay = false;
                StatuImg();
            }
        }

        /// <summary>
        /// Seeks, then plays. It returns false if the file cannot be loaded or the start lies
        /// outside 0 to Durition. The range is checked after loading because Durition reads 0 while
        /// no audio instance exists.
        /// </summary>
        public bool Play(double dTime)
        {
            if (this._myAudio == null)
            {
                if (!LoadMedia())
                    return false;
            }
            if (dTime < 0 || dTime > this.Durition)
            {
                MessageBox.Show("开始时间应在0-" + this.Durition.ToString() + "之间");
                return false;
            }
            this._myAudio.CurrentPosition = dTime;
            this._myAudio.Play();
            this.mStatu = "playing";
            this._isPlay = true;
            StatuImg();
            return true;
        }

        public void Play(double starTime, int Length)
        {
            // Length is in milliseconds, the unit of the timer interval. Negative values are
            // raised to 1. Nothing is timed if the start time was rejected. A timer left from an
            // earlier timed play is disposed, so it cannot stop this one.
            if (this.Play(starTime))
            {
                if (timer != null)
                {
                    timer.Dispose();
                }
                timer = new System.Windows.Forms.Timer();
                if (Length < 0)
                {
                    Length = 1;
                }
                this.timer.Tick += new EventHandler(timer_Tick);
                this.timer.Interval = Length;
                this.timer.Start();
            }
        }
        #endregion

        #region 界面事件

        /// <summary>
        /// The label's toggle: waiting and paused both call Play (a fresh load or a resume), and
        /// playing calls Pause. Any other state string makes the click do nothing.
        /// </summary>
        private void ClickPlay()
        {
            switch (this.mStatu)
            {
                case "waiting":     //待机
                    this.Play();
                    break;
                case "playing":     //播放
                    this.Pause();
                    break;
                case "pausing":     //暂停
                    this.Play();
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// 播放
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void lblPlay_Click(object sender, EventArgs e)
        {
            // The toggle runs before Play_Click is raised, so subscribers read the new Statu and
            // IsPlay.
            ClickPlay();
            if (this.Play_Click != null)
            {
                Play_Click(sender, e);
            }
        }
        /// <summary>
        /// Shows the hover image and tooltip for what a click will do: pause while playing, play
        /// otherwise.
        /// </summary>
        private void lblPlay_MouseEnter(object sender, EventArgs e)
        {
            if(this.mStatu == "playing")
            {
                this.lblPlay.Image = this.mImgPauseOver;
                this.toolTip1.SetToolTip(this.lblPlay, "暂停");
            }
            else
            {
                this.lblPlay.Image = this.mImgPlayOver;
                this.toolTip1.SetToolTip(this.lblPlay, "播放");
            }
        }

        /// <summary>
        /// Restores the resting image for the current state, the same choice StatuImg makes.
        /// </summary>
        private void lblPlay_MouseLeave(object sender, EventArgs e)
        {
           if(this.mStatu == "playing")
            {
                this.lblPlay.Image = this.mImgPause;
            }
            else
            {
                this.lblPlay.Image = this.mImgPlay;
            }
        }
        #endregion

        /// <summary>
        /// Puts the play image on the label when the control loads, because the designer leaves the
        /// label without one.
        /// </summary>
        private void Media_Load(object sender, EventArgs e)
        {
            this.lblPlay.Image = this.mImgPlay;
        }

        
    }
}
