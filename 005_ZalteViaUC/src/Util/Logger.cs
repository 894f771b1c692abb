/*
 * Thin wrapper that forwards exceptions and informational messages to LogLib's LogUtil.WriteLog.
 */
using System;
using LogLib;

namespace ZalteVia.Util
{
    /// <summary>
    /// 写运行日志（LogLib，程序目录下的 log.txt）
    /// </summary>
    public static class Logger
    {
        public static void LogError(Exception ex)
        {
            LogUtil.WriteLog(ex);
        }

        public static void LogInfo(string msg)
        {
            LogUtil.WriteLog(msg);
        }
    }
}
