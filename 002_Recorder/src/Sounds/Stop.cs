/*
 * A stop button control with no playback or recording logic of its own. It only raises Stop_Click
 * when its label is clicked, and the host stops whatever it drives. The label shows the stop image
 * at rest and the hover image while the pointer is over it. From construction onward the control's
 * size follows the stop image.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sounds
{
    public partial class Stop : UserControl
    {
        private Image mImgStop = global::Recorder.Properties.Resources.R_Stop;
        private Image mImgStopOver = global::Recorder.Properties.Resources.R_StopOver;
        /// <summary>
        /// 暂停按钮停止
        /// </summary>
        public event EventHandler Stop_Click;


        public Stop()
        {
            InitializeComponent();
            // Sizes the control from the default stop image at construction, replacing the
            // designer's 69 by 69.
            this.Width = mImgStop.Width;
            this.Height = mImgStop.Height;
        }
         #region 属性
        /// <summary>
        /// 停止按钮图片
        /// </summary>
        public Image ImgStop
        {
            set
            {
                if (value == null)
                {
                    mImgStop = global::Recorder.Properties.Resources.R_Stop;
                }
                else
                {
                    mImgStop = value;
                }
                this.Width = mImgStop.Width;
                this.Height = mImgStop.Height;
                this.lblStop.Image = mImgStop;
                this.Invalidate();
            }
            get { return mImgStop; }
        }
        /// <summary>
        /// Sets the hover image that lblStop_MouseEnter shows; a null value restores the default
        /// resource.
        /// </summary>
        public Image ImgStartOver
        {
            set
            {
                if (value == null)
                {
                    mImgStopOver = global::Recorder.Properties.Resources.R_StopOver;
                }
                else
                {
                    mImgStopOver = value;
                }
            }
            get { return mImgStopOver; }
        }
        #endregion


        private void lblStop_Click(object sender, EventArgs e)
        {
            // Raised with the label as sender; nothing happens when no handler is attached.
            if(this.Stop_Click !=null)
            {
                Stop_Click(sender,e);
            }
        }

        private void lblStop_MouseEnter(object sender, EventArgs e)
        {
            this.lblStop.Image = mImgStopOver;
        }

        private void lblStop_MouseLeave(object sender, EventArgs e)
        {
            this.lblStop.Image = mImgStop;
        }

        private void Stop_Load(object sender, EventArgs e)
        {

        }
    }
}
