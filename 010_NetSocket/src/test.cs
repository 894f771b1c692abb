/*
 * Builds and reassembles length-prefixed messages: a four-byte length from BitConverter in machine
 * byte order, followed by the payload. SealedMsg adds or strips the prefix on a single array. test
 * collects received chunks in HugeBytes through PushBuffer and hands out complete messages through
 * GetOut. CurrentLen holds the length of the message at the front of HugeBytes, with 0 meaning its
 * header has not been read yet.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace NetSocket
{
    public sealed class SealedMsg
    {
        public static int SIZELEN = 4;

        public static byte[] SendMsgBytes(byte[] data)
        {
            int dataLen = data.Length;
            byte[] data2 = new byte[dataLen + SealedMsg.SIZELEN];

            byte[] len = BitConverter.GetBytes(dataLen);

            Buffer.BlockCopy(len, 0, data2, 0, SealedMsg.SIZELEN);
            Buffer.BlockCopy(data, 0, data2, SealedMsg.SIZELEN, data.Length);
            return data2;
        }

        public static byte[] RecvMsgBytes(byte[] data)
        {
            int dataLen = BitConverter.ToInt32(data, 0);
            // Rejects a negative length or one claiming more payload than the array holds after
            // the header; extra trailing bytes are allowed and ignored.
            if (dataLen < 0 || dataLen > data.Length - SealedMsg.SIZELEN)
            {
                throw new ArgumentException("Length header does not match the message size.", "data");
            }

            byte[] data2 = new byte[dataLen];
            Buffer.BlockCopy(data, 4, data2, 0, dataLen);

            return data2;
        }
    }

    public class test
    {
        #region net
        /// <summary>
        /// 数据缓存
        /// </summary>
        public const int BufferSize = 14000;
        /// <summary>
        /// Receive area: a caller fills it, then passes the byte count to PushBuffer, which copies
        /// that many bytes from its start.
        /// </summary>
        public byte[] Buffer = new byte[BufferSize];
        public List<byte> HugeBytes = new List<byte>();
        public int CurrentLen;
        /// <summary>
        /// 得到数据长度
        /// </summary>
        private void CheckBufferLen()
        {
            if (HugeBytes.Count >= SealedMsg.SIZELEN)
            {
                byte[] lenBytes = new byte[SealedMsg.SIZELEN];
                for (int i = 0; i < SealedMsg.SIZELEN; i++)
                {
                    lenBytes[i] = HugeBytes[i];
                }
                // With fewer than four bytes buffered, CurrentLen stays unchanged and the header
                // is read on a later PushBuffer.
                CurrentLen = BitConverter.ToInt32(lenBytes, 0);
            }
        }
        private byte[] ToMSLengthBytes(byte[] bye)
        {
            byte[] msLengthBytes = new byte[4];
            int count = 3;
            // Writes the input bytes in reverse order, with the first byte landing at index 3.
            foreach (var item in bye)
            {
                if (item >= 0x00)
                {
                    msLengthBytes[count] = item;
                }
                else
                {
                    msLengthBytes[count] = (byte)(0xff + item + 1);
                }
                count--;
            }
            return msLengthBytes;


        }
        public void PushBuffer(int len)
        {
            for (int i = 0; i < len; i++)
            {
                HugeBytes.Add(Buffer[i]);
            }
            if (CurrentLen == 0)
            {
                CheckBufferLen();
            }
        }
        /// <summary>
        /// 大数据分包
        /// </summary>
        /// <returns>是否请求一个完整数据</returns>
        public bool GetOut(out byte[] rets)
        {
            if (CurrentLen < 0)
            {
                throw new InvalidDataException("Length header is negative.");
            }
            // Waits until header plus payload are buffered; e.g. CurrentLen 10 needs 14 bytes, and
            // with 20 buffered it returns 10 bytes and leaves 6 for the next message.
            if ((long)CurrentLen + SealedMsg.SIZELEN > HugeBytes.Count)
            {
                rets = null;
                return false;
            }
            rets = new byte[CurrentLen];
            for (int i = 0; i < CurrentLen; i++)
            {
                rets[i] = HugeBytes[i + SealedMsg.SIZELEN];
            }
            HugeBytes.RemoveRange(0, SealedMsg.SIZELEN + CurrentLen);
            CurrentLen = 0;
            // Reads the next message's header from the leftover bytes right away, since PushBuffer
            // only does so while CurrentLen is 0.
            CheckBufferLen();
            return true;

        }
        #endregion
    }
}
