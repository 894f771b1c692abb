// Stand-in for Managed DirectX AudioVideoPlayback (Audio) and DirectXException: there is no sound
// device here. Audio reads the length from the WAV header (other files: their size at 128 kbit/s)
// and advances its position with the clock while playing; Ending is raised at the end. Like DirectX
// it keeps the file open (others may only read it) until Dispose.
// MultiPlayer.SimpleAudioPlayer plays through it too.
using System;
using System.IO;
using System.Text;
using System.Threading;

namespace Microsoft.DirectX
{
    public class DirectXException : Exception
    {
        public DirectXException(string message) : base(message)
        {
        }
    }
}

namespace Microsoft.DirectX.AudioVideoPlayback
{
    public class Audio : IDisposable
    {
        private double duration;
        private double position;
        private DateTime playStart;
        private bool playing;
        private Timer endTimer;
        private readonly SynchronizationContext context = SynchronizationContext.Current;
        private readonly FileStream file;

        public event EventHandler Stopping;
        public event EventHandler Ending;

        public Audio(string fileName)
        {
            file = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            using (BinaryReader reader = new BinaryReader(file, Encoding.ASCII, true))
            {
                duration = reader.BaseStream.Length / 16000.0;
                if (reader.BaseStream.Length < 12 || Encoding.ASCII.GetString(reader.ReadBytes(4)) != "RIFF")
                {
                    return;
                }
                reader.ReadBytes(8);
                int bytesPerSecond = 0;
                while (reader.BaseStream.Position + 8 <= reader.BaseStream.Length)
                {
                    string chunk = Encoding.ASCII.GetString(reader.ReadBytes(4));
                    int size = reader.ReadInt32();
                    if (chunk == "fmt ")
                    {
                        reader.ReadBytes(8);
                        bytesPerSecond = reader.ReadInt32();
                        reader.ReadBytes(size - 12);
                    }
                    else if (chunk == "data" && bytesPerSecond > 0)
                    {
                        duration = (double)Math.Min(size, reader.BaseStream.Length - reader.BaseStream.Position) / bytesPerSecond;
                        return;
                    }
                    else
                    {
                        reader.BaseStream.Seek(size, SeekOrigin.Current);
                    }
                }
            }
        }

        public double Duration
        {
            get { return duration; }
        }

        /// <summary>
        /// Seconds from the start.
        /// </summary>
        public double CurrentPosition
        {
            get { return playing ? Math.Min(duration, position + (DateTime.Now - playStart).TotalSeconds) : position; }
            set
            {
                position = value;
                playStart = DateTime.Now;
                if (playing)
                {
                    ScheduleEnd();
                }
            }
        }

        /// <summary>
        /// Hundredths of a decibel, -10000..0.
        /// </summary>
        public int Volume { get; set; }

        public void Play()
        {
            if (playing)
            {
                return;
            }
            playStart = DateTime.Now;
            playing = true;
            ScheduleEnd();
        }

        public void Pause()
        {
            position = CurrentPosition;
            playing = false;
            CancelEnd();
        }

        public void Stop()
        {
            playing = false;
            position = 0;
            CancelEnd();
            Raise(Stopping);
        }

        public void Dispose()
        {
            playing = false;
            CancelEnd();
            file.Dispose();
        }

        private void ScheduleEnd()
        {
            CancelEnd();
            endTimer = new Timer(s => End(), null, (long)Math.Max(0, (duration - position) * 1000), Timeout.Infinite);
        }

        private void CancelEnd()
        {
            if (endTimer != null)
            {
                endTimer.Dispose();
                endTimer = null;
            }
        }

        private void End()
        {
            if (context != null)
            {
                context.Post(s => Finish(), null);
            }
            else
            {
                Finish();
            }
        }

        private void Finish()
        {
            if (!playing)
            {
                return;
            }
            playing = false;
            position = duration;
            CancelEnd();
            Raise(Ending);
        }

        private void Raise(EventHandler handler)
        {
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
