/*
 * Length-prefixed framing for the TCP classes. Package writes the UTF-8 byte count as decimal
 * digits into a fixed 10-byte header and follows it with the body; the other methods walk a buffer
 * header by header to pull bodies back out. UnPackage(byte[]) is the server's splitter and returns
 * leftover bytes for the next read, GetFirstPackage serves the blocking client, and copybyte grows
 * the server's receive buffer. No state is kept between calls beyond the constant header size.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace NetSocket
{
    public class PackageTModel
    {
        /// <summary>
        /// Header width in bytes; an int has at most 10 decimal digits, so any length fits.
        /// </summary>
        private static int size = 10;

        /// <summary>
        /// 封包方法处理数据（TCPLengthMessage）
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        public static byte[] Package(string json)
        {
            byte[] msg = Encoding.UTF8.GetBytes(json);
            int lengthMsg = msg.Length;
            // Example: a 3-byte body gives the one-byte header "3"; the other nine header bytes
            // stay zero, giving a 13-byte frame.
            byte[] headMsg = Encoding.UTF8.GetBytes(lengthMsg.ToString());

            byte[] all = new byte[size + lengthMsg];
            headMsg.CopyTo(all, 0);
            msg.CopyTo(all, size);
            return all;
        }

        /// <summary>
        /// 解包方法处理数据（TCPLengthMessage）
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        public static Dictionary<string, bool> UnPackage(string json)
        {
            // Maps each body text to whether its frame was complete; an incomplete tail is stored
            // under the empty key with false, and a repeated body is kept once.
            Dictionary<string, bool> dic = new Dictionary<string, bool>();
            try
            {
                byte[] bz = Encoding.UTF8.GetBytes(json);
                int len = bz.Length;
                int offset = 0;
                while (offset != len)
                {
                    byte[] head = new byte[size];
                    int lastCount = len - offset;
                    // Fewer than 10 bytes left means a partial header, which is recorded as an
                    // incomplete entry.
                    if (lastCount >= size)
                    {
                        Array.Copy(bz, offset, head, 0, size);

                        int messageLen;

                        if (int.TryParse(Encoding.UTF8.GetString(head), out messageLen))
                        {
                            string msg = "";
                            bool flag = true;

                            // The body runs past the buffer, so messageLen is cut to the bytes
                            // present; the offset below then lands exactly on len and the loop
                            // ends.
                            if (lastCount < size + messageLen)
                            {
                                messageLen = lastCount - size;
                                flag = false;
                            }
                            else
                            {
                                byte[] buff = new byte[messageLen];
                                Array.Copy(bz, offset + size, buff, 0, messageLen);
                                msg = Encoding.UTF8.GetString(buff);
                            }

                            if (!dic.ContainsKey(msg))
                            {
                                dic.Add(msg, flag);
                            }

                            // Moves to the next header, e.g. from offset 0 past a 13-byte frame to
                            // offset 13.
                            offset += size + messageLen;
                            continue;
                        }
                        else
                        {
                            // A non-numeric header stops the walk, since frame boundaries can no
                            // longer be found.
                            dic.Add("", false);
                            break;
                        }
                    }
                    else
                    {
                        if (!dic.ContainsKey(""))
                        {
                            dic.Add("", false);
                        }
                        break;
                    }
                }

                return dic;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Collects every complete body into msgs and returns the bytes that still need more data,
        /// or null when nothing is left over.
        /// </summary>
        public static byte[] UnPackage(byte[] bytes, ref List<string> msgs)
        {
            byte[] ret = null;

            // A partial header is kept whole for the next read.
            if (bytes.Length < size)
            {
                return bytes;
            }

            string head = Encoding.UTF8.GetString(bytes, 0, size);
            int messageLen = 0;
            // If the header is not a number, no body is added and null is returned, so the caller
            // keeps no leftover.
            if (int.TryParse(head, out messageLen))
            {
                // messageLen now spans header plus body.
                messageLen += size;
                if (bytes.Length == messageLen)
                {
                    msgs.Add(Encoding.UTF8.GetString(bytes, size, bytes.Length - size));
                }
                else if (bytes.Length > messageLen)
                {
                    // Example: 18 bytes with header "3" form a 13-byte frame that yields "abc".
                    // The remaining 5 bytes recurse, hit the short-header case and come back as
                    // ret.
                    msgs.Add(Encoding.UTF8.GetString(bytes, size, messageLen - size));
                    byte[] nBytes = new byte[bytes.Length - messageLen];
                    Array.Copy(bytes, messageLen, nBytes, 0, bytes.Length - messageLen);
                    ret = UnPackage(nBytes, ref msgs);
                }
                else
                {
                    // The frame is not complete yet, so the whole buffer is returned for the next
                    // read to extend.
                    ret = bytes;
                }
            }

            return ret;
        }

        /// <summary>
        /// 拆包 获取第一个包json
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        public static string GetFirstPackage(string json)
        {
            // Takes text already decoded from UTF-8 and re-encodes it to find byte offsets;
            // returns the first complete body, or an empty string when the first frame is still
            // partial.
            try
            {
                byte[] bz = Encoding.UTF8.GetBytes(json);
                int len = bz.Length;
                int offset = 0;
                while (offset != len)
                {
                    byte[] head = new byte[size];
                    int lastCount = len - offset;
                    if (lastCount >= size)
                    {
                        Array.Copy(bz, offset, head, 0, size);
                        // int.Parse throws on a non-numeric header, and the catch below rethrows
                        // it to the caller.
                        int messageLen = int.Parse(Encoding.UTF8.GetString(head));

                        if (lastCount >= size + messageLen)
                        {
                            byte[] buff = new byte[messageLen];
                            Array.Copy(bz, offset + size, buff, 0, messageLen);
                            return Encoding.UTF8.GetString(buff);
                        }

                        // Jumping by all remaining bytes ends the loop, so only the first frame is
                        // ever examined.
                        offset += lastCount;

                    }
                    else
                    {
                        break;
                    }

                }
            }
            catch
            {
                throw;
            }

            return "";
        }

        /// <summary>
        /// 拷贝报文，获取完整报文
        /// </summary>
        /// <param name="lastBytes"></param>
        /// <param name="newBytes"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public static byte[] copybyte(byte[] lastBytes, byte[] newBytes, int length)
        {
            // Returns a new array of lastBytes followed by the first length bytes of newBytes; a
            // length of 4096 is taken as a full read and copies all of newBytes.
            byte[] bytes = null;

            if (lastBytes == null)
            {
                // 4096 matches StateObject.BufferSize, the receive buffer ServerSocket passes in.
                if (length == 4096)
                {
                    bytes = new byte[4096];
                    newBytes.CopyTo(bytes, 0);
                }
                else
                {
                    // Example: with no earlier data and length 300, the result is exactly the 300
                    // bytes read.
                    bytes = new byte[length];
                    byte[] newb = new byte[length];
                    Array.Copy(newBytes, newb, length);
                    newb.CopyTo(bytes, 0);
                }
            }
            else
            {
                if (length == 4096)
                {
                    bytes = new byte[lastBytes.Length + 4096];
                    lastBytes.CopyTo(bytes, 0);
                    newBytes.CopyTo(bytes, lastBytes.Length);
                }
                else
                {
                    byte[] newb = new byte[length];
                    Array.Copy(newBytes, newb, length);

                    // Example: 10 buffered bytes plus a 300-byte read give a 310-byte array.
                    bytes = new byte[lastBytes.Length + length];
                    lastBytes.CopyTo(bytes, 0);
                    newb.CopyTo(bytes, lastBytes.Length);
                }
            }

            return bytes;
        }
    }
}
