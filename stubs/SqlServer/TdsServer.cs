// Stand-in for SQL Server written for IxreZa's tests: TCP listener and one TDS 7.4 session per client.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SqlServer
{
    public class TdsServer
    {
        readonly Engine engine;
        int port;
        readonly List<TcpClient> clients = new List<TcpClient>();
        TcpListener listener;
        int nextSpid = 51;

        public TdsServer(Engine engine, int port) { this.engine = engine; this.port = port; }

        /// <summary>The port listened on (the one the system chose when 0 was asked for).</summary>
        public int Port => port;

        public void Start()
        {
            // Binds to the loopback address only, whereas SQL Server can accept connections on
            // every network interface.
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            port = ((IPEndPoint)listener.LocalEndpoint).Port;
            new Thread(AcceptLoop) { IsBackground = true, Name = "TDS listener" }.Start();
        }

        public void Stop()
        {
            listener?.Stop();
            lock (clients) { foreach (var c in clients) c.Close(); clients.Clear(); }
        }

        void AcceptLoop()
        {
            while (true)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (Exception) { return; } // stopped
                client.NoDelay = true;
                lock (clients) clients.Add(client);
                var connection = new TdsConnection(engine, client, Interlocked.Increment(ref nextSpid));
                new Thread(() =>
                {
                    try { connection.Run(); }
                    catch (Exception e) when (e is IOException || e is SocketException || e is ObjectDisposedException) { }
                    catch (Exception e) { Console.Error.WriteLine("TDS session failed: " + e); }
                    finally { connection.Close(); lock (clients) clients.Remove(client); }
                }) { IsBackground = true, Name = "TDS session" }.Start();
            }
        }
    }
}
