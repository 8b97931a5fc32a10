// Stands in for SQL Server: a TDS server on 127.0.0.1 for System.Data.SqlClient (Mono's included).
// Program.cs: the listener and one session per connection (pre-login, login, batches, RPCs, bulk
// loads, attention, transaction requests). What runs where is in Engine.cs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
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
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: mono SqlServerStandIn.exe <port> <dataFolder>");
                return 2;
            }
            int port = int.Parse(args[0], CultureInfo.InvariantCulture);
            var engine = new Engine(args[1]);
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("Listening on 127.0.0.1:" + port);
            Console.Out.Flush();
            int spid = 50;
            while (true)
            {
                var session = new Session(listener.AcceptTcpClient(), engine, Interlocked.Increment(ref spid));
                new Thread(session.Run) { IsBackground = true }.Start();
            }
        }
    }

    sealed class Param
    {
        public string Name;
        public object Value;
        public Param(string name, object value) { Name = name; Value = value; }
    }

    sealed class Session
    {
        const byte DoneTok = 0xFD, DoneProc = 0xFE, DoneInProc = 0xFF;
        const int DoneMore = 0x01, DoneAttn = 0x20, CmdSelect = 0xC1;

        readonly TcpClient client;
        readonly Stream net;
        readonly Engine engine;
        public readonly int Spid;
        public string Db = "master", LoginDb = "master", User = "";
        public string PendingBulk;   // destination of the last "insert bulk" statement
        public int TranCount;        // client transactions opened by transaction-manager requests
        int packetSize = 4096;
        byte packetId;

        public Session(TcpClient client, Engine engine, int spid)
        {
            this.client = client;
            this.engine = engine;
            Spid = spid;
            client.NoDelay = true;
            net = client.GetStream();
        }

        public void Run()
        {
            try
            {
                using (client)
                {
                    while (true)
                    {
                        byte type, status;
                        byte[] msg = ReadMessage(out type, out status);
                        if (msg == null) return;
                        if ((status & 0x18) != 0)  // RESETCONNECTION / RESETCONNECTIONSKIPTRAN: a pooled connection reused
                        {
                            Db = LoginDb;
                            PendingBulk = null;
                            TranCount = 0;
                        }
                        try { Handle(type, msg); }
                        catch (IOException) { throw; }
                        catch (Exception e)
                        {
                            // A request the stand-in could not take apart: journaled, answered as done.
                            engine.JournalFailure(this, "request type 0x" + type.ToString("X2"), e);
                            var w = new TdsWriter();
                            Tds.Done(w, DoneTok, 0, 0, -1);
                            Send(w.ToArray());
                        }
                    }
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            catch (Exception e) { Console.Error.WriteLine("session " + Spid + ": " + e); }
        }

        void Handle(byte type, byte[] msg)
        {
            switch (type)
            {
                case 0x12: Send(PreLoginAnswer()); break;
                case 0x10: Login(msg); break;
                case 0x01: Batch(msg); break;
                case 0x03: Rpc(msg); break;
                case 0x07: BulkLoad(msg); break;
                case 0x0E: TransactionRequest(msg); break;
                case 0x06:  // attention: the cancel is acknowledged (the request before it has been answered whole)
                    var w = new TdsWriter();
                    Tds.Done(w, DoneTok, DoneAttn, 0, -1);
                    Send(w.ToArray());
                    break;
                default: throw new NotSupportedException("packet type 0x" + type.ToString("X2"));
            }
        }

        // ---- packets ----

        byte[] ReadMessage(out byte type, out byte status)
        {
            var body = new MemoryStream();
            var header = new byte[8];
            type = status = 0;
            for (bool first = true; ; first = false)
            {
                if (!ReadFull(header)) return null;
                if (first) { type = header[0]; status = header[1]; }
                var data = new byte[((header[2] << 8) | header[3]) - 8];
                if (!ReadFull(data)) return null;
                body.Write(data, 0, data.Length);
                if ((header[1] & 0x01) != 0) return body.ToArray();  // end of message
            }
        }

        bool ReadFull(byte[] buffer)
        {
            for (int off = 0; off < buffer.Length; )
            {
                int n = net.Read(buffer, off, buffer.Length - off);
                if (n <= 0) return false;
                off += n;
            }
            return true;
        }

        void Send(byte[] payload)
        {
            var buf = new MemoryStream();
            int max = packetSize - 8, off = 0;
            do
            {
                int n = Math.Min(max, payload.Length - off);
                bool last = off + n >= payload.Length;
                buf.WriteByte(0x04);  // tabular result
                buf.WriteByte((byte)(last ? 1 : 0));
                buf.WriteByte((byte)((n + 8) >> 8)); buf.WriteByte((byte)(n + 8));
                buf.WriteByte((byte)(Spid >> 8)); buf.WriteByte((byte)Spid);
                buf.WriteByte(++packetId); buf.WriteByte(0);
                buf.Write(payload, off, n);
                off += n;
            } while (off < payload.Length);
            var all = buf.ToArray();
            net.Write(all, 0, all.Length);
            net.Flush();
        }

        // ---- pre-login and login ----

        static byte[] PreLoginAnswer()
        {
            // VERSION, ENCRYPTION = ENCRYPT_NOT_SUP, INSTOPT = 0 (instance matches), THREADID (empty), MARS = off
            byte[][] data = { new byte[] { 13, 0, 0x0F, 0xA0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
            var ms = new MemoryStream();
            int off = data.Length * 5 + 1;
            for (int i = 0; i < data.Length; i++)
            {
                ms.WriteByte((byte)i);
                ms.WriteByte((byte)(off >> 8)); ms.WriteByte((byte)off);
                ms.WriteByte(0); ms.WriteByte((byte)data[i].Length);
                off += data[i].Length;
            }
            ms.WriteByte(0xFF);
            foreach (var d in data) ms.Write(d, 0, d.Length);
            return ms.ToArray();
        }

        static string LoginString(byte[] m, int at)
        {
            int offset = BitConverter.ToUInt16(m, at), chars = BitConverter.ToUInt16(m, at + 2);
            return Encoding.Unicode.GetString(m, offset, chars * 2);
        }

        void Login(byte[] m)
        {
            uint version = BitConverter.ToUInt32(m, 4);
            if ((version >> 24) < 0x72 || (version >> 24) > 0x74) version = 0x74000004;
            int requested = BitConverter.ToInt32(m, 8);
            User = LoginString(m, 40);     // any login is accepted, the password is not looked at
            string db = LoginString(m, 68);
            if (db.Length == 0) db = "master";
            engine.EnsureDatabase(db);     // a database with no file yet is created empty
            LoginDb = Db = db;
            int size = requested <= 0 ? 4096 : Math.Max(512, Math.Min(32767, requested));

            var w = new TdsWriter();
            Tds.EnvChange(w, 1, db, "master");
            w.B(0xE3); w.U16(8); w.B(7); w.B(5); w.Raw(Tds.Collation); w.B(0);  // SQL collation
            Tds.EnvChange(w, 2, "us_english", "");
            const string prog = "SqlServerStandIn";
            w.B(0xAD);
            w.U16(1 + 4 + 1 + prog.Length * 2 + 4);
            w.B(1);  // SQL_TSQL
            w.B((int)(version >> 24)); w.B((int)(version >> 16)); w.B((int)(version >> 8)); w.B((int)version);
            w.BVarChar(prog);
            w.B(13); w.B(0); w.B(0x0F); w.B(0xA0);
            Tds.EnvChange(w, 4, size.ToString(CultureInfo.InvariantCulture), "4096");
            Tds.Done(w, DoneTok, 0, 0, -1);
            Send(w.ToArray());
            packetSize = size;
        }

        // ---- requests ----

        static int SkipAllHeaders(byte[] m)
        {
            if (m.Length < 4) return 0;
            int total = BitConverter.ToInt32(m, 0);
            return total >= 4 && total <= m.Length ? total : 0;
        }

        void Batch(byte[] m)
        {
            int p = SkipAllHeaders(m);
            string text = Encoding.Unicode.GetString(m, p, m.Length - p);
            var o = engine.Run(this, "batch", text, new List<Param>(), null);
            var w = new TdsWriter();
            WriteOutcome(w, o, DoneTok);
            Send(w.ToArray());
        }

        void Rpc(byte[] m)
        {
            var r = new TdsReader(m, SkipAllHeaders(m));
            var w = new TdsWriter();
            while (r.Left > 0)
            {
                int nameLen = r.U16();
                string name = nameLen == 0xFFFF ? ProcName(r.U16()) : r.Chars(nameLen);
                r.U16();  // option flags
                var ps = new List<Param>();
                while (r.Left > 0 && r.Peek() != 0xFF && r.Peek() != 0xFE && r.Peek() != 0x80)
                {
                    string pn = r.BVarChar();
                    r.U8();  // status flags (output parameters are taken as input)
                    var ti = Tds.ReadTypeInfo(r);
                    ps.Add(new Param(pn, Tds.ReadValue(r, ti, false)));
                }
                bool more = r.Left > 0;
                if (more) r.U8();  // batch separator

                Outcome o;
                string bare = name.Trim().Replace("[", "").Replace("]", "");
                if (bare.EndsWith("sp_executesql", StringComparison.OrdinalIgnoreCase) && ps.Count > 0)
                {
                    // @stmt, @params, then the values, bound to SQLite by their names
                    string declared = ps.Count > 1 ? ps[1].Value as string : null;
                    o = engine.Run(this, "rpc sp_executesql", ps[0].Value as string ?? "", ps.Skip(2).ToList(), declared);
                }
                else
                {
                    o = engine.NotRun(this, "rpc " + name, ps, "stored procedures are not run by this stand-in (only sp_executesql)");
                }
                WriteOutcome(w, o, DoneInProc);
                // The return status here is always 0, even for a procedure that was not run. SQL
                // Server sends the procedure's own return value.
                w.B(0x79); w.I32(0);  // return status
                Tds.Done(w, DoneProc, more ? DoneMore : 0, 0xE0, -1);
            }
            Send(w.ToArray());
        }

        static string ProcName(int id)
        {
            return id == 10 ? "sp_executesql" : "procedure #" + id;
        }

        void WriteOutcome(TdsWriter w, Outcome o, byte token)
        {
            if (o.Stmts.Count == 0)
            {
                Tds.Done(w, token, token == DoneTok ? 0 : DoneMore, 0, -1);
                return;
            }
            for (int i = 0; i < o.Stmts.Count; i++)
            {
                var s = o.Stmts[i];
                if (s.Cols != null)
                {
                    Tds.ColMetadata(w, s.Cols);
                    foreach (var row in s.Rows) Tds.Row(w, s.Cols, row);
                }
                bool more = token != DoneTok || i < o.Stmts.Count - 1;
                Tds.Done(w, token, more ? DoneMore : 0, s.Cols != null ? CmdSelect : 0, s.Count);
            }
        }

        void BulkLoad(byte[] m)
        {
            var r = new TdsReader(m, 0);
            var names = new List<string>();
            var types = new List<TypeInfo>();
            var rows = new List<object[]>();
            while (r.Left > 0)
            {
                byte token = r.U8();
                if (token == 0x81)  // COLMETADATA
                {
                    int count = r.U16();
                    if (count == 0xFFFF) count = 0;
                    for (int i = 0; i < count; i++)
                    {
                        r.I32(); r.U16();  // user type, flags
                        var ti = Tds.ReadTypeInfo(r);
                        if (ti.Type == 0x22 || ti.Type == 0x23 || ti.Type == 0x63) r.Chars(r.U16());  // table name
                        types.Add(ti);
                        names.Add(r.BVarChar());
                    }
                }
                else if (token == 0xD1)  // ROW
                {
                    var row = new object[types.Count];
                    for (int i = 0; i < row.Length; i++) row[i] = Tds.ReadValue(r, types[i], true);
                    rows.Add(row);
                }
                else break;  // DONE
            }
            var o = engine.BulkLoad(this, names, rows);
            var w = new TdsWriter();
            Tds.Done(w, DoneTok, 0, 0, o.NotRun == null ? rows.Count : -1);
            Send(w.ToArray());
        }

        void TransactionRequest(byte[] m)
        {
            // Client transactions are acknowledged only: each batch and RPC still commits on its own.
            int p = SkipAllHeaders(m);
            int request = m[p] | (m[p + 1] << 8);
            var w = new TdsWriter();
            long descriptor = Spid * 1000L + TranCount + 1;
            if (request == 5)  // begin
            {
                TranCount++;
                w.B(0xE3); w.U16(11); w.B(8); w.B(8); w.I64(descriptor); w.B(0);
            }
            else if (request == 7 || request == 8)  // commit, rollback
            {
                TranCount = 0;
                w.B(0xE3); w.U16(11); w.B(request == 7 ? 9 : 10); w.B(0); w.B(8); w.I64(descriptor);
            }
            Tds.Done(w, DoneTok, 0, 0, -1);
            Send(w.ToArray());
        }
    }
}
