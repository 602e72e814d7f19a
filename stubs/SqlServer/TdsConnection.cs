// Stand-in for SQL Server written for IxreZa's tests: one client's TDS 7.4 session (login, batches, RPC sp_executesql).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace SqlServer
{
    /// <summary>One client connection: PRELOGIN, LOGIN7, then SQL batches, RPCs and attentions until the client closes.</summary>
    class TdsConnection
    {
        const byte SqlBatch = 0x01, Rpc = 0x03, Attention = 0x06, Login7 = 0x10, PreLogin = 0x12;
        const int LoginPacketSize = 4096;
        readonly Engine engine;
        readonly TcpClient client;
        readonly Stream stream;
        readonly int spid;
        readonly TdsWriter w = new TdsWriter();
        readonly string serverName = Environment.MachineName;
        int packetSize = LoginPacketSize;
        Session session;
        string database;  // the current database the client was last told about

        public TdsConnection(Engine engine, TcpClient client, int spid)
        {
            this.engine = engine; this.client = client; this.spid = spid;
            stream = client.GetStream();
        }

        public void Close()
        {
            try { session?.Dispose(); } catch (Exception e) { Console.Error.WriteLine("closing a session failed: " + e.Message); }
            session = null;
            client.Close();
        }

        public void Run()
        {
            while (true)
            {
                byte[] message = ReadMessage(out byte type, out byte status);
                if (message == null) return;
                switch (type)
                {
                    case PreLogin: AnswerPreLogin(message); break;
                    case Login7: if (!Login(message)) return; break;
                    case SqlBatch:
                    case Rpc:
                        if (session == null) return;
                        Request(type, message, (status & 0x18) != 0); // RESETCONNECTION / RESETCONNECTIONSKIPTRAN
                        break;
                    // Sends a DONE with the attention bit and nothing more. Each request here runs
                    // to its end before the next message is read, so nothing is cancelled, unlike
                    // SQL Server, which stops the running batch.
                    case Attention: w.DoneToken(TdsWriter.Done, TdsWriter.DoneAttention, 0); Send(); break;
                    default: // e.g. transaction manager requests: not used by the program
                        // Other message types, such as transaction manager requests, get error
                        // 50000 here, while SQL Server carries them out.
                        w.Error(50000, 16, $"The SQL Server stand-in does not support TDS messages of type 0x{type:X2}.", serverName);
                        w.DoneToken(TdsWriter.Done, TdsWriter.DoneError, 0);
                        Send();
                        break;
                }
            }
        }

        /// <summary>Reads packets up to the one with the end-of-message bit; null when the client closed.</summary>
        byte[] ReadMessage(out byte type, out byte status)
        {
            var message = new MemoryStream();
            var header = new byte[8];
            type = status = 0;
            bool first = true;
            while (true)
            {
                if (!ReadFully(header, 8)) return null;
                if (first) { type = header[0]; status = header[1]; first = false; }
                int length = header[2] << 8 | header[3];
                var payload = new byte[Math.Max(0, length - 8)];
                if (!ReadFully(payload, payload.Length)) return null;
                message.Write(payload, 0, payload.Length);
                if ((header[1] & 0x01) != 0) return message.ToArray();
            }
        }

        bool ReadFully(byte[] buffer, int count)
        {
            for (int read = 0; read < count;)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n <= 0) return false;
                read += n;
            }
            return true;
        }

        void Send() => w.Send(stream, packetSize, spid);

        /// <summary>Answers the options the client sent, in its order: version, no encryption, instance OK, thread id, no MARS.</summary>
        void AnswerPreLogin(byte[] request)
        {
            var options = new List<byte>();
            for (int i = 0; i + 4 < request.Length && request[i] != 0xFF; i += 5)
                if (request[i] <= 4) options.Add(request[i]);
            foreach (byte required in new byte[] { 0, 1 }) if (!options.Contains(required)) options.Insert(required, required);
            var values = new List<byte[]>();
            // Encryption is always answered as not supported, so no TLS handshake follows, whereas
            // SQL Server can negotiate or require encryption.
            foreach (byte o in options)
                values.Add(o == 0 ? new byte[] { 13, 0, 0x0F, 0xA0, 0, 0 }   // version 13.0.4000.0
                         : o == 1 ? new byte[] { 0x02 }                      // encryption not supported
                         : o == 3 ? new byte[0]                              // thread id: none
                         : new byte[] { 0 });                                // instance OK / MARS off
            int offset = options.Count * 5 + 1;
            for (int i = 0; i < options.Count; i++) { w.Byte(options[i]); w.UShortBE(offset); w.UShortBE(values[i].Length); offset += values[i].Length; }
            w.Byte(0xFF);
            foreach (var v in values) w.Bytes(v);
            Send();
        }

        bool Login(byte[] message)
        {
            var r = new TdsReader(message);
            int requestedSize = BitConverter.ToInt32(message, 8);
            string user = r.LoginString(40), password = r.LoginString(44, true), db = r.LoginString(68);
            try
            {
                if (!engine.CheckLogin(user, password)) throw new SqlError(18456, 14, $"Login failed for user '{user}'.");
                if (!string.IsNullOrEmpty(db) && !engine.HasDatabase(db))
                    throw new SqlError(4060, 11, $"Cannot open database \"{db}\" requested by the login. The login failed.");
                session = engine.Open(user, db);
            }
            catch (Exception e)
            {
                var error = e as SqlError;
                w.Error(error?.Number ?? 18456, error?.Class ?? 14, e.Message, serverName);
                w.DoneToken(TdsWriter.Done, TdsWriter.DoneError, 0);
                Send();
                return false;
            }
            database = session.CurrentDatabase;
            int newSize = requestedSize >= 512 && requestedSize <= 32767 ? requestedSize : LoginPacketSize;
            w.EnvChange(1, database, "master");
            w.EnvCollation();
            w.EnvChange(4, newSize.ToString(), LoginPacketSize.ToString());
            w.LoginAck();
            w.DoneToken(TdsWriter.Done, 0, 0);
            Send();
            packetSize = newSize;
            return true;
        }

        /// <summary>Runs a SQL batch or an RPC and sends its results, or its error.</summary>
        void Request(byte type, byte[] message, bool reset)
        {
            bool rpc = type == Rpc;
            byte done = rpc ? TdsWriter.DoneInProc : TdsWriter.Done;
            string told = database;
            try
            {
                if (reset) session.Reset();
                var r = new TdsReader(message);
                r.SkipAllHeaders();
                string sql;
                var parameters = new List<KeyValuePair<string, object>>();
                if (!rpc) sql = r.Unicode((message.Length - r.Pos) / 2);
                else sql = ReadRpc(r, parameters);

                var sets = session.Execute(sql, parameters, out int rowsAffected);
                TellDatabase();
                // rows changed by DML: a DONE with the count bit (and a command other than SELECT) ahead of the result sets
                if (rowsAffected >= 0) w.DoneToken(done, (ushort)(TdsWriter.DoneCount | (rpc || sets.Count > 0 ? TdsWriter.DoneMore : 0)), rowsAffected);
                for (int i = 0; i < sets.Count; i++) w.Result(sets[i], done, rpc || i < sets.Count - 1);
                // The return status is always 0 and no RETURNVALUE tokens follow, so output
                // parameters and a procedure's own return value never reach the client, unlike SQL
                // Server.
                if (rpc) { w.ReturnStatus(0); w.DoneToken(TdsWriter.DoneProc, 0, 0); }
                else if (sets.Count == 0 && rowsAffected < 0) w.DoneToken(TdsWriter.Done, 0, 0);
            }
            catch (Exception e)
            {
                var error = e as SqlError;
                w.Clear(); database = told; // drop a half-written answer
                TellDatabase();
                w.Error(error?.Number ?? 50000, error?.Class ?? 16, e.Message, serverName);
                w.DoneToken(rpc ? TdsWriter.DoneProc : TdsWriter.Done, TdsWriter.DoneError, 0);
            }
            Send();
        }

        /// <summary>ENVCHANGE(database) when the batch changed the session's database.</summary>
        void TellDatabase()
        {
            string now = session.CurrentDatabase;
            if (now != database) { w.EnvChange(1, now, database); database = now; }
        }

        /// <summary>Reads an RPC call; returns the statement (sp_executesql's @stmt) and fills the named parameters.</summary>
        static string ReadRpc(TdsReader r, List<KeyValuePair<string, object>> parameters)
        {
            int nameLength = r.UShort();
            // Only ProcID 10 is accepted here; SQL Server also runs the other procedures called by
            // ID, such as sp_prepare and sp_execute.
            string proc = nameLength != 0xFFFF ? r.Unicode(nameLength) : r.UShort() == 10 ? "sp_executesql"
                : throw new SqlError(50000, 16, "The SQL Server stand-in only supports sp_executesql among the system procedures.");
            r.UShort(); // option flags
            var all = new List<KeyValuePair<string, object>>();
            while (!r.AtEnd && r.Peek() < 0x80) all.Add(r.Parameter()); // 0x80/0xFE/0xFF would start a further batched RPC: not used
            if (proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) || proc.EndsWith(".sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                if (all.Count == 0) throw new SqlError(201, 16, "Procedure or function 'sp_executesql' expects parameter '@statement', which was not supplied.");
                parameters.AddRange(all.GetRange(Math.Min(2, all.Count), Math.Max(0, all.Count - 2)));
                return all[0].Value as string ?? "";
            }
            // a stored procedure called by name (CommandType.StoredProcedure): EXEC name @a = @a, ...
            parameters.AddRange(all);
            var sb = new StringBuilder("EXEC ").Append(proc);
            for (int i = 0; i < all.Count; i++) sb.Append(i == 0 ? " " : ", ").Append(all[i].Key).Append(" = ").Append(all[i].Key);
            return sb.ToString();
        }
    }
}
