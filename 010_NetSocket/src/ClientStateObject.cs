/*
 * Per-connection state holder that declares its own 4096-byte buffer, socket and text builder,
 * hiding the same-named members of BaseSocketState.
 */
using System.Text;
using System.Net.Sockets;

namespace NetSocket
{
    public class ClientStateObject: BaseSocketState
    {
        public const int BufferSize = 4096;

        public Socket workSocket = null;

        public byte[] buffer = new byte[BufferSize];

        public byte[] result = null;

        public StringBuilder sb = new StringBuilder();
    }
}
