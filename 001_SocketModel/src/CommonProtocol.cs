/*
 * Base message carrying a kind, an error text and two paths; unset strings stay null.
 */
namespace SocketModel
{
    public class CommonProtocol
    {
        public CProtocolType Protocol { get; set; }
        public string ErrMsg { get; set; }
        public string TorrentPath { get; set; }
        public string SavePath { get; set; }
    }
}
