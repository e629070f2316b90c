// SQL Server stand-in for CMS: a small TDS server on 127.0.0.1 for System.Data.SqlClient, keeping each
// database in an SQLite file (<data-folder>/<db>.db). It is a test double for running CMS on Linux,
// not SQL Server: it understands the T-SQL that CMS sends and translates it to SQLite.
// Usage: SqlServer <port> <data-folder>
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServerStandIn
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 2 || !int.TryParse(args[0], out int port))
            {
                Console.Error.WriteLine("usage: SqlServer <port> <data-folder>");
                return 2;
            }
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            SQLitePCL.Batteries_V2.Init();
            Session.DataDir = Path.GetFullPath(args[1]);
            Directory.CreateDirectory(Session.DataDir);
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("listening on 127.0.0.1:" + port);
            Console.Out.Flush();
            while (true)
            {
                var client = listener.AcceptTcpClient();
                new Thread(() => new Connection(client).Run()) { IsBackground = true }.Start();
            }
        }
    }

    /// <summary>One client connection: TDS packets in, TDS packets out.</summary>
    class Connection
    {
        static int nextSpid = 51;
        readonly TcpClient client;
        readonly NetworkStream ns;
        readonly Session session = new Session();
        readonly int spid = Interlocked.Increment(ref nextSpid);
        int packetSize = 4096;
        byte packetId;

        public Connection(TcpClient c) { client = c; client.NoDelay = true; ns = c.GetStream(); }

        bool ReadExact(byte[] b, int n)
        {
            int got = 0;
            while (got < n) { int k = ns.Read(b, got, n - got); if (k <= 0) return false; got += k; }
            return true;
        }

        /// <summary>Reads one message (all packets up to end-of-message).</summary>
        bool Read(out int type, out int status, out byte[] data)
        {
            type = status = 0; data = null;
            var ms = new MemoryStream(); var h = new byte[8]; bool first = true;
            while (true)
            {
                if (!ReadExact(h, 8)) return false;
                int len = (h[2] << 8) | h[3];
                if (len < 8) return false;
                var body = new byte[len - 8];
                if (!ReadExact(body, body.Length)) return false;
                if (first) { type = h[0]; status = h[1]; first = false; }
                if (h[0] == 6 && type != 6) continue; // an attention inside a message: answered when the message is done
                ms.Write(body, 0, body.Length);
                if ((h[1] & 1) != 0) break;
            }
            data = ms.ToArray();
            return true;
        }

        void Send(byte[] payload)
        {
            int max = packetSize - 8, off = 0;
            do
            {
                int n = Math.Min(max, payload.Length - off);
                bool last = off + n >= payload.Length;
                var p = new byte[n + 8];
                p[0] = 4; p[1] = (byte)(last ? 1 : 0); p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8);
                p[4] = (byte)(spid >> 8); p[5] = (byte)spid; p[6] = ++packetId; p[7] = 0;
                Array.Copy(payload, off, p, 8, n);
                ns.Write(p, 0, p.Length);
                off += n;
            } while (off < payload.Length);
        }

        public void Run()
        {
            try
            {
                while (Read(out int type, out int status, out byte[] data))
                {
                    var w = new TdsWriter();
                    bool close = false;
                    switch (type)
                    {
                        case 0x12: PreLogin(w); break;
                        case 0x10: close = !Login(data, w); break;
                        case 0x01:
                            {
                                if ((status & 0x18) != 0) session.Reset();
                                var r = new TdsReader(data); r.SkipAllHeaders();
                                session.ExecBatch(r.Rest(), null, false, w);
                            }
                            break;
                        case 0x03:
                            if ((status & 0x18) != 0) session.Reset();
                            Rpc(data, w);
                            break;
                        case 0x06: w.Done(0xFD, TdsWriter.DoneAttn, 0, 0); break;
                        case 0x0E:
                            // Transaction manager requests are always refused with error 50000,
                            // whereas SQL Server carries out these begin, commit and rollback
                            // requests.
                            w.Message(true, 50000, "Transactions through the transaction manager request are not supported by the SQL stand-in.", 16);
                            w.Done(0xFD, TdsWriter.DoneError, 0, 0);
                            break;
                        default: close = true; break;
                    }
                    if (w.Ms.Length > 0) Send(w.Ms.ToArray());
                    if (close) break;
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            catch (Exception e) { Console.Error.WriteLine("connection " + spid + ": " + e); }
            finally
            {
                try { session.Close(); } catch (Exception) { }
                client.Close();
            }
        }

        void PreLogin(TdsWriter w)
        {
            // options: VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS; then the terminator
            var opts = new (int token, byte[] data)[]
            {
                (0, new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }),
                (1, new byte[] { 2 }),
                (2, new byte[] { 0 }),
                (3, new byte[0]),
                (4, new byte[] { 0 }),
            };
            int off = opts.Length * 5 + 1;
            foreach (var o in opts) { w.B(o.token); w.B(off >> 8); w.B(off); w.B(o.data.Length >> 8); w.B(o.data.Length); off += o.data.Length; }
            w.B(0xFF);
            foreach (var o in opts) w.Bytes(o.data);
        }

        /// <summary>
        /// Only the TDS version, packet size and database are read from LOGIN7; user name and
        /// password are ignored, so any login succeeds, unlike SQL Server, which checks them.
        /// </summary>
        bool Login(byte[] data, TdsWriter w)
        {
            var r = new TdsReader(data);
            r.Pos = 4; uint tds = r.U32(); uint pkt = r.U32();
            r.Pos = 68; int dbOff = r.U16(), dbLen = r.U16();
            string db = dbLen > 0 ? r.UnicodeAt(dbOff, dbLen) : "";
            try { session.Login(db); }
            catch (Exception e)
            {
                var err = e as SqlError ?? new SqlError(4060, "Cannot open database \"" + db + "\" requested by the login. The login failed.");
                w.Message(true, err.Number, err.Message, 11);
                w.Done(0xFD, TdsWriter.DoneError, 0, 0);
                return false;
            }
            int size = pkt >= 512 && pkt <= 32767 ? (int)pkt : 4096;
            uint ver = tds >= 0x74000004 ? 0x74000004 : tds < 0x730A0003 ? 0x730B0003 : tds;
            w.EnvChange(1, session.Db, "master");
            w.Message(false, 5701, "Changed database context to '" + session.Db + "'.", 0);
            w.EnvCollation();
            w.EnvChange(2, "us_english", "");
            w.LoginAck(ver);
            w.EnvChange(4, size.ToString(), packetSize.ToString());
            w.Done(0xFD, 0, 0, 0);
            Send(w.Ms.ToArray());
            w.Ms.SetLength(0);
            packetSize = size;
            return true;
        }

        void Rpc(byte[] data, TdsWriter w)
        {
            var r = new TdsReader(data); r.SkipAllHeaders();
            int nameLen = r.U16();
            string proc = nameLen == 0xFFFF ? (r.U16() == 10 ? "sp_executesql" : "#") : r.Unicode(nameLen);
            r.U16(); // option flags
            var ps = new List<Param>();
            try
            {
                while (r.More)
                {
                    int peek = data[r.Pos];
                    if (peek == 0x80 || peek == 0xFF || peek == 0xFE) break; // a second RPC in the same request is not supported
                    ps.Add(r.ReadParam());
                }
            }
            catch (Exception e)
            {
                w.Message(true, 8016, "The incoming RPC request could not be decoded: " + e.Message, 16);
                w.Done(0xFE, TdsWriter.DoneError, 0, 0);
                return;
            }
            string p = proc.Trim('[', ']');
            if (p.EndsWith("sp_executesql", StringComparison.OrdinalIgnoreCase) && ps.Count > 0)
            {
                session.ExecBatch(ps[0].Value as string ?? "", ps.GetRange(Math.Min(2, ps.Count), ps.Count - Math.Min(2, ps.Count)), true, w);
                return;
            }
            // Only sp_executesql is run; any other RPC, such as a stored procedure or sp_prepexec,
            // gets 2812, while SQL Server runs it.
            w.Message(true, 2812, "Could not find stored procedure '" + proc + "'.", 16);
            w.Done(0xFE, TdsWriter.DoneError, 0, 0);
        }
    }
}
