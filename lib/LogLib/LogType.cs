using System;

namespace LogLib
{
    /// <summary>
    /// 日志类别
    /// </summary>
    public enum LogType
    {
        Info,
        Error
    }
}
