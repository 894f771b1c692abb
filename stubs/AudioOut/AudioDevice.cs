// Stand-in for the sound output that MultiPlayer.SimpleAudioPlayer plays through (a Windows
// media-playback device). No sound is made: the device only keeps the play state for as long
// as the file would play. Length of a WAV file: its data chunk size divided by the byte rate in
// its "fmt " chunk. Any other file (mp3, wma, ...) is taken as 128 kbit/s: file size / 16000
// seconds.
using System;
using System.IO;
using System.Text;

namespace AudioOut
{
    /// <summary>
    /// 放音设备（替身）：只记录播放状态，按文件时长计时
    /// </summary>
    public class AudioDevice
    {
        private DateTime endTime;
        private bool loop;
        private bool playing;

        /// <summary>
        /// 是否正在播放：循环播放时直到停止，否则到时长为止
        /// </summary>
        public bool Playing
        {
            get { return playing && (loop || DateTime.Now < endTime); }
        }

        /// <summary>
        /// 文件时长（秒）
        /// </summary>
        public static double GetLength(string file)
        {
            using (BinaryReader br = new BinaryReader(File.OpenRead(file)))
            {
                long size = br.BaseStream.Length;
                if (size >= 12 && Encoding.ASCII.GetString(br.ReadBytes(4)) == "RIFF")
                {
                    br.ReadInt32();
                    if (Encoding.ASCII.GetString(br.ReadBytes(4)) == "WAVE")
                    {
                        int byteRate = 0;
                        while (br.BaseStream.Position + 8 <= size)
                        {
                            string id = Encoding.ASCII.GetString(br.ReadBytes(4));
                            long chunk = br.ReadUInt32();
                            long next = br.BaseStream.Position + chunk + (chunk & 1);
                            if (id == "fmt " && chunk >= 12)
                            {
                                br.ReadBytes(8);
                                byteRate = br.ReadInt32();
                            }
                            else if (id == "data" && byteRate > 0)
                            {
                                return (double)Math.Min(chunk, size - br.BaseStream.Position) / byteRate;
                            }
                            br.BaseStream.Position = next;
                        }
                    }
                }
                return size / 16000.0;
            }
        }

        /// <summary>
        /// 播放文件
        /// </summary>
        /// <param name="file">文件</param>
        /// <param name="start">开始位置（秒）</param>
        /// <param name="length">播放时长（秒），0 为放到结尾</param>
        /// <param name="loop">是否循环播放</param>
        public void Play(string file, double start, double length, bool loop)
        {
            double seconds = Math.Max(0, GetLength(file) - start);
            if (length > 0)
            {
                seconds = Math.Min(seconds, length);
            }
            endTime = DateTime.Now.AddSeconds(seconds);
            this.loop = loop;
            playing = true;
        }

        /// <summary>
        /// 停止
        /// </summary>
        public void Stop()
        {
            playing = false;
        }
    }
}
