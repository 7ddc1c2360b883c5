// Stand-in for the application server's message socket: command line and start-up.
// mono bin/ZrSocketServer.exe [--port 5081]
using System;
using System.Threading;

namespace ZrSocketServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 5081;
            if (args.Length == 2 && args[0] == "--port" && int.TryParse(args[1], out int p))
                port = p;
            else if (args.Length != 0)
            {
                Console.Error.WriteLine("usage: ZrSocketServer.exe [--port 5081]");
                return 1;
            }
            using (var relay = new SocketRelay(port))
            {
                relay.Start();
                Console.WriteLine("ZrSocketServer (stand-in) listening on 127.0.0.1:" + port);
                var stop = new ManualResetEvent(false);
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
                stop.WaitOne();
            }
            return 0;
        }
    }
}
