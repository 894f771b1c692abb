/*
 * Records from the first DirectSound capture device into a 16 kHz, 16-bit mono PCM WAV file.
 * RecStart sizes a circular capture buffer of 16 equal segments, places a notification at the end
 * of each one, writes a WAV header with zero sizes and starts looping capture. A separate thread
 * waits on the shared AutoResetEvent, and on each signal it copies to the file the whole segments
 * captured since the last copy. RecPause and RecStop also flush, and RecStop ends the thread,
 * patches the two header size fields and closes the file. The state string moves between
 * "waiting", "recing" and "pausing".
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;

using System.Threading;
using System.Runtime.CompilerServices;
using System.IO;
using Microsoft.DirectX.AudioVideoPlayback;
using Microsoft.DirectX.DirectSound;
using Microsoft.Win32;

namespace Sounds
{
   public  class SoundRecord
    {
      #region 常量定义
       /// <summary>
       /// Number of notification segments in the capture buffer. The same constant also supplies
       /// the 16 bits per sample and the 16-byte fmt chunk length.
       /// </summary>
       public const int cNotifyNum = 16;
        #endregion
       #region 录音对象
       /// <summary>
       /// Byte offset in the capture buffer where the next copy starts; it wraps modulo
       /// mBufferSize.
       /// </summary>
       private int mNextCaptureOffset;
       /// <summary>
       /// Bytes of audio written to the file so far, used for the header sizes in RecStop.
       /// </summary>
       private int mSampleCount;
       /// <summary>
       /// Bytes per segment and bytes in the whole buffer, both set in CreateCaptureBuffer.
       /// </summary>
       private int mNotifySize;
       private int mBufferSize;

       private FileStream mWaveFile;
       private BinaryWriter mWriter;

       private Capture mCapDev;
       private CaptureBuffer mRecBuffer;
       private Notify mNotify;
       private WaveFormat mWavFormat;

       private Thread mNotifyThread;
       private AutoResetEvent mNotificationEvent;
       #endregion
       #region 声明
       /// <summary>
       /// False when no capture device was found or opened, and RecStart then returns false.
       /// </summary>
       private bool Device;
       private string state;

       /// <summary>
       /// 录音设备状态（"waiting"等待，"recing"正在录音，"pausing"暂停）
       /// </summary>
       public string State
       {
           get { return this.state; }
       }

       private string mFileName = string.Empty;
       /// <summary>
       /// Names given to earlier recordings that MoveFile moved aside.
       /// </summary>
       private List<string> mTPlayList = new List<string>();
       private int mCount = new int();
       #endregion
        #region 功能
       #region 录音
        /// <summary>
        /// 创建录音实例
        /// </summary>
       public SoundRecord()
       {
           Device = InitCaptureDevice();  //初始化设备
           state = "waiting";             //录音状态
           mWavFormat = CreateWaveFormat(); //设置录音格式
       }
       /// <summary>
       /// 设置箱入文件
       /// </summary>
       /// <param name="filename"></param>
       public void SetFileName(string filename)
       {
           this.mFileName = filename;
           // Creates the folder part, everything up to the last backslash, when it is missing. A
           // bare file name has no folder part and is written to the working folder.
           string Path = filename.Substring(0, (filename.LastIndexOf("\\") + 1));
           if (Path != "" && !Directory.Exists(Path))
           {
               Directory.CreateDirectory(Path);
           }
       }
       /// <summary>
       /// 录音文件若重名
       /// </summary>
       /// <param name="FileName"></param>
       private void MoveFile(string FileName)
       {
           // Moves an existing file of the same name aside by appending a counter and ".wav".
           // Example: if "take.wav" and "take.wav0.wav" both exist, the loop records
           // "take.wav0.wav", tries "take.wav1.wav", and moves "take.wav" there; the counter then
           // restarts at 0.
           if (File.Exists(FileName))
           {
               string TNewFileName = FileName + mCount.ToString() + ".wav";
               while (File.Exists(TNewFileName))
               {
                   mTPlayList.Add(TNewFileName);
                   mCount++;
                   TNewFileName = FileName + mCount.ToString() + ".wav";
               }
               File.Move(FileName, TNewFileName);
               mTPlayList.Add(TNewFileName);
               mCount = 0;
           }
       }
       /// <summary>
       /// 删除录音文件
       /// </summary>
       private void DeleteFile()
       {
           if (this.mTPlayList == null) return;
           foreach (string sFileName in mTPlayList)
           {
               try
               {
                   if (File.Exists(sFileName))
                       File.Delete(sFileName);
               }
               catch
               { }
           }
       }
       /// <summary>
       /// 开始录音
       /// </summary>
       /// <returns>没有设备返回false反之true</returns>
       public bool RecStart()
       {
           // The order matters. The buffer must exist before notifications are attached to it. The
           // file is created only after both succeed, just before capture starts.
           if (!this.Device) return false;
           CreateCaptureBuffer();
           if (!InitNotifications()) return false;
           MoveFile(this.mFileName);
           CreateSoundFile();
           mRecBuffer.Start(true);
           state = "recing";
           return true;
       }
       /// <summary>
       /// 结束录音
       /// </summary>
       public void RecStop()
       {
           // Does nothing when not recording. Otherwise the notify thread is ended first (the field
           // is emptied before the event is set, so its loop ends after this wake-up), then the
           // remaining whole segments are flushed and the header sizes patched.
           AutoResetEvent notificationEvent = mNotificationEvent;
           if (state == "waiting")
           {
               return;
           }
           else if (notificationEvent != null)
           {
               mNotificationEvent = null;
               notificationEvent.Set();
               // Join waits for the thread's last flush to finish before the final flush below.
               mNotifyThread.Join();
           }             
               mRecBuffer.Stop();
               RecordCapturedData();
               // Offset 4 holds the RIFF size, which is the data bytes plus the 36 header bytes
               // after that field. Offset 40 holds the data size. For 32000 data bytes the two
               // values are 32036 and 32000.
               mWriter.Seek(4, SeekOrigin.Begin);
               mWriter.Write(mSampleCount + 36);
               mWriter.Seek(40, SeekOrigin.Begin);
               mWriter.Write(mSampleCount);

               mWriter.Close();
               mWaveFile.Close();
               mWriter = null;
               mWaveFile = null;

               notificationEvent.Close();
               mRecBuffer.Dispose();
               GC.Collect();
               state = "waiting";
       }
       /// <summary>
       /// 暂停录音
       /// </summary>
       public void RecPause()
       {
           // Acts only while recording. Setting the event wakes the notify thread so it flushes
           // too; the buffer is then stopped and the rest is flushed here. Because
           // RecordCapturedData is synchronized, the two flushes do not overlap.
           if (state != "recing") return;
           if (mNotificationEvent != null)
           {
               mNotificationEvent.Set();
           }           
           mRecBuffer.Stop();
           RecordCapturedData();
           state = "pausing";
       }
       /// <summary>
       /// 继续录音
       /// </summary>
       public void RecReStart()
       {
           // Reset clears any signal left over from RecPause that the notify thread has not yet
           // taken.
           if (state != "pausing") return;
           if (mNotificationEvent != null)
           {
               mNotificationEvent.Reset();
           }
           mRecBuffer.Start(true);            
           state = "recing";
       }       
       #endregion
        #region DirectSoundPrivateFun
        /// <summary>
        /// 初始化输入设备
        /// </summary>
       private bool InitCaptureDevice()
       {
           // Uses the first capture device listed. With none, a warning is shown and recording is
           // disabled.
           CaptureDevicesCollection devices = new CaptureDevicesCollection();
           Guid deviceGuid = Guid.Empty;
           if (devices.Count > 0)
           {
               deviceGuid = devices[0].DriverGuid;
           }
           else
           {
               MessageBox.Show("系统中没有音频捕捉设备", "警告");
               return false;
           }
           try
           {
               mCapDev = new Capture(deviceGuid);
           }
           catch (Microsoft.DirectX.DirectXException eDx)
           {
               MessageBox.Show(eDx.ToString());
               return false;
           }
           return true;
       }
       /// <summary>
       /// 设置录音格式
       /// </summary>
       /// <returns></returns>
       private WaveFormat CreateWaveFormat()
       {
           WaveFormat format = new WaveFormat();
           format.FormatTag = WaveFormatTag.Pcm; //采用PCM编码
           // 16000 samples per second times a 2-byte block gives an AverageBytesPerSecond of
           // 32000.
           format.SamplesPerSecond = 16000;//样本率(单位:赫兹)
           format.BitsPerSample = cNotifyNum;    //每个单个样本的比特数，16bit的PCM即为16
           format.Channels = 1;        //单声道为1，双声道则为2
           format.BlockAlign = (short)(format.Channels * (format.BitsPerSample / 8));//数据块的调节（即每次数据采样的大小(单位:Byte)）
           format.AverageBytesPerSecond = format.BlockAlign * format.SamplesPerSecond;//数据传送速率
           return format;
       }
       /// <summary>
       /// 录音数据块
       /// </summary>
       private void CreateCaptureBuffer()
       {
           CaptureBufferDescription bufferDescription = new CaptureBufferDescription();

           if (null != mNotify)
           {
               mNotify.Dispose();
               mNotify = null;
           }
           if (null != mRecBuffer)
           {
               mRecBuffer.Dispose();
               mRecBuffer = null;
           }

           // Each segment holds about one eighth of a second but at least 1024 bytes, rounded down
           // to whole blocks. With 32000 bytes per second, 32000 / 8 = 4000, which is above 1024
           // and already a multiple of 2. Segments are therefore 4000 bytes, and the buffer is
           // 64000 bytes, two seconds of audio.
           mNotifySize = (1024 > mWavFormat.AverageBytesPerSecond / 8) ? 1024 : (mWavFormat.AverageBytesPerSecond / 8);
           mNotifySize -= mNotifySize % mWavFormat.BlockAlign;
           mBufferSize = mNotifySize * cNotifyNum;

           bufferDescription.BufferBytes = mBufferSize;
           bufferDescription.Format = mWavFormat;

           try
           {
               // A failure here is swallowed and leaves mRecBuffer null, which InitNotifications
               // then reports.
               mRecBuffer = new CaptureBuffer(bufferDescription, mCapDev);
           }
           catch (System.Exception)
           {
           }
           // A new buffer is read from its start.
           mNextCaptureOffset = 0;
       }
       /// <summary>
       /// 初始化录音缓冲区
       /// </summary>
       /// <returns></returns>
       private bool InitNotifications()
       {
           if (null == mRecBuffer)
           {
               BaseView.MessageBoxForm.Show("找不到录音设备，请检查设备", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
               return false;
           }
           // A new event is made for each take. The thread is created only while mNotifyThread is
           // null, and it reads the event field on every pass of its loop.
           mNotificationEvent = new AutoResetEvent(false);
           if (mNotifyThread == null)
           {
               mNotifyThread = new Thread(WaitThread);
               mNotifyThread.Start();
           }
           BufferPositionNotify[] notifyPositions = new BufferPositionNotify[cNotifyNum + 1];
           for (int i = 0; i < cNotifyNum; i++)
           {
               // Each notification sits on the last byte of its segment; with 4000-byte segments
               // the offsets are 3999, 7999 and so on up to 63999. Only the first cNotifyNum
               // entries are filled and passed.
               notifyPositions[i].Offset = (mNotifySize * i) + mNotifySize - 1;
               notifyPositions[i].EventNotifyHandle = mNotificationEvent.Handle;
           }
           mNotify = new Notify(mRecBuffer);
           mNotify.SetNotificationPositions(notifyPositions, cNotifyNum);
           return true;
       }
       /// <summary>
       /// 录音
       /// </summary>
       [MethodImpl(MethodImplOptions.Synchronized)]
       private void RecordCapturedData()
       {
           // The notify thread and RecPause may call this at the same time; the calls run one after
           // the other, so each segment is read and written once. After a failed write the file is
           // closed, and later notifications write nothing.
           if (mWriter == null)
               return;
           byte[] CaptureData = null;
           int ReadPos, CapturePos, LockSize;
           mRecBuffer.GetCurrentPosition(out CapturePos, out ReadPos);
           // Counts the bytes between the last copy and the read position, wraps them around the
           // circular buffer and cuts them down to whole segments. Example with a 64000-byte
           // buffer and 4000-byte segments: next offset 60000 and read position 13000 give -47000
           // + 64000 = 17000, trimmed to 16000. After the copy the next offset is 76000 % 64000 =
           // 12000.
           LockSize = ReadPos - mNextCaptureOffset;
           if (LockSize < 0)
               LockSize += mBufferSize;
           LockSize -= (LockSize % mNotifySize);
           if (0 == LockSize)
               return;
           try
           {
               CaptureData = (byte[])mRecBuffer.Read(mNextCaptureOffset, typeof(byte), LockFlag.None, LockSize);
               mWriter.Write(CaptureData, 0, CaptureData.Length);
               mSampleCount += CaptureData.Length;
               mNextCaptureOffset += CaptureData.Length;
               mNextCaptureOffset %= mBufferSize; // Circular buffer

           }
           catch (Microsoft.DirectX.DirectXException)
           { return; }
           catch (System.Exception)
           {
               // On a write failure the file is closed without its header sizes, and the state
               // goes back to waiting.
               MessageBox.Show("向录音文件写入失败!");
               mWriter.Close();
               mWaveFile.Close();
               mWriter = null;
               mWaveFile = null;
               state = "waiting";
           }
       }
       /// <summary>
       /// 录音线程
       /// </summary>
       private void WaitThread()
       {
           while (true)
           {
               // The loop ends only when the event field is null; it is read once, as RecStop empties it.
               AutoResetEvent notificationEvent = mNotificationEvent;
               if (notificationEvent == null)
                   return;
               // Blocks until a segment notification or the Set from RecPause or RecStop arrives.
               // Each wake-up flushes whatever whole segments are ready.
               notificationEvent.WaitOne(-1, true);
               RecordCapturedData();
           }
       }
       /// <summary>
       /// 生成声音格式
       /// </summary>
       private void CreateSoundFile()
       {
           // FileMode.Create replaces any file at the path; MoveFile has already moved an earlier
           // one aside.
           mWaveFile = new FileStream(mFileName, FileMode.Create);
           mWriter = new BinaryWriter(mWaveFile);

           Char[] ChunkRiff = { 'R', 'I', 'F', 'F' };
           Char[] ChunkType = { 'W', 'A', 'V', 'E' };
           Char[] ChunkFmt = { 'f', 'm', 't', ' ' };
           Char[] ChunkData = { 'd', 'a', 't', 'a' };
           // Writes the 44-byte PCM WAV header in this order: "RIFF", a placeholder total size at
           // offset 4, and "WAVE". Then comes the 16-byte "fmt " chunk, with format 1 for PCM,
           // channels, sample rate, byte rate, block align and bits. Last is "data" with a
           // placeholder size at offset 40; RecStop patches both placeholders.
           short shPad = 1;
           int nFormatChunkLength = cNotifyNum;
           int nLength = 0;
           short shBytesPerSample = 0;

           // Bytes per sample frame, worked out from bits and channels; 16-bit mono gives 2, which
           // matches BlockAlign.
           if (8 == mWavFormat.BitsPerSample && 1 == mWavFormat.Channels)
           {
               shBytesPerSample = 1;
           }
           else if ((8 == mWavFormat.BitsPerSample && 2 == mWavFormat.Channels) || (cNotifyNum == mWavFormat.BitsPerSample && 1 == mWavFormat.Channels))
           {
               shBytesPerSample = 2;
           }
           else if (cNotifyNum == mWavFormat.BitsPerSample && 2 == mWavFormat.Channels)
           {
               shBytesPerSample = 4;
           }
           mWriter.Write(ChunkRiff);
           mWriter.Write(nLength);
           mWriter.Write(ChunkType);
           mWriter.Write(ChunkFmt);
           mWriter.Write(nFormatChunkLength);
           mWriter.Write(shPad);
           mWriter.Write(mWavFormat.Channels);
           mWriter.Write(mWavFormat.SamplesPerSecond);
           mWriter.Write(mWavFormat.AverageBytesPerSecond);
           mWriter.Write(shBytesPerSample);
           mWriter.Write(mWavFormat.BitsPerSample);
           mWriter.Write(ChunkData);
           mWriter.Write(0);
       }
        #endregion
        #endregion
    }
}
