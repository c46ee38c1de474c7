// Stands in for Microsoft SQL Server: a TDS 7.4 server on 127.0.0.1 (port: env ECELL_SQL_PORT, default 14330)
// that runs every statement on PostgreSQL (env ECELL_PG_PORT, default 54330) through Npgsql, after TSql rewrites it.
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Npgsql;
using NpgsqlTypes;

namespace SqlServerStandIn
{
    public static class Program
    {
        public static string Env(string name, string def) => Environment.GetEnvironmentVariable(name) ?? def;
        public static readonly string PgPort = Env("ECELL_PG_PORT", "54330"), PgBin = Env("ECELL_PG_BIN", "/usr/lib/postgresql/15/bin");
        public static readonly bool Log = Env("ECELL_SQL_LOG", "") != "";

        public static void Main(string[] args)
        {
            if (args.Length > 0 && args[0] == "--rewrite") // prints the PostgreSQL form of the T-SQL batch on stdin
            { foreach (var st in TSql.Split(TSql.Lex(Console.In.ReadToEnd()))) Console.WriteLine(TSql.Rewrite(st, new Catalog(args.Skip(1))) + ";"); return; }
            var l = new TcpListener(IPAddress.Loopback, int.Parse(Env("ECELL_SQL_PORT", "14330")));
            l.Start();
            Console.WriteLine("SQL Server stand-in listening on " + l.LocalEndpoint);
            while (true)
            {
                var c = l.AcceptTcpClient();
                new Thread(() => new Session(c).Run()) { IsBackground = true }.Start();
            }
        }

        public static string PgConn(string db) =>
            "Host=127.0.0.1;Port=" + PgPort + ";Username=postgres;Pooling=false;Enlist=false;Timeout=30;Command Timeout=0;Database=" + db;
    }

    public class Param { public string Name; public byte Status; public object Value; public int Ordinal; public byte Type; }

    class Reader
    {
        public byte[] B; public int P;
        public Reader(byte[] b, int p = 0) { B = b; P = p; }
        public bool More => P < B.Length;
        public byte U8() => B[P++];
        public ushort U16() { P += 2; return BitConverter.ToUInt16(B, P - 2); }
        public int I32() { P += 4; return BitConverter.ToInt32(B, P - 4); }
        public long I64() { P += 8; return BitConverter.ToInt64(B, P - 8); }
        public byte[] Bytes(int n) { var r = new byte[n]; Array.Copy(B, P, r, 0, n); P += n; return r; }
        public string Str(int chars) => Encoding.Unicode.GetString(Bytes(chars * 2));
        public byte[] Plp()
        {
            if ((ulong)I64() == ulong.MaxValue) return null;
            var ms = new MemoryStream();
            for (int n; (n = I32()) != 0;) ms.Write(Bytes(n), 0, n);
            return ms.ToArray();
        }
    }

    enum T { I2, I4, I8, Bit, F4, F8, Dec, Dt, Guid, Bin, Str }

    class Col { public string Name; public T T; public int Scale; public bool Plp; public int Table; public string Base; public bool Key, Ident; }

    public class Session
    {
        static readonly Dictionary<string, Catalog> Catalogs = new Dictionary<string, Catalog>();
        static readonly DateTime Epoch = new DateTime(1900, 1, 1);
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        static readonly Dictionary<byte, NpgsqlDbType> NullTypes = new Dictionary<byte, NpgsqlDbType> {
            {0x26,NpgsqlDbType.Integer},{0x68,NpgsqlDbType.Boolean},{0x6D,NpgsqlDbType.Double},{0x6E,NpgsqlDbType.Numeric},{0x6A,NpgsqlDbType.Numeric},
            {0x6C,NpgsqlDbType.Numeric},{0x6F,NpgsqlDbType.Timestamp},{0x2A,NpgsqlDbType.Timestamp},{0x28,NpgsqlDbType.Date},{0x24,NpgsqlDbType.Uuid},
            {0xA5,NpgsqlDbType.Bytea},{0xAD,NpgsqlDbType.Bytea},{0x22,NpgsqlDbType.Bytea}};
        // PostgreSQL SQLSTATE → SQL Server error number.
        static readonly Dictionary<string, int> Numbers = new Dictionary<string, int> {
            {"23505",2627},{"23503",547},{"23502",515},{"42P01",208},{"42703",207},{"42883",2812},{"42601",102},{"22012",8134},{"40001",1205},{"40P01",1205}};

        readonly TcpClient tcp; readonly NetworkStream ns;
        readonly MemoryStream ob = new MemoryStream(); readonly BinaryWriter w;
        NpgsqlConnection pg; string db; int spid; long txId;
        bool keyInfo, fmtOnly, tx, reset;

        public Session(TcpClient c) { tcp = c; c.NoDelay = true; ns = c.GetStream(); w = new BinaryWriter(ob); }

        public void Run()
        {
            try
            {
                for (byte type; ;)
                {
                    var m = ReadMessage(out type);
                    if (m == null) break;
                    if (reset && tx) { Run("ROLLBACK"); tx = false; } // a pooled connection handed out again
                    // A reset only rolls back an open transaction and clears the FMTONLY and
                    // NO_BROWSETABLE flags. SQL Server's connection reset also clears other
                    // session state, such as temporary tables and SET options.
                    if (reset) fmtOnly = keyInfo = false;
                    switch (type)
                    {
                        case 0x12: Prelogin(); break;
                        case 0x10: if (!Login(m)) return; break;
                        case 0x01: Batch(Encoding.Unicode.GetString(m, Headers(m), m.Length - Headers(m)), null, false); break;
                        case 0x03: Rpc(new Reader(m, Headers(m))); break;
                        case 0x0E: Tm(new Reader(m, Headers(m))); break;
                        // An attention is answered with an acknowledging DONE and nothing more.
                        // Each request has already run to its end before the next message is read,
                        // so nothing is cancelled, whereas SQL Server stops the running request.
                        case 0x06: Done(0xFD, 0x20, 0, 0); break;
                        default: Error(50000, "Unsupported TDS message type " + type); Done(0xFD, 2, 0, 0); break;
                    }
                    Flush();
                }
            }
            catch (Exception e) { Console.Error.WriteLine("session " + spid + ": " + e); }
            finally { pg?.Dispose(); tcp.Close(); }
        }

