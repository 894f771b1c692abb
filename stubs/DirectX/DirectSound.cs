// Stand-in for Managed DirectX DirectSound capture: there is no microphone here. The one capture
// device delivers silence at the requested format; the capture position advances with the clock
// and the notification events are set as each segment of the buffer fills.
using System;
using System.Threading;
using Microsoft.Win32.SafeHandles;

namespace Microsoft.DirectX.DirectSound
{
    public struct DeviceInformation
    {
        public Guid DriverGuid;
    }

    public class CaptureDevicesCollection
    {
        public int Count
        {
            // This stub always reports one capture device, unlike DirectSound, which enumerates
            // the devices that are present.
            get { return 1; }
        }

        public DeviceInformation this[int index]
        {
            // This stub ignores the index and returns an empty driver GUID, unlike DirectSound,
            // which gives the real device's details.
            get { return new DeviceInformation(); }
        }
    }

    public class Capture
    {
        public Capture(Guid driverGuid)
        {
        }
    }

    public enum WaveFormatTag
    {
        Pcm = 1
    }

    public struct WaveFormat
    {
        public WaveFormatTag FormatTag;
        public int SamplesPerSecond;
        public short BitsPerSample;
        public short Channels;
        public short BlockAlign;
        public int AverageBytesPerSecond;
    }

    public class CaptureBufferDescription
    {
        public int BufferBytes;
        public WaveFormat Format;
    }

    public enum LockFlag
    {
        None = 0
    }

    public struct BufferPositionNotify
    {
        public int Offset;
        public IntPtr EventNotifyHandle;
    }

    public class CaptureBuffer : IDisposable
    {
        private readonly CaptureBufferDescription desc;
        private long captured;
        private DateTime startTime;
        private bool running;

        public CaptureBuffer(CaptureBufferDescription description, Capture capture)
        {
            desc = description;
        }

        internal CaptureBufferDescription Description
        {
            get { return desc; }
        }

        internal bool Running
        {
            get { return running; }
        }

        /// <summary>
        /// Bytes captured since the buffer was first started, in whole blocks.
        /// </summary>
        internal long Captured
        {
            get
            {
                long total = captured;
                if (running)
                {
                    total += (long)((DateTime.Now - startTime).TotalSeconds * desc.Format.AverageBytesPerSecond);
                }
                return total - total % desc.Format.BlockAlign;
            }
        }

        /// <summary>
        /// This stub ignores looping and always wraps round the buffer, whereas DirectSound without
        /// looping stops at the buffer's end.
        /// </summary>
        public void Start(bool looping)
        {
            startTime = DateTime.Now;
            running = true;
        }

        /// <summary>
        /// Once Stop returns no notification event is set any more: a check under way ends first.
        /// </summary>
        public void Stop()
        {
            lock (this)
            {
                captured = Captured;
                running = false;
            }
        }

        public void GetCurrentPosition(out int capturePosition, out int readPosition)
        {
            capturePosition = readPosition = (int)(Captured % desc.BufferBytes);
        }

        public Array Read(int bufferStartingLocation, Type returnedDataType, LockFlag flag, params int[] ranks)
        {
            // This stub returns ranks[0] zero bytes whatever the start, unlike DirectSound, which
            // returns the captured samples.
            return new byte[ranks[0]];
        }

        public void Dispose()
        {
            running = false;
        }
    }

    public class Notify : IDisposable
    {
        private readonly CaptureBuffer buffer;
        private BufferPositionNotify[] positions;
        private long passed;
        private Timer timer;

        public Notify(CaptureBuffer buffer)
        {
            this.buffer = buffer;
        }

        public void SetNotificationPositions(BufferPositionNotify[] positionArray, int count)
        {
            positions = new BufferPositionNotify[count];
            Array.Copy(positionArray, positions, count);
            passed = buffer.Captured;
            timer = new Timer(s => { lock (buffer) Check(); }, null, 20, 20);
        }

        /// <summary>
        /// Sets the event of every notification position the capture has passed since the last check.
        /// </summary>
        private void Check()
        {
            if (!buffer.Running)
            {
                return;
            }
            long now = buffer.Captured;
            int size = buffer.Description.BufferBytes;
            foreach (BufferPositionNotify p in positions)
            {
                long lap = passed - passed % size + p.Offset;
                if ((lap >= passed && lap < now) || (lap + size >= passed && lap + size < now))
                {
                    EventWaitHandle handle = new EventWaitHandle(false, EventResetMode.AutoReset);
                    handle.SafeWaitHandle = new SafeWaitHandle(p.EventNotifyHandle, false);
                    handle.Set();
                }
            }
            passed = now;
        }

        public void Dispose()
        {
            if (timer != null)
            {
                timer.Dispose();
            }
        }
    }
}
