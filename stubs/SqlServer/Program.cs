// Stand-in for SQL Server written for IxreZa's tests: starts the TDS server over the engine's data folder.
using System;
using System.IO;
using System.Threading;

namespace SqlServer
{
    static class Program
    {
        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 5432;
            string folder = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            var server = new TdsServer(new Engine(folder), port);
            server.Start();
            Console.WriteLine($"listening on 127.0.0.1:{server.Port}");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
