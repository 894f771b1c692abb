/*
 * Frames payloads between a fixed four-byte begin marker and the same four bytes reversed as an
 * end marker. MakeUpDataPack wraps a payload. ReadFirstFullData uses FindFirstIndex to locate the
 * first begin marker and the first end marker, then cuts out the bytes between them with SubBytes.
 * The state overload also consumes the frame, leaving only the bytes after the end marker in the
 * state's stream, while the array overload only reads.
 */
using System.IO;

namespace NetSocket
{
    public class SocketPack
    {
        public static byte[] ReadFirstFullData(BaseSocketState state)
        {
            byte[] _buffer = state.Stream.ToArray();
            int firstindex = FindFirstIndex(_buffer, _beginFlag);
            int endfirstindex = FindFirstIndex(_buffer, _endFlag);
            if (firstindex == -1 || endfirstindex == -1)
            {
                return null;
            }
            // Example: markers at 0 and 9 in a 17-byte buffer give the payload at offset 4 with
            // length 9-0-4=5, and the remainder at offset 13 with length 17-9-4=4.
            byte[] l_fulldata = SubBytes(_buffer, firstindex + _beginFlag.Length, endfirstindex - firstindex - _beginFlag.Length);
            byte[] l_remaindata = SubBytes(_buffer, endfirstindex + _endFlag.Length, _buffer.Length - endfirstindex - _endFlag.Length);
            // The old stream is replaced by a fresh one that holds only the remainder, so the next
            // call starts at the next frame; any bytes before the begin marker are dropped.
            state.Stream.Close();
            state.Stream.Dispose();
            state.Stream = new MemoryStream();
            if (l_remaindata.Length > 0)
            {
                state.Stream.Write(l_remaindata, 0, l_remaindata.Length);
            }
            return l_fulldata;
        }

        public static byte[] ReadFirstFullData(byte[] rdata)
        {
            byte[] _buffer = rdata;
            int firstindex = FindFirstIndex(_buffer, _beginFlag);
            int endfirstindex = FindFirstIndex(_buffer, _endFlag);
            if (firstindex == -1 || endfirstindex == -1)
            {
                return null;
            }
            byte[] l_fulldata = SubBytes(_buffer, firstindex + _beginFlag.Length, endfirstindex - firstindex - _beginFlag.Length);
            return l_fulldata;
        }

        public static byte[] MakeUpDataPack(byte[] data)
        {
            System.Collections.Generic.List<byte> l_data = new System.Collections.Generic.List<byte>();
            l_data.AddRange(_beginFlag);
            l_data.AddRange(data);
            l_data.AddRange(_endFlag);
            return l_data.ToArray();
        }

        private static int FindFirstIndex(byte[] array, byte[] pattern)
        {
            if (pattern.Length > array.Length)
            {
                return -1;
            }

            // Number of start positions where the whole pattern still fits, e.g. 10 bytes and a
            // 4-byte pattern give offsets 0 to 6; the first full match is returned.
            int ll = array.Length - pattern.Length + 1;
            for (int i = 0; i < ll; i++)
            {
                for (int j = 0; j < pattern.Length; j++)
                {
                    if (array[i + j] != pattern[j])
                    {
                        break;
                    }
                    else if (j == pattern.Length - 1)
                    {
                        return i;
                    }
                }
            }
            return -1;
        }

        private static byte[] SubBytes(byte[] array, int index, int length)
        {
            // Only a length longer than the whole array yields null; the copy reads array[index]
            // through array[index+length-1].
            if (length > array.Length)
            {
                return null;
            }

            byte[] l_bytes = new byte[length];
            for (int i = 0; i < length; i++)
            {
                l_bytes[i] = array[i + index];
            }
            return l_bytes;
        }

        private static byte[] _beginFlag = new byte[] { 0x57, 0x0C, 0x4E, 0x09 };
        private static byte[] _endFlag = new byte[] { 0x09, 0x4E, 0x0C, 0x57 };
    }
}