        static int Headers(byte[] m) => BitConverter.ToInt32(m, 0);

        byte[] ReadMessage(out byte type)
        {
            var ms = new MemoryStream(); type = 0;
            while (true)
            {
                var h = Full(8);
                if (h == null) return null;
                type = h[0];
                if (ms.Length == 0) reset = (h[1] & 0x18) != 0;
                var d = Full((h[2] << 8 | h[3]) - 8);
                if (d == null) return null;
                ms.Write(d, 0, d.Length);
                if ((h[1] & 1) != 0) return ms.ToArray();
            }
        }

        byte[] Full(int n)
        {
            var b = new byte[n];
            for (int o = 0, k; o < n; o += k) if ((k = ns.Read(b, o, n - o)) <= 0) return null;
            return b;
        }

        void Flush()
        {
            // The whole reply goes out in one write: a client that drains a reply it left unread reads without
            // waiting, and fails on a packet that is still on its way.
            var d = ob.ToArray(); ob.SetLength(0); byte id = 1; int off = 0; var all = new MemoryStream();
            do
            {
                // Each packet carries at most 4088 bytes of data plus the 8-byte header. That
                // makes 4096, the size login reports, whatever packet size the client asked for.
                int n = Math.Min(4088, d.Length - off);
                all.Write(new byte[] { 4, (byte)(off + n >= d.Length ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), (byte)(spid >> 8), (byte)spid, id++, 0 }, 0, 8);
                all.Write(d, off, n); off += n;
            } while (off < d.Length);
            ns.Write(all.GetBuffer(), 0, (int)all.Length);
        }

        // ---- token writers
        void B(int v) => w.Write((byte)v);
        void U16(int v) => w.Write((ushort)v);
        void BVar(string s) { B(s.Length); w.Write(Encoding.Unicode.GetBytes(s)); }
        void USVar(string s) { U16(s.Length); w.Write(Encoding.Unicode.GetBytes(s)); }
        void Tok(int token, Action body)
        {
            B(token); long p = ob.Position; U16(0); body();
            long e = ob.Position; ob.Position = p; U16((int)(e - p - 2)); ob.Position = e;
        }
        void EnvB(int type, byte[] nv, byte[] ov) => Tok(0xE3, () => { B(type); B(nv.Length); w.Write(nv); B(ov.Length); w.Write(ov); });
        void Done(int token, int status, int cmd, long count) { B(token); U16(status); U16(cmd); w.Write(count); }
        void Error(int number, string msg) =>
            Tok(0xAA, () => { w.Write(number); B(1); B(16); USVar(msg.Length > 4000 ? msg.Substring(0, 4000) : msg); BVar("ECELL"); BVar(""); w.Write(1); });

        void Prelogin()
        {
            // VERSION 11.0.2100, ENCRYPTION not supported, INSTOPT, THREADID, MARS off
            w.Write(new byte[] { 0, 0, 26, 0, 6, 1, 0, 32, 0, 1, 2, 0, 33, 0, 1, 3, 0, 34, 0, 4, 4, 0, 38, 0, 1, 0xFF,
                11, 0, 0x08, 0x34, 0, 0, 2, 0, 0, 0, 0, 0, 0 });
        }

        /// <summary>
        /// Only the database name is read from the login record. The user name and password are
        /// ignored, so any login whose database PostgreSQL can open succeeds, whereas SQL Server
        /// checks the credentials.
        /// </summary>
        bool Login(byte[] m)
        {
            string Field(int at) => Encoding.Unicode.GetString(m, BitConverter.ToUInt16(m, at), BitConverter.ToUInt16(m, at + 2) * 2);
            db = Field(68);
            if (db == "") db = "ECell";
            try
            {
                // The session id put in packet headers is the PostgreSQL backend process id, so
                // KILL below addresses a backend.
                pg = new NpgsqlConnection(Program.PgConn(db)); pg.Open(); spid = pg.ProcessID;
                LoadCatalog();
            }
            catch (Exception e)
            {
                Error(4060, "Cannot open database \"" + db + "\" requested by the login. " + e.Message);
                Done(0xFD, 2, 0, 0); Flush(); return false;
            }
            Tok(0xE3, () => { B(1); BVar(db); BVar("master"); });
            EnvB(7, Collation, new byte[0]);
            // The packet size is announced as 4096 in both the new and old values, not the size
            // the client requested.
            Tok(0xE3, () => { B(4); BVar("4096"); BVar("4096"); });
            Tok(0xAD, () => { B(1); w.Write(new byte[] { 0x74, 0, 0, 4 }); BVar("Microsoft SQL Server"); w.Write(new byte[] { 11, 0, 0x08, 0x34 }); });
            Done(0xFD, 0, 0, 0);
            return true;
        }

