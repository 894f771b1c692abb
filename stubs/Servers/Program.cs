// Stand-in start, not part of the program: starts the stand-ins of the servers that the programs
// reach, on 127.0.0.1 and the addresses of its own config (Servers.exe.config, the same settings as
// PeldaRix.exe.config): the version service and download host (UpdateServer.VersionServer,
// VersionServiceUrl) on the first folder named, the lesson service (LessonService.LessonServer,
// VersionFor1V1Url) on the second, and the center and message servers (NetServers, LocalIP,
// CenterServerPort, MsgServerAddress). They answer until the process is ended.
using System;
using System.Threading;

namespace Servers
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.WriteLine("Servers.exe <version folder> <lesson folder>");
                return 1;
            }
            new UpdateServer.VersionServer(args[0]).Start();
            new LessonService.LessonServer(args[1]).Start();
            new NetServers.CenterServer().Start();
            new NetServers.MsgServer().Start();
            Console.WriteLine("Stand-in servers started.");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
