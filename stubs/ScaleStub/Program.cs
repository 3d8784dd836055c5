// Stand-in for a weighing scale, used for trying and testing the program. It is not the real
// device: it only answers the program's TCP protocol and keeps what it is sent in memory.
using System;
using System.Threading;

namespace ScaleStub
{
    public static class Program
    {
        const string Usage =
            "usage: ScaleStub.exe [--ip 127.0.0.1] [--port 3001] [--data-port 5001] [--records file.json]";

        public static int Main(string[] args)
        {
            string ip = "127.0.0.1", records = null;
            int port = 3001, dataPort = 5001;
            for (int i = 0; i < args.Length; i++)
            {
                string a = args[i];
                if (a == "-h" || a == "--help") { Console.WriteLine(Usage); return 0; }
                if (i + 1 >= args.Length) { Console.Error.WriteLine(Usage); return 2; }
                string v = args[++i];
                if (a == "--ip") ip = v;
                else if (a == "--port" && int.TryParse(v, out port)) { }
                else if (a == "--data-port" && int.TryParse(v, out dataPort)) { }
                else if (a == "--records") records = v;
                else { Console.Error.WriteLine("bad argument: " + a + "\n" + Usage); return 2; }
            }

            var server = new ScaleServer();
            server.Start(ip, port, dataPort, records);
            var stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            stop.WaitOne();
            server.Stop();
            return 0;
        }
    }
}
