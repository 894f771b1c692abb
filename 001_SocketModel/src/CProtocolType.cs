/*
 * Enumerates message kinds; an unset CommonProtocol.Protocol defaults to KeepAlive, value zero.
 */
using System;

namespace SocketModel
{
    public enum CProtocolType
    {
        KeepAlive,
        Add,
        AddProTask,
        Pause,
        Restart,
        Cancel,
        DelConfig,
        Progress,
    }

}
