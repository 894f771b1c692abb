/*
 * Appends each exception to error.log beside the program, with a timestamp and its full ToString
 * text including the stack trace. The lock keeps writers in this process from interleaving
 * entries.
 */
using System;
using System.IO;

namespace Lib.Utils
{
    /// <summary>
    /// 错误日志，写入程序目录下的error.log
    /// </summary>
    public class LogHelper
    {
        private static readonly object locker = new object();

        /// <summary>
        /// 记录异常
        /// </summary>
        public static void ErrorWinLog(Exception ex)
        {
            lock (locker)
            {
                File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "error.log"),
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + ex + Environment.NewLine);
            }
        }
    }
}