        void LoadCatalog()
        {
            var names = new List<string>();
            using (var c = new NpgsqlCommand("select relname::text from pg_class where relnamespace::regnamespace::text in ('public','compat') and relkind in ('r','v','p','m') " +
                "union select attname::text from pg_attribute a join pg_class c on c.oid=a.attrelid where c.relnamespace::regnamespace::text in ('public','compat') and a.attnum>0 " +
                "union select proname::text from pg_proc where pronamespace::regnamespace::text in ('public','compat')", pg))
            using (var r = c.ExecuteReader()) while (r.Read()) names.Add(r.GetString(0));
            var cols = new List<(string, string)>();
            using (var c = new NpgsqlCommand("select c.relname::text, a.attname::text from pg_attribute a join pg_class c on c.oid=a.attrelid " +
                "where c.relnamespace::regnamespace::text in ('public','compat') and c.relkind in ('r','v','p','m') and a.attnum>0 and not a.attisdropped", pg))
            using (var r = c.ExecuteReader()) while (r.Read()) cols.Add((r.GetString(0), r.GetString(1)));
            lock (Catalogs) Catalogs[db] = new Catalog(names, cols);
        }

        Catalog Cat { get { lock (Catalogs) return Catalogs[db]; } }

        // ---- requests
        void Tm(Reader r)
        {
            int type = r.U16(); string sql; byte[] id = BitConverter.GetBytes(txId);
            if (type == 0)
            {   // TM_GET_DTC_ADDRESS (a second connection in one System.Transactions transaction asks for the DTC to promote it to):
                // the address comes as a one-column result (TM Address); there is no DTC here, so the result has no row and the
                // client reports that it cannot get the DTC address
                B(0x81); U16(1); w.Write(0); U16(0x09); TypeInfo(new Col { T = T.Bin }); BVar("TM Address");
                Done(0xFD, 0x10, 0, 0);
                return;
            }
            // The transaction descriptor sent back is only a per-session counter, raised on each
            // BEGIN.
            if (type == 5) { sql = "BEGIN"; id = BitConverter.GetBytes(++txId); }
            else if (type == 7) sql = "COMMIT";
            else if (type == 8) { int n = r.U8(); sql = n > 0 ? "ROLLBACK TO SAVEPOINT \"" + r.Str(n) + "\"" : "ROLLBACK"; }
            else if (type == 9) { int n = r.U8(); sql = "SAVEPOINT \"" + r.Str(n) + "\""; }
            else { Error(50000, "Unsupported transaction request " + type); Done(0xFD, 2, 0, 0); return; }
            try { Run(sql); tx = type == 5 || tx && type != 7 && !(type == 8 && !sql.Contains("SAVEPOINT")); }
            catch (Exception e) { Error(50000, e.Message); Done(0xFD, 2, 0, 0); return; }
            if (type == 5) EnvB(8, id, new byte[0]);
            if (type == 7) EnvB(9, new byte[0], id);
            if (type == 8 && !sql.Contains("SAVEPOINT")) EnvB(10, new byte[0], id);
            Done(0xFD, 0, 0, 0);
        }

