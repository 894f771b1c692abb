/*
 * Per-connection buffers for the asynchronous server. StateObject redeclares BufferSize, buffer
 * and sb and hides the base members, so code typed as StateObject uses a 4096-byte buffer while
 * code typed as BaseSocketState sees the 4966-byte one.
 */
using System.Text;
using System.Net.Sockets;

namespace NetSocket
{
    // T状态对象client base..
    public class BaseSocketState
    {
        public Socket workSocket = null;

        public const int BufferSize = 4966;

        public byte[] buffer = new byte[BufferSize];

        public StringBuilder sb = new StringBuilder();

        public System.IO.MemoryStream Stream = new System.IO.MemoryStream();
    }

    // T状态对象client..
    public class StateObject : BaseSocketState
    {
        public Socket client = null;

        public const int BufferSize = 4096;

        public byte[] buffer = new byte[BufferSize];

        public byte[] result = null;

        public StringBuilder sb = new StringBuilder();
    }
}
