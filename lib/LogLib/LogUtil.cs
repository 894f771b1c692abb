/*
 * Appends timestamped entries tagged Info or Error to log.txt in the program directory. Plain
 * messages are written as Info, and exceptions as their ToString text under Error. Every overload
 * ends in one method whose lock serialises writes within this process.
 */
using System;
using System.IO;

namespace LogLib
{
    /// <summary>
    /// 运行日志，追加写入程序目录下的 log.txt
    /// </summary>
    public class LogUtil
    {
        private static readonly object locker = new object();

        public static void WriteLog(string msg)
        {
            WriteLog(msg, LogType.Info);
        }

        public static void WriteLog(Exception ex)
        {
            WriteLog(ex.ToString(), LogType.Error);
        }

        public static void WriteLog(string msg, LogType type)
        {
            lock (locker)
            {
                File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log.txt"),
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " [" + type + "] " + msg + Environment.NewLine);
            }
        }
    }
}
