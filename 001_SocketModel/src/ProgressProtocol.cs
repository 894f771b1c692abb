/*
 * Extends the base message with progress entries and a list of torrents; both lists start null.
 */
using System;
using System.Collections.Generic;

namespace SocketModel
{
    public class ProgressProtocol:CommonProtocol
    {
       // 进度列表
        public List<DownLoadProgress> listPro { get; set; }
        // 任务列表
       public  List<string>listTorrents { get; set; }
    }

    /// <summary>
    /// One progress record for the torrent named by TorrentPath.
    /// </summary>
    public class DownLoadProgress
    {
        public string TorrentPath { get; set; }
        public Double DouProgress { get; set; }
        public Double FileSize { get; set; }
    }
}
