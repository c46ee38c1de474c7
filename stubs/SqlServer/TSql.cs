// Stands in for Microsoft SQL Server's T-SQL dialect: rewrites the statements that the code and
// LINQ to SQL send into PostgreSQL's dialect (table-driven; what it cannot rewrite fails in PostgreSQL
// with the statement named in the error).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
    public enum K { Sp, Str, Id, Word, Var, Num, Op }

    public class Tok
    {
        public K K; public string T;
        public Tok(K k, string t) { K = k; T = t; }
        public bool Is(string w) => (K == K.Word) && string.Equals(T, w, StringComparison.OrdinalIgnoreCase);
        public override string ToString() => K == K.Id ? "\"" + T.Replace("\"", "\"\"") + "\"" : T;
    }

    public static class TSql
    {
        static readonly HashSet<string> Keywords = new HashSet<string>((
            "select from where and or not null is in like ilike between exists as on join inner left right outer full cross union all " +
            "distinct top insert into values update set delete case when then else end order by group having asc desc create table " +
            "alter add drop column constraint primary key foreign references default unique check index view procedure function " +
            "return returns begin commit rollback transaction tran if while declare exec execute with nolock identity collate clustered " +
            "nonclustered over partition limit offset escape cast convert true false go for cascade kill use backup restore database " +
            "disk print truncate some any except intersect fetch next rows only localtimestamp current_timestamp max level isolation read " +
            "committed uncommitted repeatable serializable snapshot output out percent ties nulls action no row work of current lateral using").Split(' '));

        // T-SQL type → PostgreSQL type (in CAST/CONVERT and in column definitions of DDL).
        static readonly Dictionary<string, string> Types = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) {
            {"nvarchar","varchar"},{"varchar","varchar"},{"nchar","char"},{"char","char"},{"ntext","text"},{"text","text"},{"sysname","varchar(128)"},
            {"datetime","timestamp(3)"},{"datetime2","timestamp"},{"smalldatetime","timestamp(0)"},{"date","date"},{"time","time"},
            {"bit","boolean"},{"tinyint","smallint"},{"smallint","smallint"},{"int","int"},{"integer","int"},{"bigint","bigint"},
            {"image","bytea"},{"varbinary","bytea"},{"binary","bytea"},{"timestamp","bytea"},{"money","numeric(19,4)"},{"smallmoney","numeric(10,4)"},
            {"float","float8"},{"real","real"},{"decimal","decimal"},{"numeric","numeric"},{"uniqueidentifier","uuid"},{"sql_variant","text"},{"xml","xml"}};

        // Function renames (name followed by '(').
        static readonly Dictionary<string, string> Funcs = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) {
            {"isnull","COALESCE"},{"len","length"},{"datalength","octet_length"},{"replicate","repeat"},{"count_big","count"},{"space","space"}};

        // Calls without arguments and @@ variables.
        static readonly Dictionary<string, string> Niladic = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) {
            {"getutcdate","(now() at time zone 'utc')"},{"newid","gen_random_uuid()"},{"scope_identity","lastval()"},
            {"db_name","current_database()"},{"user_name","current_user"},{"suser_sname","current_user"},{"@@identity","lastval()"},
            {"@@spid","pg_backend_pid()"},{"@@version","version()"},{"@@servername","'ECELL'"}};

        // CONVERT styles for dates.
        static readonly Dictionary<string, string> Styles = new Dictionary<string, string> {
            {"112","YYYYMMDD"},{"120","YYYY-MM-DD HH24:MI:SS"},{"20","YYYY-MM-DD HH24:MI:SS"},{"121","YYYY-MM-DD HH24:MI:SS.MS"},{"23","YYYY-MM-DD"},
            {"12","YYMMDD"},
            {"108","HH24:MI:SS"},{"8","HH24:MI:SS"},{"111","YYYY/MM/DD"},{"102","YYYY.MM.DD"},{"101","MM/DD/YYYY"},{"126","YYYY-MM-DD\"T\"HH24:MI:SS.MS"}};

        // Whole-statement forms, on the rewritten text.
        static readonly (Regex re, string to, bool ddl)[] Forms = {
            (R(@"^\s*INSERT\s+(?!INTO\b)"), "INSERT INTO ", false),
            (R(@"^\s*DELETE\s+(?!FROM\b)"), "DELETE FROM ", false),
            (R(@"\b(BEGIN|COMMIT|ROLLBACK)\s+TRAN\b"), "$1 TRANSACTION", false),
            (R(@"\bWITH\s*\(\s*NOLOCK\s*\)"), "", false),
            (R(@"\bALTER\s+COLUMN\s+(""(?:[^""]|"""")*""|\w+)\s+(?!SET\b|DROP\b|TYPE\b)(.+?)\s+NOT\s+NULL\s*$"), "ALTER COLUMN $1 TYPE $2 USING $1::$2, ALTER COLUMN $1 SET NOT NULL", true),
            (R(@"\bALTER\s+COLUMN\s+(""(?:[^""]|"""")*""|\w+)\s+(?!SET\b|DROP\b|TYPE\b)(.+?)\s+NULL\s*$"), "ALTER COLUMN $1 TYPE $2 USING $1::$2, ALTER COLUMN $1 DROP NOT NULL", true),
            (R(@"\bALTER\s+COLUMN\s+(""(?:[^""]|"""")*""|\w+)\s+(?!SET\b|DROP\b|TYPE\b)(.+?)\s*$"), "ALTER COLUMN $1 TYPE $2 USING $1::$2", true),
            (R(@"\bADD\s+CONSTRAINT\s+\S+\s+DEFAULT\s+(.+?)\s+FOR\s+(\S+)"), "ALTER COLUMN $2 SET DEFAULT $1", true),
            (R(@"\bON\s+""PRIMARY"""), "", true), (R(@"\b(NON)?CLUSTERED\b"), "", true), (R(@"\bCOLLATE\s+\w+"), "", true),
            (R(@"\bIDENTITY\s*(\(\s*\d+\s*,\s*\d+\s*\))?"), "GENERATED BY DEFAULT AS IDENTITY", true)};

        static Regex R(string p) => new Regex(p, RegexOptions.IgnoreCase | RegexOptions.Singleline);

        public static List<Tok> Lex(string s)
        {
            var r = new List<Tok>();
            for (int i = 0, j; i < s.Length; i = j)
            {
                char c = s[i], n = i + 1 < s.Length ? s[i + 1] : '\0';
                j = i + 1;
                if (char.IsWhiteSpace(c)) { while (j < s.Length && char.IsWhiteSpace(s[j])) j++; r.Add(new Tok(K.Sp, s.Substring(i, j - i))); }
                else if (c == '-' && n == '-') { j = s.IndexOf('\n', i); if (j < 0) j = s.Length; r.Add(new Tok(K.Sp, s.Substring(i, j - i))); }
                else if (c == '/' && n == '*') { j = s.IndexOf("*/", i + 2); j = j < 0 ? s.Length : j + 2; r.Add(new Tok(K.Sp, s.Substring(i, j - i))); }
                else if (c == '\'' || ((c == 'N' || c == 'n') && n == '\''))
                {
                    int k = c == '\'' ? i : i + 1; j = k + 1;
                    while (j < s.Length) { if (s[j] == '\'') { if (j + 1 < s.Length && s[j + 1] == '\'') j += 2; else { j++; break; } } else j++; }
                    r.Add(new Tok(K.Str, s.Substring(k, j - k)));
                }
                else if (c == '[' || c == '"')
                {
                    char close = c == '[' ? ']' : '"';
                    while (j < s.Length && !(s[j] == close && !(j + 1 < s.Length && s[j + 1] == close))) j += s[j] == close ? 2 : 1;
                    r.Add(new Tok(K.Id, s.Substring(i + 1, Math.Min(j, s.Length) - i - 1).Replace(close + "" + close, close + ""))); j++;
                }
                else if (c == '@' || char.IsLetter(c) || c == '_' || c == '#')
                {
                    while (j < s.Length && (char.IsLetterOrDigit(s[j]) || "_@#$".IndexOf(s[j]) >= 0)) j++;
                    r.Add(new Tok(c == '@' ? K.Var : K.Word, s.Substring(i, j - i)));
                }
                else if (char.IsDigit(c)) { while (j < s.Length && (char.IsLetterOrDigit(s[j]) || s[j] == '.')) j++; r.Add(new Tok(K.Num, s.Substring(i, j - i))); }
                else r.Add(new Tok(K.Op, c.ToString()));
            }
            return r;
        }

        static readonly HashSet<string> SetOps = new HashSet<string> { "union", "except", "intersect" };
        static readonly HashSet<string> TableBefore = new HashSet<string>("into table insert references on from join update".Split(' '));

        static readonly HashSet<string> Starters = new HashSet<string>(
            "select insert update delete create alter drop begin commit rollback set use kill backup restore exec execute go truncate declare print if".Split(' '));

        // Splits a batch at ';', at GO and at a line that starts a new statement at the top level.
        // Splits a batch at ';', at GO and at a line that starts a new statement at the top level (not inside BEGIN...END
        // or CASE...END, nor the statement of an IF or ELSE).
        public static List<List<Tok>> Split(List<Tok> t)
        {
            var all = new List<List<Tok>>(); var cur = new List<Tok>(); int depth = 0, block = 0, starters = 0;
            Func<List<Tok>, Tok> first = l => l.FirstOrDefault(x => x.K != K.Sp);
            for (int i = 0; i < t.Count; i++)
            {
                var x = t[i];
                if (x.K == K.Op && x.T == "(") depth++;
                if (x.K == K.Op && x.T == ")") depth--;
                bool start = depth == 0 && block == 0 && x.K == K.Word && Starters.Contains(x.T.ToLower());
                if (depth == 0 && block == 0 && x.K == K.Op && x.T == ";") { all.Add(cur); cur = new List<Tok>(); starters = 0; continue; }
                if (start && first(cur) != null && (i == 0 || t[i - 1].K == K.Sp && t[i - 1].T.Contains("\n")))
                {
                    var f = first(cur); var prev = cur.LastOrDefault(y => y.K != K.Sp);
                    bool keep = prev != null && (prev.Is("union") || prev.Is("all") || prev.Is("except") || prev.Is("as") || prev.Is("else"))
                        || f.Is("if") && starters == 0
                        || x.Is("select") && f.Is("insert") && !cur.Any(y => y.Is("values"))
                        || x.Is("set") && f.Is("update") && !cur.Any(y => y.Is("set"));
                    if (!keep) { all.Add(cur); cur = new List<Tok>(); starters = 0; }
                }
                if (x.Is("go") && first(cur) == null) continue;
                if (start && first(cur) != null) starters++;
                if (Block(t, i)) block++; else if (x.Is("end") && block > 0) block--;
                cur.Add(x);
            }
            all.Add(cur);
            return all.Where(l => first(l) != null).ToList();
        }

        static bool Block(List<Tok> t, int i) => t[i].Is("case") || t[i].Is("begin") && !(Next(t, i) < t.Count && (t[Next(t, i)].Is("tran") || t[Next(t, i)].Is("transaction")));

        // IF cond stmt|BEGIN...END [ELSE stmt|BEGIN...END] rest → its parts.
        public static (List<Tok> cond, List<Tok> then, List<Tok> els, List<Tok> rest) If(List<Tok> t)
        {
            int k = Next(t, -1) + 1, s = k;
            for (int d = 0; k < t.Count && !(d == 0 && t[k].K == K.Word && Starters.Contains(t[k].T.ToLower())); k++)
                d += OpAt(t, k, "(") ? 1 : OpAt(t, k, ")") ? -1 : 0;
            var cond = t.GetRange(s, k - s);
            List<Tok> Branch()
            {
                int b = k;
                if (k < t.Count && Block(t, k))
                {
                    for (int n = 0; k < t.Count; k++) { if (Block(t, k)) n++; else if (t[k].Is("end") && --n == 0) break; }
                    return t.GetRange(b + 1, Math.Min(k++, t.Count) - b - 1);
                }
                for (int n = 0; k < t.Count && !(n == 0 && t[k].Is("else")); k++) n += Block(t, k) ? 1 : t[k].Is("end") ? -1 : 0;
                return t.GetRange(b, k - b);
            }
            var then = Branch(); var els = new List<Tok>();
            k = Next(t, k - 1);
            if (k < t.Count && t[k].Is("else")) { k = Next(t, k); els = Branch(); }
            return (cond, then, els, t.GetRange(Math.Min(k, t.Count), t.Count - Math.Min(k, t.Count)));
        }

        public static string Text(IEnumerable<Tok> t) => string.Concat(t.Select(x => x.ToString()));

        static int Next(List<Tok> t, int i) { for (i++; i < t.Count && t[i].K == K.Sp; i++) ; return i; }
        static int Prev(List<Tok> t, int i) { for (i--; i >= 0 && t[i].K == K.Sp; i--) ; return i; }
        static bool OpAt(List<Tok> t, int i, string op) => i < t.Count && i >= 0 && t[i].K == K.Op && t[i].T == op;

        // Index of the ')' closing the '(' at i.
        static int Close(List<Tok> t, int i)
        {
            for (int d = 0; i < t.Count; i++) { if (OpAt(t, i, "(")) d++; else if (OpAt(t, i, ")") && --d == 0) return i; }
            throw new Exception("unbalanced parentheses");
        }

        // Maps a type at t[i] (with its "(n)") in place.
        static void MapType(List<Tok> t, int i)
        {
            if (!Types.TryGetValue(t[i].T, out var pg)) return;
            int a = Next(t, i);
            if (OpAt(t, a, "("))
            {
                int b = Close(t, a);
                bool max = t.Skip(a).Take(b - a).Any(x => x.Is("max"));
                if (max || pg == "bytea" || pg.Contains("(")) { t.RemoveRange(i + 1, b - i); if (max && pg != "bytea") pg = "text"; }
            }
            // A datetime mapped to timestamp(3) keeps whole milliseconds, where SQL Server rounds
            // to steps of .000, .003 or .007 seconds. SQL Server's timestamp, a row version the
            // server fills in itself, becomes a plain bytea column that nothing fills. bit becomes
            // boolean, which does not take the integer values that SQL Server's bit accepts.
            t[i] = new Tok(K.Word, pg);
        }

        public static string Rewrite(List<Tok> st, Catalog cat)
        {
            var t = new List<Tok>(st);
            bool ddl = t.First(x => x.K != K.Sp).Is("create") || t.First(x => x.K != K.Sp).Is("alter");
            var aliases = t.Where((x, i) => x.K == K.Word && Prev(t, i) >= 0 && t[Prev(t, i)].Is("as") && !Types.ContainsKey(x.T) && !Keywords.Contains(x.T.ToLower())).Select(x => x.T).ToList();
            // tables named in the statement (FROM, JOIN, UPDATE, INSERT INTO, DELETE FROM) and their aliases: a column is looked up there first
            var tables = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase); var named = new HashSet<Tok>();
            bool name(int k) => k < t.Count && (t[k].K == K.Id || t[k].K == K.Word && !Keywords.Contains(t[k].T.ToLower()));
            for (int i = 0; i < t.Count; i++)
                for (int k = Next(t, i), a; (t[i].Is("from") || t[i].Is("join") || t[i].Is("update") || t[i].Is("into") || t[i].Is("insert")) && name(k); k = Next(t, a))
                {
                    for (; OpAt(t, Next(t, k), ".") && name(Next(t, Next(t, k))); k = Next(t, Next(t, k))) named.Add(t[k]);
                    named.Add(t[k]); tables[t[k].T] = t[k].T; a = Next(t, k);
                    if (a < t.Count && t[a].Is("as")) a = Next(t, a);
                    if (name(a)) { named.Add(t[a]); tables[t[a].T] = t[k].T; a = Next(t, a); }
                    if (!OpAt(t, a, ",") || !t[i].Is("from")) break;
                }
            Tok Name(int i, bool quoted)
            {
                int d = Prev(t, i), q = OpAt(t, d, ".") ? Prev(t, d) : -1;
                var c = named.Contains(t[i]) || OpAt(t, Next(t, i), ".") ? null
                    : cat.Column(t[i].T, q >= 0 && tables.TryGetValue(t[q].T, out var tb) ? new[] { tb } : tables.Values.Distinct());
                return c ?? (quoted ? cat.Quoted(t[i].T) : cat.Bare(t[i].T));
            }
            for (int i = 0; i < t.Count; i++)
            {
                var x = t[i]; int n = Next(t, i);
                // dbo. prefix
                if ((x.K == K.Word || x.K == K.Id) && x.T.Equals("dbo", StringComparison.OrdinalIgnoreCase) && OpAt(t, n, "."))
                { t.RemoveRange(i, n + 1 - i); i--; continue; }
                if (x.K == K.Str && x.T.Length > 0 && x.T[0] != '\'') t[i] = new Tok(K.Str, x.T.Substring(1));
                // LIKE becomes PostgreSQL's ILIKE, which ignores case for every column. In SQL
                // Server, whether LIKE ignores case depends on the collation, so under a
                // case-sensitive collation this matches more rows than SQL Server would.
                if (x.Is("like")) t[i] = new Tok(K.Word, "ILIKE");
                // @@IDENTITY maps to lastval(), which gives the last value that any sequence
                // handed out in the session and raises an error if there is none yet. SQL Server
                // returns NULL in that case. @@SERVERNAME gives a fixed string here, not the
                // server's name.
                if (x.K == K.Var && Niladic.TryGetValue(x.T, out var v)) { t[i] = new Tok(K.Word, v); continue; }
                if (x.K != K.Word) continue;
                // SELECT [DISTINCT] TOP n → LIMIT n at the end of that SELECT
                if (x.Is("top") && Prev(t, i) >= 0 && (t[Prev(t, i)].Is("select") || t[Prev(t, i)].Is("distinct")))
                {
                    int e = OpAt(t, n, "(") ? Close(t, n) : n;
                    if (t.Skip(e + 1).Take(3).Any(y => y.Is("percent"))) throw new Exception("TOP PERCENT is not supported");
                    var lim = t.GetRange(n, e + 1 - n); t.RemoveRange(i, e + 1 - i);
                    int d = 0, k = i;
                    for (; k < t.Count; k++)
                    {
                        if (OpAt(t, k, "(")) d++;
                        else if (OpAt(t, k, ")") && --d < 0) break;
                        else if (d == 0 && SetOps.Contains(t[k].T.ToLower())) break;
                    }
                    t.Insert(k, new Tok(K.Word, " LIMIT " + Text(lim) + " "));
                    int sel = t[Prev(t, i)].Is("distinct") ? Prev(t, Prev(t, i)) : Prev(t, i), before = Prev(t, sel);
                    if (k + 1 < t.Count && SetOps.Contains(t[Next(t, k)].T.ToLower()) || before >= 0 && (SetOps.Contains(t[before].T.ToLower()) || t[before].Is("all")))
                    { t.Insert(k + 1, new Tok(K.Op, ")")); t.Insert(sel, new Tok(K.Op, "(")); i++; } // a branch of UNION/EXCEPT/INTERSECT
                    i--; continue;
                }
                // types after AS (CAST) and in column definitions
                int p = Prev(t, i);
                if (Types.ContainsKey(x.T) && p >= 0 && (t[p].Is("as") || ddl && (t[p].K == K.Id || t[p].K == K.Word && !Keywords.Contains(t[p].T.ToLower()))))
                { MapType(t, i); continue; }
                if (OpAt(t, n, "(") && !(p >= 0 && TableBefore.Contains(t[p].T.ToLower())))
                {
                    int c = Next(t, n);
                    // SCOPE_IDENTITY() becomes lastval(), which is not limited to the current
                    // scope. It also counts sequences advanced by triggers on other tables, which
                    // SQL Server's SCOPE_IDENTITY leaves out.
                    if (Niladic.TryGetValue(x.T, out v) && OpAt(t, c, ")")) { t.RemoveRange(i + 1, c - i); t[i] = new Tok(K.Word, v); continue; }
                    if (Funcs.TryGetValue(x.T, out v)) { t[i] = new Tok(K.Word, v); continue; }
                    if (Regex.IsMatch(x.T, "^date(add|diff|part|name)$", RegexOptions.IgnoreCase) && t[c].K == K.Word)
                        t[c] = new Tok(K.Str, "'" + t[c].T.ToLower() + "'");
                    if (x.Is("convert"))
                    {   // CONVERT(type, expr[, style]) → CAST(expr AS type) / CAST(to_char(expr, fmt) AS type)
                        int e = Close(t, n); var args = new List<List<Tok>> { new List<Tok>() };
                        for (int k = n + 1, d = 0; k < e; k++)
                        {
                            if (OpAt(t, k, "(")) d++; else if (OpAt(t, k, ")")) d--;
                            if (d == 0 && OpAt(t, k, ",")) args.Add(new List<Tok>()); else args.Last().Add(t[k]);
                        }
                        var ty = args[0].Where(y => y.K != K.Sp).ToList(); MapType(ty, 0);
                        var rep = new List<Tok> { new Tok(K.Word, "CAST"), new Tok(K.Op, "(") };
                        string style = args.Count > 2 ? Text(args[2]).Trim() : null;
                        // Only the date styles listed in Styles are honored. Any other CONVERT
                        // style is dropped and the value is plainly cast, whereas SQL Server
                        // applies the style, for example to money or float output.
                        if (style != null && Styles.TryGetValue(style, out var fmt))
                        { rep.Add(new Tok(K.Word, "to_char")); rep.Add(new Tok(K.Op, "(")); rep.AddRange(args[1]); rep.Add(new Tok(K.Op, ",")); rep.Add(new Tok(K.Str, "'" + fmt + "'")); rep.Add(new Tok(K.Op, ")")); }
                        else rep.AddRange(args[1]);
                        rep.Add(new Tok(K.Sp, " ")); rep.Add(new Tok(K.Word, "AS")); rep.Add(new Tok(K.Sp, " ")); rep.AddRange(ty); rep.Add(new Tok(K.Op, ")"));
                        t.RemoveRange(i, e + 1 - i); t.InsertRange(i, rep); i--; continue;
                    }
                    continue;
                }
                if (Keywords.Contains(x.T.ToLower())) continue;
                t[i] = Name(i, false);  // an alias keeps the case written after AS
                var alias = t[i].K == K.Word && (p >= 0 && t[p].Is("as") || t.Take(i).Any(y => y.Is("order"))) ? aliases.FirstOrDefault(a => a.Equals(x.T, StringComparison.OrdinalIgnoreCase)) : null;
                if (alias != null) t[i] = new Tok(K.Id, alias);
            }
            for (int i = 0; i < t.Count; i++)
                if (t[i].K == K.Id)
                {
                    int p = Prev(t, i);
                    if (ddl && Types.ContainsKey(t[i].T) && p >= 0 && (t[p].K == K.Id || t[p].K == K.Word && !Keywords.Contains(t[p].T.ToLower()))) MapType(t, i);
                    else if (!ddl && (p < 0 || !t[p].Is("as") || named.Contains(t[i]))) t[i] = Name(i, true);   // a column's [alias] after AS keeps the case written, as SQL Server names the column
                }
            string s = Text(t);
            // Dropping WITH (NOLOCK) means reads see only committed rows, not SQL Server's dirty
            // reads. In DDL, IDENTITY(seed, increment) becomes an identity that starts at 1 and
            // steps by 1 whatever the seed. Unlike SQL Server without IDENTITY_INSERT, it also
            // accepts explicit values.
            foreach (var f in Forms) if (ddl || !f.ddl) s = f.re.Replace(s, f.to);
            return s;
        }
    }

    // Names of the database's tables, columns and functions, so that identifiers match whatever their case.
    public class Catalog
    {
        readonly HashSet<string> exact = new HashSet<string>();
        readonly Dictionary<string, List<string>> byLower = new Dictionary<string, List<string>>();
        readonly Dictionary<string, List<string>> columns = new Dictionary<string, List<string>>(); // table → its columns
        public Catalog(IEnumerable<string> names, IEnumerable<(string table, string column)> cols = null)
        {
            foreach (var (tb, c) in cols ?? new (string, string)[0])
            {
                if (!columns.TryGetValue(tb, out var l)) columns[tb] = l = new List<string>();
                l.Add(c);
            }
            foreach (var n in names.Distinct())
            {
                exact.Add(n);
                if (!byLower.TryGetValue(n.ToLower(), out var l)) byLower[n.ToLower()] = l = new List<string>();
                l.Add(n);
            }
        }
        // A column of one of the tables (names in any case): written case first, else the only one in another case; null when none.
        public Tok Column(string n, IEnumerable<string> tables)
        {
            var l = tables.SelectMany(tb => columns.TryGetValue(tb, out var c) ? c
                : columns.Where(kv => kv.Key.Equals(tb, StringComparison.OrdinalIgnoreCase)).SelectMany(kv => kv.Value)).Distinct().ToList();
            var m = l.Contains(n) ? new[] { n } : l.Where(c => c.Equals(n, StringComparison.OrdinalIgnoreCase)).ToArray();
            return m.Length == 1 ? new Tok(K.Id, m[0]) : null;
        }
        public Tok Quoted(string n) =>
            new Tok(K.Id, exact.Contains(n) ? n : byLower.TryGetValue(n.ToLower(), out var l) && l.Count == 1 ? l[0] : n);
        public Tok Bare(string n) =>
            exact.Contains(n) ? new Tok(K.Id, n) : exact.Contains(n.ToLower()) ? new Tok(K.Word, n)
            : byLower.TryGetValue(n.ToLower(), out var l) && l.Count == 1 ? new Tok(K.Id, l[0]) : new Tok(K.Word, n);
    }
}