        void Rpc(Reader r)
        {
            while (r.More)
            {
                int n = r.U16();
                // Of the numbered system procedures only id 10 is recognised. Any other id becomes
                // a name that is then looked up as a function and fails unless one has that name,
                // while SQL Server accepts its prepare and cursor procedures by id.
                string name = n != 0xFFFF ? r.Str(n) : (n = r.U16()) == 10 ? "sp_executesql" : "(RPC procedure id " + n + ")";
                r.U16();
                var ps = new List<Param>();
                while (r.More && r.B[r.P] != 0xFF && r.B[r.P] != 0x80)
                    ps.Add(new Param { Ordinal = ps.Count, Name = r.Str(r.U8()), Status = r.U8(), Type = r.B[r.P], Value = ReadValue(r) });
                bool more = r.More; if (more) r.U8();
                outs.Clear();
                if (Program.Log) Console.Error.WriteLine("RPC " + name + " " + string.Join(", ", ps.Select(p => p.Name + "=" + (p.Value + "").Substring(0, Math.Min((p.Value + "").Length, 200)))));
                if (name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
                    Batch((string)ps[0].Value, ps.Skip(2).ToList(), true, more);
                else
                {
                    int status = 0;
                    bool ok = Guard("EXEC " + name, () => status = Proc(name, ps.Where(p => p.Name != "").Select(p => (p.Name.TrimStart('@'), p.Name, (p.Status & 1) != 0 ? p : null)).ToList(), ps));
                    if (ok) { B(0x79); w.Write(status); Outputs(); }
                    Done(0xFE, (ok ? 0 : 2) | (more ? 1 : 0), 0, 0);
                }
            }
        }

        // Runs a T-SQL batch statement by statement.
        void Batch(string sql, List<Param> ps, bool rpc, bool more = false)
        {
            if (Program.Log) Console.Error.WriteLine("SQL " + sql);
            bool on(string o) => Regex.IsMatch(sql, @"\bSET\s+" + o + @"\s+ON\b", RegexOptions.IgnoreCase);
            bool off(string o) => Regex.IsMatch(sql, @"\bSET\s+" + o + @"\s+OFF\b", RegexOptions.IgnoreCase);
            // FMTONLY and NO_BROWSETABLE are found by searching the whole batch text, and their
            // SET statements are stripped out. An ON anywhere therefore applies to every statement
            // of the batch, not from where it stands as in SQL Server.
            fmtOnly = on("FMTONLY") || fmtOnly && !off("FMTONLY");
            keyInfo = on("NO_BROWSETABLE") || keyInfo && !off("NO_BROWSETABLE");
            bool ok = true;  // like SQL Server, a failed statement does not stop the batch (nor, in a transaction, undo the others)
            foreach (var st in TSql.Split(TSql.Lex(Regex.Replace(sql, @"\bSET\s+(FMTONLY|NO_BROWSETABLE)\s+(ON|OFF)\b\s*;?", "", RegexOptions.IgnoreCase))))
                ok &= Guard(TSql.Text(st).Trim(), () => Statement(st, ps ?? new List<Param>(), rpc));
            if (off("FMTONLY")) fmtOnly = false;
            if (off("NO_BROWSETABLE")) keyInfo = false;
            if (rpc) { B(0x79); w.Write(0); Outputs(); }
            outs.Clear();
            Done(rpc ? 0xFE : 0xFD, (ok ? 0 : 2) | (more ? 1 : 0), 0, 0);
        }

        bool Guard(string stmt, Action a)
        {
            // PostgreSQL aborts the whole transaction when one statement in it fails. The
            // savepoint around each statement lets a failure undo only that statement, and the
            // transaction goes on.
            bool sp = tx && !Regex.IsMatch(stmt, @"^(begin|commit|rollback|save)\b", RegexOptions.IgnoreCase);
            try
            {
                if (sp) Run("SAVEPOINT stmt");
                a();
                if (sp) Run("RELEASE SAVEPOINT stmt");
                return true;
            }
            catch (PostgresException e)
            {
                // Any SQLSTATE not in Numbers is reported as error 50000.
                Error(Numbers.TryGetValue(e.SqlState, out var n) ? n : 50000, e.MessageText + (e.Detail != null ? " " + e.Detail : "") + " (statement: " + stmt + ")");
            }
            catch (Exception e) when (!(e is IOException) && pg.State == ConnectionState.Open)
            {
                if (Program.Log) Console.Error.WriteLine(e);
                Error(50000, "The SQL Server stand-in could not run the statement: " + e.Message + " (statement: " + stmt + ")");
            }
            if (sp && pg.State == ConnectionState.Open) Run("ROLLBACK TO SAVEPOINT stmt");
            Done(0xFF, 2, 0, 0);
            return false;
        }

        static readonly Regex Disk = new Regex(@"^\s*(BACKUP|RESTORE)\s+DATABASE\s+(\[[^\]]+\]|""[^""]+""|@\w+|\w+)\s+(TO|FROM)\s+DISK\s*=\s*(N?'(?:[^']|'')*'|@\w+)", RegexOptions.IgnoreCase);
        static readonly Regex Exec = new Regex(@"^\s*(?:EXEC(?:UTE)?\s+)?(?:(@\w+)\s*=\s*)?((?:\[[^\]]+\]|""[^""]+""|[\w#]+)(?:\.(?:\[[^\]]+\]|""[^""]+""|[\w#]+))*)\s*(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);

        void Statement(List<Tok> st, List<Param> ps, bool rpc)
        {
            string text = TSql.Text(st).Trim(); Match m;
            var words = st.Where(x => x.K != K.Sp).ToList();
            // USE, PRINT and SET with an option name are acknowledged and then ignored. The
            // database stays the one chosen at login, and no PRINT message is sent.
            if (words[0].Is("use") || words[0].Is("print") || words[0].Is("set") && words.Count > 1 && words[1].K == K.Word)
            { Done(0xFF, 1, 0, 0); return; }
            if (words[0].Is("if"))
            {   // the condition is asked of PostgreSQL, then the chosen branch runs
                var (cond, then, els, rest) = TSql.If(st);
                var q = TSql.Lex("SELECT CASE WHEN "); q.AddRange(cond); q.AddRange(TSql.Lex(" THEN 1 ELSE 0 END"));
                bool yes;
                using (var c = Command(TSql.Rewrite(q, Cat), ps)) yes = Convert.ToInt32(c.ExecuteScalar()) == 1;
                foreach (var s in TSql.Split(yes ? then : els).Concat(TSql.Split(rest))) Statement(s, ps, rpc);
                return;
            }
            if (words[0].Is("kill"))
                text = "SELECT pg_terminate_backend(" + int.Parse(words[1].T) + ") WHERE " + words[1].T + " <> pg_backend_pid()";
            else if ((m = Disk.Match(text)).Success) { Dump(m, ps); LoadCatalog(); Done(0xFF, 1, 0, 0); return; }
            else if ((words[0].Is("exec") || words[0].Is("execute") || words.Count == 1 && words[0].K == K.Word && !TSql.Text(words).Contains(" ")
                && !Regex.IsMatch(text, "^(begin|commit|rollback|go)$", RegexOptions.IgnoreCase)) && (m = Exec.Match(text)).Success)
            {
                // EXEC [@status =] proc [@arg =] value [OUTPUT], ...
                var args = new List<(string, string, Param)>(); var cur = new List<Tok>(); int d = 0;
                Param Var(Tok x) => x?.K == K.Var ? ps.FirstOrDefault(p => p.Name.Equals(x.T, StringComparison.OrdinalIgnoreCase)) : null;
                foreach (var x in TSql.Lex(m.Groups[3].Value + ",").Where(x => x.K != K.Sp))
                {
                    d += x.T == "(" ? 1 : x.T == ")" ? -1 : 0;
                    if (d > 0 || x.T != ",") { cur.Add(x); continue; }
                    if (cur.Count == 0) continue;
                    string an = cur.Count > 2 && cur[0].K == K.Var && cur[1].T == "=" ? cur[0].T.TrimStart('@') : null;
                    if (an != null) cur.RemoveRange(0, 2);
                    bool output = cur.Count > 1 && (cur.Last().Is("output") || cur.Last().Is("out"));
                    if (output) cur.RemoveAt(cur.Count - 1);
                    args.Add((an, TSql.Rewrite(cur, Cat), output ? Var(cur[0]) : null));
                    cur = new List<Tok>();
                }
                int status = Proc(m.Groups[2].Value, args, ps);
                var sp = Var(new Tok(K.Var, m.Groups[1].Value));
                if (sp != null) outs.Add((sp, status));
                Done(0xFF, 1, 0, 0);
                return;
            }
            else text = TSql.Rewrite(st, Cat);
            if (Program.Log) Console.Error.WriteLine("  PG " + text);
            using (var c = Command(text, ps))
            using (var r = c.ExecuteReader((fmtOnly ? CommandBehavior.SchemaOnly : 0) | (keyInfo ? CommandBehavior.KeyInfo : 0)))
            {
                bool rows = Results(r);
                if (!rows) Done(rpc ? 0xFF : 0xFD, r.RecordsAffected >= 0 ? 0x11 : 1, 0xC3, Math.Max(r.RecordsAffected, 0));
            }
            if (words[0].Is("create") || words[0].Is("alter") || words[0].Is("drop")) LoadCatalog();
            if (words[0].Is("begin") || words[0].Is("commit") || words[0].Is("rollback")) tx = words[0].Is("begin");
        }

        void Run(string sql) { using (var c = new NpgsqlCommand(sql, pg)) c.ExecuteNonQuery(); }

        NpgsqlCommand Command(string sql, List<Param> ps)
        {
            var c = new NpgsqlCommand(sql, pg);
            foreach (var p in ps.Where(p => p.Name != ""))
            {
                var np = new NpgsqlParameter(p.Name.TrimStart('@'), p.Value ?? DBNull.Value);
                // strings (and string NULLs) take the type the statement gives them; other NULLs keep their own type
                if (p.Value is string || p.Value == null) np.NpgsqlDbType = p.Value == null && NullTypes.TryGetValue(p.Type, out var nt) ? nt : NpgsqlDbType.Unknown;
                c.Parameters.Add(np);
            }
            return c;
        }

        // A stored procedure is a PostgreSQL function of that name: its IN/INOUT arguments are matched by name
        // (or position); OUT arguments go back to the output parameters, one named return_value to the return status,
        // an integer result is the return status, a set or other result is sent as a result set.
        int Proc(string name, List<(string arg, string expr, Param outTo)> args, List<Param> ps)
        {
            name = name.Split('.').Last().Trim('[', ']', '"');
            string pname = null, ret = null; bool set = false; string[] argNames = null, modes = null, types = null;
            using (var c = new NpgsqlCommand("select proname::text, proretset, format_type(prorettype,null), coalesce(proargnames,'{}'), coalesce(proargmodes::text[],'{}'), " +
                "array(select format_type(t,null) from unnest(coalesce(proallargtypes, proargtypes::oid[])) with ordinality u(t,o) order by o) " +
                "from pg_proc where lower(proname)=lower(@n) and pronamespace::regnamespace::text in ('public','compat') order by pronamespace limit 1", pg))
            {
                c.Parameters.AddWithValue("n", name);
                using (var r = c.ExecuteReader())
                    if (r.Read()) { pname = r.GetString(0); set = r.GetBoolean(1); ret = r.GetString(2); argNames = (string[])r.GetValue(3); modes = (string[])r.GetValue(4); types = (string[])r.GetValue(5); }
            }
            if (pname == null) throw new PostgresException("Could not find stored procedure '" + name + "'.", "ERROR", "ERROR", "42883");
            var inputs = Enumerable.Range(0, types.Length).Where(k => modes.Length == 0 || "ibv".Contains(modes[k])).ToList();
            var parts = new List<string>(); int pos = 0; var named = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var a in args)
            {
                int k = a.arg == null ? (pos < inputs.Count ? inputs[pos++] : -1)
                    : inputs.Where(i => i < argNames.Length && argNames[i].Equals(a.arg, StringComparison.OrdinalIgnoreCase)).DefaultIfEmpty(-1).First();
                if (k < 0 && a.outTo != null) continue; // output-only: an OUT argument
                if (k < 0) throw new Exception(a.arg == null ? "too many arguments for " + name : "@" + a.arg + " is not a parameter for procedure " + name);
                string cast = "CAST(" + a.expr + " AS " + types[k] + ")";
                parts.Add(a.arg == null ? cast : "\"" + argNames[k] + "\" => " + cast);
                if (k < argNames.Length) named[argNames[k]] = cast;
            }
            if (pname.StartsWith("sp_GetRecordByPage")) { Paging(pname, named, ps); return 0; }
            bool outs = modes.Any(x => x == "o" || x == "b"), table = set || modes.Contains("t");
            string sql = "SELECT * FROM \"" + pname + "\"(" + string.Join(", ", parts) + ")";
            if (Program.Log) Console.Error.WriteLine("  PG " + sql);
            int status = 0; var cursors = new List<string>();
            bool own = ret == "refcursor" && !tx; // cursors live until the end of the transaction
            if (own) Run("BEGIN");
            try
            {
            using (var c = Command(sql, ps))
            using (var r = c.ExecuteReader(fmtOnly ? CommandBehavior.SchemaOnly : CommandBehavior.Default))
            {
                // Each refcursor name is collected here and its cursor fetched below, so its rows
                // reach the client as a result set, as a procedure's SELECT would.
                if (ret == "refcursor") while (r.Read()) cursors.Add(r.GetString(0));
                else if (table || !outs && !Regex.IsMatch(ret, "^(integer|smallint|bigint|void)$")) Results(r);
                else if (r.Read())
                    for (int i = 0; i < r.FieldCount; i++)
                    {
                        var p = args.FirstOrDefault(a => a.outTo != null && a.arg != null && a.arg.Equals(r.GetName(i), StringComparison.OrdinalIgnoreCase)).outTo;
                        if (outs ? r.GetName(i) == "return_value" : ret != "void") status = r.IsDBNull(i) ? 0 : Convert.ToInt32(r.GetValue(i));
                        else if (p != null) this.outs.Add((p, r.GetValue(i)));
                    }
            }
            foreach (var n in cursors.Select(x => "\"" + x.Replace("\"", "\"\"") + "\""))
                using (var c = new NpgsqlCommand("FETCH ALL FROM " + n + "; CLOSE " + n, pg)) using (var r = c.ExecuteReader()) Results(r);
            if (own) Run("COMMIT");
            if (pname == "sp_rename") LoadCatalog();
            }
            catch { if (own) Run("ROLLBACK"); throw; }
            return status;
        }

        // The paging procedures take the table, fields and condition as T-SQL text: the query is built here (as the
        // function of that name in db/ builds it) and rewritten like any other statement, so that its names resolve.
        void Paging(string pname, Dictionary<string, string> args, List<Param> ps)
        {
            var v = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            using (var c = Command("SELECT " + string.Join(", ", args.Select(a => a.Value + " AS \"" + a.Key + "\"")), ps))
            using (var r = c.ExecuteReader()) if (r.Read()) for (int i = 0; i < r.FieldCount; i++) v[r.GetName(i)] = r.IsDBNull(i) ? null : r.GetValue(i);
            string S(string n) => v.TryGetValue(n, out var o) ? o as string ?? "" : "";
            bool On(string n) => v.TryGetValue(n, out var o) && o is bool b && b;
            int size = Math.Max(v.TryGetValue("PageSize", out var z) && z != null ? Convert.ToInt32(z) : 0, 0);
            int index = Math.Max(v.TryGetValue("PageIndex", out var x) && x != null ? Convert.ToInt32(x) : 0, 1);
            string from = " FROM " + S("tblName") + (S("strWhere") == "" ? "" : " WHERE " + S("strWhere")), sql;
            if (On("IsReCount")) sql = "SELECT count(*) AS Total" + from;
            else if (pname.EndsWith("Order")) sql = "SELECT " + S("fldName") + from + (S("OrderfldName") == "" ? "" : " ORDER BY " + S("OrderfldName"));
            else sql = "SELECT *" + from + " ORDER BY " + S("fldName") + (On("OrderType") ? " DESC" : " ASC");
            // PageSize below 0 counts as 0 and PageIndex below 1 counts as 1. For example,
            // PageIndex 3 with PageSize 20 appends OFFSET 40 ROWS FETCH NEXT 20 ROWS ONLY.
            if (!On("IsReCount")) sql += " OFFSET " + (index - 1) * size + " ROWS FETCH NEXT " + size + " ROWS ONLY";
            if (Program.Log) Console.Error.WriteLine("  T-SQL " + sql);
            foreach (var st in TSql.Split(TSql.Lex(sql))) Statement(st, new List<Param>(), true);
        }

        // Output parameters set by the request, as RETURNVALUE tokens.
        readonly List<(Param p, object v)> outs = new List<(Param, object)>();
        void Outputs()
        {
            foreach (var (p, v) in outs)
            {
                var col = new Col { Name = p.Name }; var vals = new[] { Norm(v) }; Kind(col, typeof(object), vals.ToList(), 0);
                B(0xAC); U16(p.Ordinal); BVar(p.Name); B(1); w.Write(0); U16(9); TypeInfo(col); Value(col, vals[0]);
            }
            outs.Clear();
        }

        // Backs up or restores the PostgreSQL database with pg_dump / pg_restore.
        void Dump(Match m, List<Param> ps)
        {
            string Arg(string s) => s.StartsWith("@") ? ps.First(p => p.Name.Equals(s, StringComparison.OrdinalIgnoreCase)).Value.ToString()
                : s.StartsWith("[") || s.StartsWith("\"") ? s.Trim('[', ']', '"') : s.StartsWith("'") || s.StartsWith("N'") ? s.Substring(s.IndexOf('\'') + 1).TrimEnd('\'').Replace("''", "'") : s;
            string dbn = Arg(m.Groups[2].Value), file = Arg(m.Groups[4].Value).Replace('\\', '/');
            bool backup = m.Groups[1].Value.Equals("BACKUP", StringComparison.OrdinalIgnoreCase);
            var psi = new ProcessStartInfo(Program.PgBin + (backup ? "/pg_dump" : "/pg_restore"),
                "-h 127.0.0.1 -p " + Program.PgPort + " -U postgres " + (backup ? "-Fc -f \"" + file + "\" \"" + dbn + "\"" : "--clean --if-exists -d \"" + dbn + "\" \"" + file + "\""))
            { UseShellExecute = false, RedirectStandardError = true };
            using (var p = Process.Start(psi))
            {
                string err = p.StandardError.ReadToEnd(); p.WaitForExit();
                if (p.ExitCode != 0) throw new Exception((backup ? "BACKUP" : "RESTORE") + " DATABASE failed: " + err.Trim());
            }
        }

        // Sends every result set of the reader; false when it had none.
        bool Results(NpgsqlDataReader r)
        {
            bool any = false;
            do
            {
                if (r.FieldCount == 0) continue;
                any = true;
                var rows = new List<object[]>();
                while (r.Read()) { var v = new object[r.FieldCount]; for (int i = 0; i < v.Length; i++) v[i] = Norm(r.GetValue(i)); rows.Add(v); }
                var schema = r.GetColumnSchema();
                var cols = new List<Col>(); var tables = new List<string>();
                for (int i = 0; i < r.FieldCount; i++)
                {
                    var s = schema[i]; var c = new Col { Name = r.GetName(i), Base = s.BaseColumnName, Key = s.IsKey == true, Ident = s.IsAutoIncrement == true };
                    if (keyInfo && s.BaseTableName != null) { if (!tables.Contains(s.BaseTableName)) tables.Add(s.BaseTableName); c.Table = tables.IndexOf(s.BaseTableName) + 1; }
                    Kind(c, r.GetFieldType(i), rows.Select(x => x[i]).ToList(), s.TableOID);
                    cols.Add(c);
                }
                B(0x81); U16(cols.Count);
                // Every column is flagged nullable, whatever the PostgreSQL column allows.
                foreach (var c in cols) { w.Write(0); U16(0x09 | (c.Ident ? 0x10 : 0)); TypeInfo(c); BVar(c.Name.Length > 128 ? c.Name.Substring(0, 128) : c.Name); }
                if (keyInfo)
                {
                    Tok(0xA4, () => { foreach (var t in tables) { B(1); USVar(t); } });
                    Tok(0xA5, () =>
                    {
                        for (int i = 0; i < cols.Count; i++)
                        {
                            var c = cols[i]; bool diff = c.Table > 0 && c.Base != c.Name;
                            B(i + 1); B(c.Table); B((c.Table == 0 ? 4 : 0) | (c.Key ? 8 : 0) | (diff ? 0x20 : 0));
                            if (diff) BVar(c.Base);
                        }
                    });
                }
                foreach (var row in rows) { B(0xD1); for (int i = 0; i < cols.Count; i++) Value(cols[i], row[i]); }
                Done(0xFF, 0x11, 0xC1, rows.Count);
            } while (r.NextResult());
            return any;
        }

        /// <summary>
        /// DateTimeOffset values lose their offset and become local times. Intervals, chars and
        /// non-byte arrays become text (arrays joined with commas), since no datetimeoffset, time
        /// or array type is ever sent.
        /// </summary>
        static object Norm(object v) =>
            v == null || v is DBNull ? null : v is DateTimeOffset o ? o.LocalDateTime : v is TimeSpan || v is char || v is Array && !(v is byte[]) ? (v is Array a ? string.Join(",", a.Cast<object>()) : v.ToString()) : v;

        static void Kind(Col c, Type t, List<object> vals, uint tableOid)
        {
            var nn = vals.Where(v => v != null).ToList();
            if (t == typeof(object) && nn.Count > 0) t = nn[0].GetType();
            c.T = t == typeof(short) ? T.I2 : t == typeof(int) ? T.I4 : t == typeof(bool) ? T.Bit : t == typeof(float) ? T.F4 : t == typeof(double) ? T.F8
                : t == typeof(decimal) ? T.Dec : t == typeof(DateTime) || t == typeof(DateTimeOffset) ? T.Dt : t == typeof(Guid) ? T.Guid : t == typeof(byte[]) ? T.Bin
                // computed bigints (COUNT, SUM, lastval) are int in SQL Server
                : t == typeof(long) ? (tableOid == 0 && nn.All(v => (long)v >= int.MinValue && (long)v <= int.MaxValue) ? T.I4 : T.I8) : T.Str;
            if (c.T == T.Dec) c.Scale = nn.Select(v => (decimal.GetBits((decimal)v)[3] >> 16) & 0xFF).DefaultIfEmpty(0).Max();
            if (c.T == T.Str) c.Plp = nn.Any(v => v.ToString().Length > 4000);
        }

        void TypeInfo(Col c)
        {
            switch (c.T)
            {
                case T.I2: B(0x26); B(2); break;
                case T.I4: B(0x26); B(4); break;
                case T.I8: B(0x26); B(8); break;
                case T.Bit: B(0x68); B(1); break;
                case T.F4: B(0x6D); B(4); break;
                case T.F8: B(0x6D); B(8); break;
                // Decimals always report precision 38, with the largest scale among the values
                // sent rather than the column's declared one. For example, values 1.5 and 2.25
                // give scale 2.
                case T.Dec: B(0x6A); B(17); B(38); B(c.Scale); break;
                // Every date and time column is sent as datetime, so dates and timestamps reach
                // the client rounded to a 300th of a second.
                case T.Dt: B(0x6F); B(8); break;
                case T.Guid: B(0x24); B(16); break;
                case T.Bin: B(0xA5); U16(0xFFFF); break;
                // Every other type is sent as nvarchar with one fixed collation. It is limited to
                // 8000 bytes, or sent as nvarchar(max) when any value in the result is longer than
                // 4000 characters.
                default: B(0xE7); U16(c.Plp ? 0xFFFF : 8000); w.Write(Collation); break;
            }
        }

        void Plp(byte[] b) { w.Write((long)b.Length); if (b.Length > 0) { w.Write(b.Length); w.Write(b); } w.Write(0); }

        void Value(Col c, object v)
        {
            if (v == null) { if (c.T == T.Bin || c.T == T.Str && c.Plp) w.Write(-1L); else if (c.T == T.Str) U16(0xFFFF); else B(0); return; }
            switch (c.T)
            {
                case T.I2: B(2); w.Write(Convert.ToInt16(v)); break;
                case T.I4: B(4); w.Write(Convert.ToInt32(v)); break;
                case T.I8: B(8); w.Write(Convert.ToInt64(v)); break;
                case T.Bit: B(1); B((bool)v ? 1 : 0); break;
                case T.F4: B(4); w.Write((float)v); break;
                case T.F8: B(8); w.Write((double)v); break;
                case T.Dec:
                    var d = decimal.Parse(((decimal)v).ToString("F" + c.Scale, System.Globalization.CultureInfo.InvariantCulture), System.Globalization.CultureInfo.InvariantCulture);
                    var bits = decimal.GetBits(d); B(17); B(d < 0 ? 0 : 1); w.Write(bits[0]); w.Write(bits[1]); w.Write(bits[2]); w.Write(0); break;
                case T.Dt:
                    var dt = (DateTime)v; int days = (dt.Date - Epoch).Days; long ticks = (long)Math.Round(dt.TimeOfDay.Ticks * 0.3 / 10000);
                    // Ticks count 300ths of a second, so 25920000 is one whole day (86400 × 300).
                    // A time that rounds up to midnight moves to the next day.
                    if (ticks >= 25920000) { days++; ticks = 0; }
                    B(8); w.Write(days); w.Write((uint)ticks); break;
                case T.Guid: B(16); w.Write(((Guid)v).ToByteArray()); break;
                case T.Bin: Plp((byte[])v); break;
                default:
                    var s = Encoding.Unicode.GetBytes(v.ToString());
                    if (c.Plp) Plp(s); else { U16(s.Length); w.Write(s); }
                    break;
            }
        }

        // Reads an RPC parameter's TYPE_INFO and value.
        static object ReadValue(Reader r)
        {
            byte t = r.U8(); int len;
            switch (t)
            {
                case 0x30: return r.U8();
                case 0x32: return r.U8() != 0;
                case 0x34: return (short)r.U16();
                case 0x38: return r.I32();
                case 0x7F: return r.I64();
                case 0x3B: return BitConverter.ToSingle(r.Bytes(4), 0);
                case 0x3E: return BitConverter.ToDouble(r.Bytes(8), 0);
                case 0x26: r.U8(); len = r.U8(); return len == 0 ? null : len == 1 ? r.U8() : len == 2 ? (short)r.U16() : len == 4 ? (object)r.I32() : r.I64();
                case 0x68: r.U8(); len = r.U8(); return len == 0 ? null : (object)(r.U8() != 0);
                case 0x6D: r.U8(); len = r.U8(); return len == 0 ? null : len == 4 ? BitConverter.ToSingle(r.Bytes(4), 0) : (object)BitConverter.ToDouble(r.Bytes(8), 0);
                case 0x6E: r.U8(); len = r.U8(); return len == 0 ? null : len == 4 ? r.I32() / 10000m : (object)((((long)r.I32()) << 32 | (uint)r.I32()) / 10000m);
                case 0x6A: case 0x6C:
                    {
                        r.U8(); r.U8(); byte scale = r.U8(); len = r.U8();
                        if (len == 0) return null;
                        bool pos = r.U8() == 1; var m = new byte[16]; Array.Copy(r.Bytes(len - 1), m, len - 1);
                        return new decimal(BitConverter.ToInt32(m, 0), BitConverter.ToInt32(m, 4), BitConverter.ToInt32(m, 8), !pos, scale);
                    }
                case 0x6F: r.U8(); len = r.U8(); return len == 0 ? null : len == 4 ? Epoch.AddDays(r.U16()).AddMinutes(r.U16()) : (object)Epoch.AddDays(r.I32()).AddMilliseconds(Math.Round((uint)r.I32() * 10 / 3.0));
                case 0x24: r.U8(); len = r.U8(); return len == 0 ? null : (object)new Guid(r.Bytes(16));
                case 0x28: case 0x29: case 0x2A: case 0x2B:
                    {
                        int scale = t == 0x28 ? 0 : r.U8(); len = r.U8();
                        if (len == 0) return null;
                        int tl = t == 0x28 ? 0 : len - (t == 0x29 ? 0 : 3) - (t == 0x2B ? 2 : 0);
                        var b = r.Bytes(len); var x = new byte[8]; Array.Copy(b, x, tl);
                        var time = TimeSpan.FromTicks(BitConverter.ToInt64(x, 0) * (long)Math.Pow(10, 7 - scale));
                        if (t == 0x29) return time;
                        var date = new DateTime(1, 1, 1).AddDays(b[tl] | b[tl + 1] << 8 | b[tl + 2] << 16) + time;
                        // datetime2 values are stored as a datetime column would hold them (.000, .003, .007 s)
                        return t == 0x2B ? (object)new DateTimeOffset(date.AddMinutes(BitConverter.ToInt16(b, tl + 3)), TimeSpan.FromMinutes(BitConverter.ToInt16(b, tl + 3)))
                            : date.Date.AddSeconds(Math.Floor(date.TimeOfDay.TotalSeconds)).AddMilliseconds(Math.Round(Math.Round(date.TimeOfDay.Ticks % 10000000 * 0.00003) * 10 / 3.0));
                    }
                case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD:
                    {
                        // Single-byte varchar and text values are decoded with code page 28591,
                        // whatever collation the client sent with them.
                        int max = r.U16(); bool text = t != 0xA5 && t != 0xAD; if (text) r.Bytes(5);
                        byte[] b = max == 0xFFFF ? r.Plp() : (len = r.U16()) == 0xFFFF ? null : r.Bytes(len);
                        return b == null ? null : !text ? b : (object)(t == 0xE7 || t == 0xEF ? Encoding.Unicode : Encoding.GetEncoding(28591)).GetString(b);
                    }
                case 0x63: case 0x23: case 0x22:
                    {
                        r.I32(); if (t != 0x22) r.Bytes(5);
                        len = r.I32();
                        if (len == -1) return null;
                        var b = r.Bytes(len);
                        return t == 0x22 ? b : (object)(t == 0x63 ? Encoding.Unicode : Encoding.GetEncoding(28591)).GetString(b);
                    }
                case 0xF1:
                    {
                        if (r.U8() == 1) { r.Str(r.U8()); r.Str(r.U8()); r.Str(r.U16()); }
                        var b = r.Plp(); return b == null ? null : Encoding.Unicode.GetString(b);
                    }
                // Any other parameter type, such as a table-valued parameter, is not read.
                default: throw new NotSupportedException("parameter type 0x" + t.ToString("X2"));
            }
        }
    }
}
