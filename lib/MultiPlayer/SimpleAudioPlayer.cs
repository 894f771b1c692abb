/*
 * Plays one audio file through DirectX AudioVideoPlayback and draws a filled speaker shape when no
 * background image is set. The path is stored by LoadMediaFile or MediaFile. PlayAudio creates a
 * fresh Audio object for that path, seeks to StartTime and starts it, and Stop disposes the object
 * and clears it. The type string is set to "playing" on start and "waiting" on stop. Reading Type
 * also drops it to "waiting" once the private Playing check finds playback over. A click toggles
 * between Stop and PlayAudio based on Type.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.DirectX.AudioVideoPlayback;

namespace MultiPlayer
{
    /// <summary>
    /// 简单音频播放控件：加载文件后播放、停止；点击控件在播放和停止之间切换。
    /// Type 为 "playing" 表示正在播放，"waiting" 表示没有播放
    /// </summary>
    public class SimpleAudioPlayer : Control
    {
        #region 字段

        /// <summary>
        /// Holds the Audio object only while playback has been started; Stop disposes it and sets
        /// it back to null.
        /// </summary>
        private Audio audio;
        private string mediaFile = "";
        private bool isCirclePlay;
        private int playLenth;
        private double startTime;
        private string type = "waiting";

        #endregion

        #region 属性

        /// <summary>
        /// 媒体文件路径（设置时不检查文件）
        /// </summary>
        public string MediaFile
        {
            get { return mediaFile; }
            // Null is stored as an empty string, for which File.Exists in PlayAudio returns false.
            set { mediaFile = value ?? ""; }
        }

        /// <summary>
        /// 是否循环播放
        /// </summary>
        public bool IsCirclePlay
        {
            get { return isCirclePlay; }
            set { isCirclePlay = value; }
        }

        /// <summary>
        /// 播放时长（秒），0 为放到结尾
        /// </summary>
        public int PlayLenth
        {
            get { return playLenth; }
            set { playLenth = value; }
        }

        /// <summary>
        /// 开始播放的位置（秒）
        /// </summary>
        public double StartTime
        {
            get { return startTime; }
            set { startTime = value; }
        }

        /// <summary>
        /// 播放状态："playing" 正在播放，"waiting" 没有播放；放完后自动回到 "waiting"
        /// </summary>
        public string Type
        {
            get
            {
                // The state is corrected on read, so a finished playback reports "waiting" without
                // any timer or event.
                if (type == "playing" && !Playing)
                {
                    type = "waiting";
                }
                return type;
            }
            set { type = value; }
        }

        /// <summary>
        /// 是否仍在播放：循环播放时直到停止，否则到文件结尾或播放时长为止
        /// </summary>
        private bool Playing
        {
            get
            {
                // Example with StartTime 10, PlayLenth 5 and Duration 60: position 14.9 counts as
                // playing and 15 does not. With PlayLenth 0, only the end of the file stops it.
                // With looping on, any live Audio object counts as playing.
                return audio != null && (isCirclePlay || (audio.CurrentPosition < audio.Duration
                    && (playLenth <= 0 || audio.CurrentPosition < startTime + playLenth)));
            }
        }

        #endregion

        public SimpleAudioPlayer()
        {
            // ResizeRedraw repaints on every resize so the speaker shape scales with the control;
            // SupportsTransparentBackColor allows a transparent BackColor.
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// 加载媒体文件（先停止正在播放的）
        /// </summary>
        public void LoadMediaFile(string path)
        {
            Stop();
            MediaFile = path;
        }

        /// <summary>
        /// 从 StartTime 开始播放已加载的文件；文件不存在时不播放
        /// </summary>
        public void PlayAudio()
        {
            // A missing file returns before Stop, so whatever is currently playing keeps going.
            if (!File.Exists(mediaFile))
            {
                return;
            }
            // Stop first, so the previous Audio object is disposed before a new one replaces it.
            Stop();
            audio = new Audio(mediaFile);
            audio.CurrentPosition = startTime;
            audio.Play();
            type = "playing";
        }

        /// <summary>
        /// 停止播放
        /// </summary>
        public void Stop()
        {
            if (audio != null)
            {
                audio.Stop();
                audio.Dispose();
                audio = null;
            }
            type = "waiting";
        }

        protected override void OnClick(EventArgs e)
        {
            // Type is read here instead of the field, so a playback that has already ended counts
            // as "waiting" and the click starts it again.
            if (Type == "playing")
            {
                Stop();
            }
            else
            {
                PlayAudio();
            }
            base.OnClick(e);
        }

        /// <summary>
        /// 没有背景图片时画一个喇叭
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (BackgroundImage != null)
            {
                return;
            }
            float w = ClientSize.Width;
            float h = ClientSize.Height;
            // Points are fractions of the client size; a 100×40 control gives (15,14), (35,14),
            // (60,6), (60,34), (35,26) and (15,26).
            PointF[] speaker =
            {
                new PointF(w * 0.15f, h * 0.35f), new PointF(w * 0.35f, h * 0.35f), new PointF(w * 0.6f, h * 0.15f),
                new PointF(w * 0.6f, h * 0.85f), new PointF(w * 0.35f, h * 0.65f), new PointF(w * 0.15f, h * 0.65f)
            };
            using (Brush brush = new SolidBrush(ForeColor))
            {
                e.Graphics.FillPolygon(brush, speaker);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Playback is released whether or not disposing is true.
            Stop();
            base.Dispose(disposing);
        }
    }
}
