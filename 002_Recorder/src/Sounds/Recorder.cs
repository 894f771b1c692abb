/*
 * A one-button recording control that drives a SoundRecord through three states held as strings:
 * "waiting", "recing" and "pausing". Each label click calls Start. From waiting it begins a new
 * take, while recording it pauses, and while paused it resumes; Stop ends the take and returns to
 * waiting. InitRecord creates a fresh SoundRecord for every take, writing to the path in FileName,
 * which must be set before the first click. After each change StatuImg maps the state to the label
 * image and status text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.Media;

using Microsoft.DirectX.DirectSound;

using Recorder;

namespace Sounds
{
    public partial class Recorder : UserControl
    {
        #region 声明





        /// <summary>
        /// Path of the WAV file for the next take. With no path set, Start leaves the control
        /// waiting.
        /// </summary>
        private string mFileName;
        /// <summary>
        /// Non-null only while a take is recording or paused; Stop and a failed start set it back
        /// to null.
        /// </summary>
        private SoundRecord mRecord;   //录音
        /// <summary>
        /// 待机模式(waiting)、录音模式(recing)、暂停模式(pausing)
        /// </summary>
        private string mStatu = "waiting";
        private string mStatuText = "停止";
        /// <summary>
        /// The start image shows while waiting or paused, and the pause image while recording. The
        /// Over variants replace them while the pointer is on the label.
        /// </summary>
        private Image mImgStart = global::Recorder.Properties.Resources.R_RecAll;
        private Image mImgStartOver = global::Recorder.Properties.Resources.R_RecAllOver;
        private Image mImgPause = global::Recorder.Properties.Resources.R_RecAllPause;
        private Image mImgPauseOver = global::Recorder.Properties.Resources.R_RecAllOver;
        #endregion
        #region 事件
        /// <summary>
        /// 定义开始按钮点击事件
        /// </summary>
        public event EventHandler Start_Click;
        
        #endregion
        #region 属性
        /// <summary>
        /// 开始按钮图片
        /// </summary>
        public Image ImgStart 
        {
            set 
            {
                if (value == null)
                {
                    mImgStart = global::Recorder.Properties.Resources.R_RecAll;
                }
                else
                {
                    mImgStart = value;
                }
                // Only the width follows the new image; the height is left unchanged.
                this.Width = mImgStart.Width;
                StatuImg();
                this.Invalidate();
            }
            get { return mImgStart; }
        }
        public Image ImgStartOver
        {
            set 
            {
                if (value == null)
                {
                    mImgStartOver = global::Recorder.Properties.Resources.R_RecAllOver;
                }
                else
                {
                    mImgStartOver = value;
                }
            }
            get { return mImgStartOver; }
        }
        public Image ImgPause
        {
            set
            {
                if (value == null)
                {
                    mImgPause = global::Recorder.Properties.Resources.R_RecAllPause;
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
                    mImgPauseOver = global::Recorder.Properties.Resources.R_RecAll;
                }
                else
                {
                    mImgPauseOver = value;
                }
            }
            get { return mImgPauseOver; }
        }
        /// <summary>
        /// 设置控件背景颜色
        /// </summary>
        public Image BgImg
        {
            set 
            { 
                this.BackgroundImage = value;
                this.Invalidate();
            }
        }
        public Color BgColor
        {
            set
            {
                this.BackColor = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// 设置录音文件
        /// </summary>
        public string FileName
        {
            get { return this.mFileName; }
            set { this.mFileName = value; }
        }
        /// <summary>
        /// 设置媒体工作状态（“waiting”待机、“recing”录音、“pausing”暂停）
        /// </summary>
        public string Statu
        {
            // Read-only here, so only Start and Stop change the state.
            get { return this.mStatu; }
        }
        public string StatuText
        {
            get { return this.mStatuText; }
        }

        #endregion

        #region 函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public Recorder()
        {           
            InitializeComponent();
        }
        /// <summary>
        /// 根据状态设置图片
        /// </summary>
        private void StatuImg()
        {
            // Paused shows the start image because the next click resumes recording.
            switch (this.mStatu)
            {
                case "waiting":     //待机
                    this.mStatuText = "停止";
                    this.lblStart.Image = mImgStart;
                    break;
                case "recing":  //录音
                    this.mStatuText = "录音中";
                    this.lblStart.Image = mImgPause;
                    break;
                case "pausing": //暂停
                    this.mStatuText = "已暂停";
                    this.lblStart.Image = mImgStart;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// 设置录音信息
        /// </summary>
        /// <returns></returns>
        private bool InitRecord()
        {
            // Any earlier recorder is stopped before it is replaced, so its file is finished
            // first. SetFileName also creates a missing folder for the path.
            if (this.mFileName == null) return false;
            if (this.mRecord != null)
            {
                this.mRecord.RecStop();
                this.mRecord = null;
            }
            this.mRecord = new SoundRecord();
            this.mRecord.SetFileName(mFileName);
            return true;
        }
        #endregion

        #region 界面事件
  
        /// <summary>
        /// Start runs before Start_Click is raised, so subscribers see the new Statu.
        /// </summary>
        private void lblStart_Click(object sender, EventArgs e)
        {
            this.Start();
            if (this.Start_Click != null)
            {
                Start_Click(sender,e);
            }
        }

        /// <summary>
        /// The tooltip names what the next click will do: pause while recording, record otherwise.
        /// </summary>
        private void lblStart_MouseEnter(object sender, EventArgs e)
        {
            if (this.mStatu == "recing")
            {
                this.lblStart.Image = mImgPauseOver;
                this.toolTip1.SetToolTip(this.lblStart, "暂停");
            }
            else
            {
                this.lblStart.Image = mImgStartOver;
                this.toolTip1.SetToolTip(this.lblStart, "录音");
            }
        }

        private void lblStart_MouseLeave(object sender, EventArgs e)
        {
            if (this.mStatu == "recing")
            {
                this.lblStart.Image = mImgPause;
            }
            else
            {
                this.lblStart.Image = mImgStart;
            }
        }
        #endregion
        #region 功能函数
        /// <summary>
        /// 开始
        /// </summary>
        public void Start()
        {
            // Each call moves the state one step: waiting to recing, recing to pausing, and
            // pausing back to recing.
            switch (this.mStatu)
            {
                case "waiting":
                    // A failed start (no file name, no capture device or no buffer) drops the
                    // recorder and returns before StatuImg, so the state stays waiting.
                    if (!InitRecord() || !this.mRecord.RecStart())
                    {
                        this.mRecord = null;
                        return;
                    }
                    this.mStatu = "recing";
                    break;
                case "recing":
                    this.mRecord.RecPause();
                    this.mStatu = "pausing";
                    break;
                case "pausing":
                    this.mRecord.RecReStart();
                    this.mStatu = "recing";
                    break;
                default:
                    break;
            }
           
            StatuImg();
        }
        /// <summary>
        /// 停止
        /// </summary>
        public void Stop()
        {
            // With no take in progress only the image is refreshed. Otherwise the take is
            // finished, its file closed, and the control goes back to waiting.
            if (this.mRecord != null)
            {              
                this.mRecord.RecStop();
                mRecord = null;
                GC.Collect();
                this.mStatu = "waiting";
                this.mStatuText = "停止";               
            }
            StatuImg();
        }
        #endregion

        /// <summary>
        /// Sets the start image on load, so a replaced ImgStart shows before any state change.
        /// </summary>
        private void Recorder_Load(object sender, EventArgs e)
        {
             this.lblStart.Image=mImgStart;
        }
    }
}
