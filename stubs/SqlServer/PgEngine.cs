// Stand-in for Microsoft SQL Server's query engine: takes the T-SQL statement shapes that the
// project sends (catalog reads, create/drop database, create/alter/drop table, indexes, views,
// triggers with inserted/deleted tables, if, use, set, transactions, select/insert/update/delete
// with parameters, bulk load), rewrites each for PostgreSQL and runs it there. No general T-SQL.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Npgsql;
using NpgsqlTypes;

namespace SqlServerStandIn
{
    enum K { Word, Quoted, Str, Num, Param, Punct }

    class Tok
    {
        public K K;
        public string S;
        public string Low => S.ToLowerInvariant();
        public bool Is(string word) => (K == K.Word && string.Equals(S, word, StringComparison.OrdinalIgnoreCase)) || (K == K.Punct && S == word);
        public bool IsName => K == K.Word || K == K.Quoted;
        public override string ToString() => S;
    }

    class PgEngine : IDisposable
    {
        static readonly object installLock = new object();
        static bool installed;
        static readonly bool trace = Environment.GetEnvironmentVariable("SQLSTUB_TRACE") == "1";
        static readonly HashSet<string> Hints = new HashSet<string> { "nolock", "rowlock", "updlock", "holdlock", "readpast", "tablock", "tablockx", "readcommitted" };
        static readonly HashSet<string> Starts = new HashSet<string> { "select", "insert", "update", "delete", "create", "drop", "alter", "begin", "exec", "execute", "set", "use", "return", "print", "truncate", "declare", "raiserror" };
        static readonly Dictionary<string, string> Functions = new Dictionary<string, string>
        {
            { "isnull", "coalesce" }, { "len", "length" }, { "trigger_nestlevel", "pg_trigger_depth" }, { "scope_identity", "lastval" },
            { "datalength", "octet_length" }, { "count_big", "count" },
        };

        readonly NpgsqlConnection conn;
        NpgsqlTransaction tx;
        readonly string loginDatabase;
        public string Database;
        public string DatabaseChanged;
        bool fmtOnly;
        string bulkTable;
        bool bulkKeepIdentity;
        string identityInsert;

        public PgEngine(string pg, string user, string password, string database)
        {
            var cs = new NpgsqlConnectionStringBuilder(pg) { Username = user, Password = password };
            conn = new NpgsqlConnection(cs.ToString());
            try
            {
                try
                {
                    conn.Open();
                }
                catch (PostgresException e) when (e.SqlState == "3D000")
                {
                    // The PostgreSQL database behind the stand-in is made on first use.
                    string name = cs.Database;
                    cs.Database = "postgres";
                    using (var admin = new NpgsqlConnection(cs.ToString()))
                    {
                        admin.Open();
                        new NpgsqlCommand("create database \"" + name.Replace("\"", "\"\"") + "\"", admin).ExecuteNonQuery();
                    }
                    conn.Open();
                }
                lock (installLock)
                {
                    if (!installed)
                    {
                        using (var t = conn.BeginTransaction())
                        {
                            new NpgsqlCommand(Catalog.Install, conn, t).ExecuteNonQuery();
                            t.Commit();
                        }
                        installed = true;
                    }
                }
                // An empty database name always opens master here, where SQL Server opens the
                // default database set for the login.
                loginDatabase = string.IsNullOrEmpty(database) ? "master" : database;
                Use(loginDatabase);
                DatabaseChanged = null;
            }
            catch (PostgresException e) when (e.SqlState.StartsWith("28"))
            {
                throw new SqlError(18456, "Login failed for user '" + user + "'.");
            }
            catch (SqlError e) when (e.Number == 911)
            {
                throw new SqlError(4060, "Cannot open database \"" + database + "\" requested by the login. The login failed.");
            }
            catch (NpgsqlException e)
            {
                throw new SqlError(18456, "Login failed for user '" + user + "'. " + e.Message);
            }
        }

        public void Dispose() => conn.Dispose();

        /// <summary>The client's attention: stops the statement that is running, if any.</summary>
        public void Cancel() => current?.Cancel();

        volatile NpgsqlCommand current;

        public void Reset()
        {
            if (tx != null) Rollback();
            if (Database != loginDatabase) Use(loginDatabase);
            DatabaseChanged = null;
            identityInsert = null;
        }

        /// <summary>
        /// A BEGIN TRAN inside an open transaction does nothing, and the first COMMIT commits all
        /// of it, so nesting is flat; SQL Server counts each BEGIN and commits only when that count
        /// returns to zero. A COMMIT or ROLLBACK with no transaction open passes silently here,
        /// while SQL Server raises an error.
        /// </summary>
        public void Begin() { if (tx == null) tx = conn.BeginTransaction(); }
        public void Commit() { tx?.Commit(); tx = null; }
        public void Rollback() { tx?.Rollback(); tx = null; }

        public List<Result> Batch(string sql) => Run(sql, null);

        public List<Result> Rpc(string sql, List<KeyValuePair<string, object>> args, List<TdsType> types)
        {
            var ps = new List<NpgsqlParameter>();
            for (int i = 0; i < args.Count; i++)
            {
                var p = new NpgsqlParameter(args[i].Key.TrimStart('@'), args[i].Value is byte b ? (object)(short)b : args[i].Value);
                byte t = types[i].Type;
                if (args[i].Value is string || ((t == 0xE7 || t == 0xA7 || t == 0xEF || t == 0xAF) && args[i].Value is DBNull))
                    p.NpgsqlDbType = NpgsqlDbType.Unknown;
                else if (args[i].Value is DBNull)
                    p.NpgsqlDbType = t == 0x26 ? NpgsqlDbType.Bigint : t == 0x68 ? NpgsqlDbType.Boolean : t == 0x6A || t == 0x6E ? NpgsqlDbType.Numeric
                        : t == 0x6D ? NpgsqlDbType.Double : t == 0x24 ? NpgsqlDbType.Uuid : t == 0x28 ? NpgsqlDbType.Date
                        : t == 0x6F || t == 0x2A ? NpgsqlDbType.Timestamp : t == 0xA5 ? NpgsqlDbType.Bytea : NpgsqlDbType.Unknown;
                ps.Add(p);
            }
            return Run(sql, ps);
        }

        List<Result> Run(string sql, List<NpgsqlParameter> ps)
        {
            if (trace) Console.WriteLine("T-SQL: " + sql);
            var results = new List<Result>();
            var toks = Tokenize(sql);
            var first = toks.FirstOrDefault(t => t.K == K.Word);
            if (first != null && first.Is("create") && toks.Any(t => t.Is("trigger")) && toks.IndexOf(toks.First(t => t.Is("trigger"))) < 4)
                Exec(toks, results, ps);
            else
                foreach (var st in Split(toks, 0, toks.Count)) Exec(st, results, ps);
            return results;
        }

        // ---------------------------------------------------------------- tokens

        static List<Tok> Tokenize(string s)
        {
            var r = new List<Tok>();
            int i = 0;
            while (i < s.Length)
            {
                char c = s[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '-' && i + 1 < s.Length && s[i + 1] == '-') { while (i < s.Length && s[i] != '\n') i++; continue; }
                if (c == '/' && i + 1 < s.Length && s[i + 1] == '*') { int e = s.IndexOf("*/", i + 2); i = e < 0 ? s.Length : e + 2; continue; }
                if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < s.Length && s[i + 1] == '\''))
                {
                    int j = s.IndexOf('\'', i) + 1;
                    var sb = new StringBuilder("'");
                    while (j < s.Length)
                    {
                        if (s[j] == '\'' && j + 1 < s.Length && s[j + 1] == '\'') { sb.Append("''"); j += 2; }
                        else if (s[j] == '\'') { j++; break; }
                        else sb.Append(s[j++]);
                    }
                    r.Add(new Tok { K = K.Str, S = sb.Append('\'').ToString() });
                    i = j;
                    continue;
                }
                if (c == '[' || c == '"')
                {
                    char close = c == '[' ? ']' : '"';
                    var sb = new StringBuilder();
                    int j = i + 1;
                    while (j < s.Length)
                    {
                        if (s[j] == close && j + 1 < s.Length && s[j + 1] == close) { sb.Append(close); j += 2; }
                        else if (s[j] == close) { j++; break; }
                        else sb.Append(s[j++]);
                    }
                    r.Add(new Tok { K = K.Quoted, S = sb.ToString() });
                    i = j;
                    continue;
                }
                if (char.IsLetter(c) || c == '_' || c == '#' || c == '@')
                {
                    int j = i + 1;
                    while (j < s.Length && (char.IsLetterOrDigit(s[j]) || s[j] == '_' || s[j] == '$' || s[j] == '#' || s[j] == '@')) j++;
                    r.Add(new Tok { K = c == '@' ? K.Param : K.Word, S = s.Substring(i, j - i) });
                    i = j;
                    continue;
                }
                if (char.IsDigit(c))
                {
                    int j = i + 1;
                    while (j < s.Length && (char.IsDigit(s[j]) || s[j] == '.')) j++;
                    r.Add(new Tok { K = K.Num, S = s.Substring(i, j - i) });
                    i = j;
                    continue;
                }
                string two = i + 1 < s.Length ? s.Substring(i, 2) : "";
                if (two == "<>" || two == "!=" || two == "<=" || two == ">=" || two == "::" || two == "||")
                {
                    r.Add(new Tok { K = K.Punct, S = two == "!=" ? "<>" : two });
                    i += 2;
                    continue;
                }
                r.Add(new Tok { K = K.Punct, S = c.ToString() });
                i++;
            }
            return r;
        }

        /// <summary>Splits on ';' outside parentheses and begin...end blocks.</summary>
        static List<List<Tok>> Split(List<Tok> t, int a, int b)
        {
            var r = new List<List<Tok>>();
            int depth = 0, start = a;
            for (int i = a; i < b; i++)
            {
                if (t[i].S == "(") depth++;
                else if (t[i].S == ")") depth--;
                else if (IsBlockBegin(t, i)) depth++;
                else if (t[i].Is("end")) depth--;
                else if (t[i].S == ";" && depth == 0)
                {
                    if (i > start) r.Add(t.GetRange(start, i - start));
                    start = i + 1;
                }
            }
            if (b > start) r.Add(t.GetRange(start, b - start));
            return r;
        }

        static bool IsBlockBegin(List<Tok> t, int i) =>
            t[i].Is("begin") && !(i + 1 < t.Count && (t[i + 1].Is("tran") || t[i + 1].Is("transaction"))) || t[i].Is("case");

        static int Close(List<Tok> t, int open)
        {
            int depth = 0;
            for (int i = open; i < t.Count; i++)
            {
                if (t[i].S == "(") depth++;
                else if (t[i].S == ")" && --depth == 0) return i;
            }
            throw new SqlError(102, "Incorrect syntax: missing ')'.");
        }

        static List<List<Tok>> Commas(List<Tok> t, int a, int b)
        {
            var r = new List<List<Tok>>();
            int depth = 0, start = a;
            for (int i = a; i < b; i++)
            {
                if (t[i].S == "(") depth++;
                else if (t[i].S == ")") depth--;
                else if (t[i].S == "," && depth == 0) { r.Add(t.GetRange(start, i - start)); start = i + 1; }
            }
            r.Add(t.GetRange(start, b - start));
            return r;
        }

        static string Q(string name) => "\"" + name.ToLowerInvariant().Replace("\"", "\"\"") + "\"";

        // ---------------------------------------------------------------- names and expressions

        /// <summary>Reads a name of one to four parts at t[i] and gives it in PostgreSQL form; i ends on its last token.</summary>
        string Name(List<Tok> t, ref int i, int b)
        {
            var parts = new List<Tok> { t[i] };
            while (i + 1 < b && t[i + 1].S == ".")
            {
                i++;
                if (i + 1 < b && t[i + 1].IsName) parts.Add(t[++i]);
                else parts.Add(null);
            }
            var p = parts.Select(x => x == null ? Database : x.Low).ToList();
            switch (parts.Count)
            {
                case 1:
                    if (t[i].K == K.Quoted) return Q(t[i].S);
                    if (i + 1 < b && t[i + 1].S == "(" && Functions.ContainsKey(p[0])) return Functions[p[0]];
                    return t[i].S;
                case 2:
                    if (p[0] == "dbo") return Table(Database, p[1]);
                    if (p[0] == "sys") return "sys." + Q(p[1]) + "('" + Database + "')";
                    return Q(p[0]) + "." + Q(p[1]);
                case 3:
                    if (p[1] == "sys") return "sys." + Q(p[2]) + "('" + p[0].Replace("'", "''") + "')";
                    return Table(p[0], p[2]);
                default:
                    return Q(p[0]) + "." + Q(p[2]) + "." + Q(p[3]);
            }
        }

        static string Table(string db, string name) => name == "sysobjects" ? "sys.sysobjects('" + db.Replace("'", "''") + "')" : Q(db) + "." + Q(name);

        /// <summary>Translates the tokens a..b of an expression or a select/insert/update/delete.</summary>
        string Tr(List<Tok> t, int a, int b, out string limit)
        {
            var sb = new StringBuilder();
            limit = null;
            var calls = new Stack<string>();
            string prev = "";
            for (int i = a; i < b; i++)
            {
                Tok k = t[i];
                if (k.Is("top") && i > a && (t[i - 1].Is("select") || t[i - 1].Is("distinct")))
                {
                    if (t[i + 1].S == "(") { limit = t[i + 2].S; i += 3; }
                    else limit = t[++i].S;
                    continue;
                }
                if (k.Is("with") && i + 2 < b && t[i + 1].S == "(" && Hints.Contains(t[i + 2].Low))
                {
                    i = Close(t, i + 1);
                    continue;
                }
                if (k.Is("as") && calls.Count > 0 && calls.Peek() == "cast")
                {
                    i++;
                    sb.Append("as ").Append(MapType(t, ref i, out _)).Append(' ');
                    i--;
                    continue;
                }
                if (k.IsName)
                {
                    prev = k.Low;
                    sb.Append(Name(t, ref i, b)).Append(' ');
                    continue;
                }
                if (k.K == K.Param && k.S.StartsWith("@@"))
                {
                    switch (k.Low)
                    {
                        // @@TRANCOUNT is never above 1 here, because nested BEGINs are not
                        // counted.
                        case "@@trancount": sb.Append(tx == null ? "0 " : "1 "); break;
                        case "@@identity": sb.Append("lastval() "); break;
                        case "@@spid": sb.Append("pg_backend_pid() "); break;
                        // Any other @@ variable, such as @@ROWCOUNT, @@ERROR or @@VERSION, fails
                        // with error 137 here, though SQL Server supports them.
                        default: throw new SqlError(137, "Must declare the scalar variable \"" + k.S + "\".");
                    }
                    continue;
                }
                if (k.S == "(") calls.Push(prev);
                prev = "";
                sb.Append(k.S).Append(' ');
                // count() is an int in SQL Server, a bigint in PostgreSQL.
                if (k.S == ")" && calls.Count > 0 && calls.Pop() == "count") sb.Append("::int ");
            }
            return sb.ToString().Trim();
        }

        string Tr(List<Tok> t, int a = 0, int b = -1) => Tr(t, a, b < 0 ? t.Count : b, out _);

        /// <summary>A SQL Server column type in PostgreSQL form; i moves past the type and its arguments.</summary>
        static string MapType(List<Tok> t, ref int i, out bool isBool)
        {
            string name = t[i++].Low;
            var args = new List<string>();
            if (i < t.Count && t[i].S == "(")
            {
                int c = Close(t, i);
                args = t.Skip(i + 1).Take(c - i - 1).Where(x => x.S != ",").Select(x => x.Low).ToList();
                i = c + 1;
            }
            string a0 = args.Count > 0 ? args[0] : null;
            int n0 = a0 != null && a0 != "max" ? int.Parse(a0) : -1;
            isBool = name == "bit";
            switch (name)
            {
                case "int": case "integer": return "integer";
                case "bigint": return "bigint";
                // tinyint becomes smallint, so values outside SQL Server's range of 0 to 255 are
                // accepted, and the column is described like a smallint column.
                case "smallint": case "tinyint": return "smallint";
                case "bit": return "boolean";
                case "decimal": case "numeric": return "numeric(" + (a0 ?? "18") + "," + (args.Count > 1 ? args[1] : "0") + ")";
                // money and smallmoney are stored as numeric, so clients see them described as
                // decimal columns.
                case "money": return "numeric(19,4)";
                case "smallmoney": return "numeric(10,4)";
                case "float": return n0 > 0 && n0 <= 24 ? "real" : "double precision";
                case "real": return "real";
                // datetime keeps exact milliseconds, where SQL Server rounds them to steps of
                // .000, .003 and .007.
                case "datetime": return "timestamp(3)";
                case "smalldatetime": return "timestamp(0)";
                // datetime2 and time accept at most 6 fractional digits here; SQL Server allows 7.
                case "datetime2": return "timestamp(" + (n0 < 0 ? 6 : Math.Min(n0, 6)) + ")";
                case "date": return "date";
                case "time": return "time(" + (n0 < 0 ? 6 : Math.Min(n0, 6)) + ")";
                case "datetimeoffset": return "timestamptz";
                case "char": case "nchar": return "char(" + (n0 < 0 ? 1 : n0) + ")";
                // varchar and nvarchar, like char and nchar, map to one PostgreSQL type, so the
                // catalog and result descriptions report both kinds the same way.
                case "varchar": case "nvarchar": return a0 == "max" ? "text" : "varchar(" + (n0 < 0 ? 1 : n0) + ")";
                case "text": case "ntext": case "sql_variant": return "text";
                case "sysname": return "varchar(128)";
                case "uniqueidentifier": return "uuid";
                // timestamp and rowversion columns become plain bytea, and no value is generated
                // for them on insert or update as SQL Server does.
                case "binary": case "varbinary": case "image": case "timestamp": case "rowversion": return "bytea";
                case "xml": return "xml";
                default: throw new SqlError(2715, "Column, parameter, or variable: Cannot find data type " + name + ".");
            }
        }

        // ---------------------------------------------------------------- statements

        void Exec(List<Tok> t, List<Result> res, List<NpgsqlParameter> ps)
        {
            if (t.Count == 0) return;
            string w1 = t.Count > 1 ? t[1].Low : "", w2 = t.Count > 2 ? t[2].Low : "";
            switch (t[0].Low)
            {
                case "use":
                    Use(t[1].S);
                    Exec(t.Skip(2).ToList(), res, ps);
                    return;
                case "set":
                    SetOption(t, res, ps);
                    return;
                case "if":
                    If(t, res, ps);
                    return;
                case "begin":
                    if (w1 == "tran" || w1 == "transaction") Begin();
                    else foreach (var st in Split(t, 1, t.Count - 1)) Exec(st, res, ps);
                    return;
                case "commit": Commit(); return;
                case "rollback": Rollback(); return;
                // PRINT sends nothing to the client here, unlike SQL Server, and DBCC and
                // CHECKPOINT do nothing.
                case "print": case "dbcc": case "checkpoint": return;
                case "create":
                    if (w1 == "database") { Query("create schema " + Q(t[2].S), res, ps); return; }
                    if (w1 == "table") { Query(CreateTable(t), res, ps); return; }
                    if (w1 == "trigger") { CreateTrigger(t, res); return; }
                    if (w1 == "index" || w2 == "index" || (t.Count > 3 && t[3].Is("index"))) { Query(CreateIndex(t), res, ps); return; }
                    break;
                case "drop":
                    if (w1 == "database") { Query("drop schema " + Q(t[2].S) + " cascade", res, ps); return; }
                    if (w1 == "trigger") { DropTrigger(t, res); return; }
                    if (w1 == "index") { DropIndex(t, res); return; }
                    break;
                case "alter":
                    // ALTER DATABASE is accepted and ignored.
                    if (w1 == "database") return;
                    if (w1 == "table") { Query(AlterTable(t), res, ps); return; }
                    break;
                case "insert":
                    if (w1 == "bulk") { InsertBulk(t); return; }
                    break;
                case "exec": case "execute":
                    ExecProcedure(t, res);
                    return;
            }
            if (t[0].Is("select"))
            {
                int cut = Math.Max(FindDepth0(t, 1, "set"), FindDepth0(t, 1, "exec"));
                if (cut > 0)
                {
                    Exec(t.GetRange(0, cut), res, ps);
                    Exec(t.GetRange(cut, t.Count - cut), res, ps);
                    return;
                }
                if (fmtOnly) { FmtOnly(t, res); return; }
            }
            Query(Dml(t, out string limit) + (limit != null ? " limit " + limit : ""), res, ps);
            if (identityInsert != null && t[0].Is("insert")) SyncIdentity(identityInsert);
        }

        /// <summary>After an insert under SET IDENTITY_INSERT ON: an identity value above the current one becomes the current one, as in SQL Server.</summary>
        void SyncIdentity(string table)
        {
            var cols = new List<Result>();
            Query("select attname::text from pg_attribute where attrelid = to_regclass(@p0) and attidentity <> ''", cols, Params(table));
            foreach (var r in cols[0].Rows)
                Query("select setval(s, greatest(m, coalesce(pg_sequence_last_value(s), 0))) from (select pg_get_serial_sequence(@p0, @p1)::regclass as s, " +
                    "(select max(" + Q((string)r[0]) + ") from " + table + ") as m) x where m is not null", null, Params(table, r[0]));
        }

        /// <summary>select/insert/update/delete and plain DDL. T-SQL's update...from...join and delete without from are rewritten.</summary>
        string Dml(List<Tok> t, out string limit)
        {
            limit = null;
            if (t[0].Is("delete") && !t[1].Is("from"))
                return "delete from " + Tr(t, 1, t.Count, out limit);
            if (t[0].Is("update"))
            {
                int from = FindDepth0(t, 2, "from");
                if (from > 0 && t[1].K != K.Punct)
                {
                    int i = from + 1;
                    string table = Name(t, ref i, t.Count);
                    i++;
                    if (i < t.Count && t[i].Is("as")) i++;
                    if (i < t.Count && t[i].Low == t[1].Low)
                    {
                        // update a set ... from T a [inner] join X b on C [where W]  ->  update T a set ... from X b where (C) [and (W)]
                        int join = i + 1;
                        if (t[join].Is("inner")) join++;
                        int on = FindDepth0(t, join, "on");
                        int where = FindDepth0(t, on, "where");
                        string cond = "(" + Tr(t, on + 1, where < 0 ? t.Count : where) + ")" + (where < 0 ? "" : " and (" + Tr(t, where + 1, t.Count) + ")");
                        return "update " + table + " " + Tr(t, 1, 2) + " " + SetList(t, 2, from) + " from " + Tr(t, join + 1, on) + " where " + cond;
                    }
                }
                int end = from > 0 ? from : Math.Max(FindDepth0(t, 2, "where"), -1);
                int setAt = FindDepth0(t, 1, "set");
                if (setAt > 0)
                    return "update " + Tr(t, 1, setAt) + " " + SetList(t, setAt, end < 0 ? t.Count : end) + (end < 0 ? "" : " " + Tr(t, end, t.Count));
            }
            return Tr(t, 0, t.Count, out limit);
        }

        /// <summary>set a.c = x, ... with the column names unqualified, as PostgreSQL wants them.</summary>
        string SetList(List<Tok> t, int a, int b)
        {
            var l = t.GetRange(a, b - a);
            for (int k = 1; k + 3 < l.Count; k++)
                if ((l[k - 1].Is("set") || l[k - 1].S == ",") && l[k].IsName && l[k + 1].S == "." && l[k + 2].IsName && l[k + 3].S == "=")
                    l.RemoveRange(k, 2);
            return Tr(l);
        }

        static int FindDepth0(List<Tok> t, int a, string word)
        {
            int depth = 0;
            for (int i = Math.Max(a, 0); i < t.Count; i++)
            {
                if (t[i].S == "(") depth++;
                else if (t[i].S == ")") depth--;
                else if (depth == 0 && t[i].Is(word)) return i;
            }
            return -1;
        }

        public void Use(string db)
        {
            db = db.ToLowerInvariant();
            if (Scalar("select count(*) from pg_namespace where nspname = @p0", db) == 0)
                throw new SqlError(911, "Database '" + db + "' does not exist. Make sure that the name is entered correctly.");
            Query("set search_path to " + Q(db) + ", sys", null, null);
            Database = db;
            DatabaseChanged = db;
        }

        /// <summary>Session options have no effect here, except FMTONLY; a statement after them runs.</summary>
        void SetOption(List<Tok> t, List<Result> res, List<NpgsqlParameter> ps)
        {
            string o = t[1].Low;
            int end = 2;
            // The isolation level named by SET TRANSACTION ISOLATION LEVEL is skipped and never
            // applied.
            if (o == "transaction") end = t[4].Is("read") || t[4].Is("repeatable") ? 5 : 4;
            else if (o != "dateformat" && o != "language" && o != "deadlock_priority")
                while (end < t.Count && !t[end].Is("on") && !t[end].Is("off") && t[end].K != K.Num) end++;
            // SET NOCOUNT ON has no effect here: a row count is still added for each statement
            // that returns no rows, which SQL Server would suppress.
            if (o == "fmtonly") fmtOnly = t[2].Is("on");
            if (o == "identity_insert") { int i = 2; identityInsert = t[end].Is("on") ? Name(t, ref i, t.Count) : null; }
            Exec(t.Skip(end + 1).ToList(), res, ps);
        }

        void If(List<Tok> t, List<Result> res, List<NpgsqlParameter> ps)
        {
            int s = StatementStart(t, 1);
            int e = ElseAt(t, s);
            bool yes = ScalarP("select case when " + Tr(t, 1, s) + " then 1 else 0 end", ps) == 1;
            var part = yes ? t.GetRange(s, e - s) : e < t.Count ? t.GetRange(e + 1, t.Count - e - 1) : new List<Tok>();
            Exec(part, res, ps);
        }

        static int StatementStart(List<Tok> t, int a)
        {
            int depth = 0;
            for (int i = a; i < t.Count; i++)
            {
                if (t[i].S == "(") depth++;
                else if (t[i].S == ")") depth--;
                else if (depth == 0 && t[i].K == K.Word && Starts.Contains(t[i].Low)) return i;
            }
            throw new SqlError(102, "Incorrect syntax near 'if'.");
        }

        static int ElseAt(List<Tok> t, int a)
        {
            int depth = 0;
            for (int i = a; i < t.Count; i++)
            {
                if (t[i].S == "(" || IsBlockBegin(t, i)) depth++;
                else if (t[i].S == ")" || t[i].Is("end")) depth--;
                else if (depth == 0 && t[i].Is("else")) return i;
            }
            return t.Count;
        }

        string CreateTable(List<Tok> t)
        {
            int i = 2;
            string name = Name(t, ref i, t.Count);
            int open = i + 1, close = Close(t, open);
            return "create table " + name + " (" + string.Join(", ", Commas(t, open + 1, close).Select(ColumnDef)) + ")";
        }

        static readonly HashSet<string> Modifiers = new HashSet<string> { "not", "null", "constraint", "primary", "unique", "identity", "collate", "check", "references", "rowguidcol" };

        string ColumnDef(List<Tok> d)
        {
            if (d[0].Is("constraint") || d[0].Is("primary") || d[0].Is("unique") || d[0].Is("foreign") || d[0].Is("check"))
                return Constraint(d);
            int i = 1;
            var sb = new StringBuilder(Q(d[0].S) + " " + MapType(d, ref i, out bool isBool));
            while (i < d.Count)
            {
                string w = d[i].Low;
                if (w == "identity")
                {
                    i++;
                    if (i < d.Count && d[i].S == "(") i = Close(d, i) + 1;
                    // The seed and increment of identity(seed, increment) are skipped, so values
                    // start at 1 and step by 1 whatever the declaration says.
                    sb.Append(" generated by default as identity");
                }
                else if (w == "not") { sb.Append(" not null"); i += 2; }
                else if (w == "null") { sb.Append(" null"); i++; }
                else if (w == "default")
                {
                    int a = ++i, depth = 0;
                    for (; i < d.Count; i++)
                    {
                        if (d[i].S == "(") depth++;
                        else if (d[i].S == ")") depth--;
                        else if (depth == 0 && i > a && d[i].K == K.Word && Modifiers.Contains(d[i].Low)) break;
                    }
                    string expr = Tr(d, a, i);
                    string bare = expr.Replace("(", "").Replace(")", "").Trim();
                    if (isBool && (bare == "0" || bare == "1")) expr = bare == "1" ? "true" : "false";
                    sb.Append(" default ").Append(expr);
                }
                else if (w == "collate") i += 2;
                else if (w == "constraint") { sb.Append(" constraint ").Append(Q(d[i + 1].S)); i += 2; }
                else if (w == "primary") { sb.Append(" primary key"); i += 2; }
                else if (w == "unique") { sb.Append(" unique"); i++; }
                else if (w == "references" || w == "check") { sb.Append(' ').Append(Tr(d, i, d.Count)); break; }
                else i++;
            }
            return sb.ToString();
        }

        string Constraint(List<Tok> d)
        {
            var l = new List<Tok>();
            for (int i = 0; i < d.Count; i++)
            {
                if (d[i].Is("clustered") || d[i].Is("nonclustered") || d[i].Is("asc")) continue;
                if (d[i].Is("with") && i + 1 < d.Count && d[i + 1].S == "(") { i = Close(d, i + 1); continue; }
                if (d[i].Is("on") && i + 1 < d.Count && d[i + 1].K == K.Quoted) break;
                l.Add(d[i]);
            }
            return Tr(l);
        }

        string AlterTable(List<Tok> t)
        {
            int i = 2;
            string name = Name(t, ref i, t.Count);
            i++;
            string head = "alter table " + name + " ";
            if (t[i].Is("add"))
            {
                int forAt = FindDepth0(t, i, "for");
                if (t[i + 1].Is("constraint") && forAt > 0 && t[i + 3].Is("default"))
                    return head + "alter column " + Q(t[forAt + 1].S) + " set default " + Tr(t, i + 4, forAt);
                if (t[i + 1].Is("constraint") || t[i + 1].Is("primary") || t[i + 1].Is("unique") || t[i + 1].Is("foreign"))
                    return head + "add " + Constraint(t.GetRange(i + 1, t.Count - i - 1));
                return head + string.Join(", ", Commas(t, i + 1, t.Count).Select(c => "add column " + ColumnDef(c)));
            }
            if (t[i].Is("drop") && t[i + 1].Is("column"))
                return head + string.Join(", ", Commas(t, i + 2, t.Count).Select(c => "drop column " + Q(c[0].S)));
            if (t[i].Is("alter") && t[i + 1].Is("column"))
            {
                string col = Q(t[i + 2].S);
                int k = i + 3;
                string type = MapType(t, ref k, out _);
                string sql = head + "alter column " + col + " type " + type + " using " + col + "::" + type;
                if (k < t.Count && t[k].Is("not")) return sql + ", alter column " + col + " set not null";
                if (k < t.Count && t[k].Is("null")) return sql + ", alter column " + col + " drop not null";
                if (k < t.Count) throw new SqlError(156, "Incorrect syntax near the keyword '" + t[k].S + "'.");
                return sql;
            }
            throw new SqlError(102, "Incorrect syntax near '" + t[i].S + "'.");
        }

        string CreateIndex(List<Tok> t)
        {
            int i = Enumerable.Range(0, t.Count).First(k => t[k].Is("index")) + 1;
            string name = t[i].S;
            while (i + 1 < t.Count && t[i + 1].S == ".") { i += 2; name = t[i].S; }
            i += 2;
            string table = Name(t, ref i, t.Count);
            int open = i + 1, close = Close(t, open);
            // Only the parenthesized column list is kept; CLUSTERED, an INCLUDE list, a filter
            // WHERE and WITH options are dropped.
            return "create " + (t[1].Is("unique") ? "unique " : "") + "index " + Q(name) + " on " + table + " (" + Tr(t, open + 1, close) + ")";
        }

        void DropIndex(List<Tok> t, List<Result> res)
        {
            var names = t.Skip(2).Where(x => x.IsName).ToList();
            string index = t.Any(x => x.Is("on")) ? names[0].S : names.Last().S;
            Query("drop index " + Q(Database) + "." + Q(index), res, null);
        }

        void CreateTrigger(List<Tok> t, List<Result> res)
        {
            int i = 2;
            while (i + 1 < t.Count && t[i + 1].S == ".") i += 2;
            string name = t[i].S;
            i += 2;
            string table = Name(t, ref i, t.Count);
            i += 2;
            if (t[i - 1].Is("instead")) i++;
            string when = t[i - 1].Is("instead") || t[i - 2].Is("instead") ? "instead of " : "after ";
            string ev = t[i].Low;
            if (t[i + 1].S == ",") throw new SqlError(8197, "A trigger for more than one action is not supported by this stand-in.");
            int asAt = i + 1;
            var body = t.GetRange(asAt + 1, t.Count - asAt - 1);
            if (body.Count > 0 && body[0].Is("begin") && body.Last().Is("end")) body = body.GetRange(1, body.Count - 2);
            if (Scalar("select count(*) from sys.objects(@p0) where name = @p1", Database, name) > 0)
                throw new SqlError(2714, "There is already an object named '" + name + "' in the database.");
            string fn = Q(Database) + "." + Q(name);
            string refs = ev == "insert" ? "new table as inserted" : ev == "delete" ? "old table as deleted" : "old table as deleted new table as inserted";
            Query("create or replace function " + fn + "() returns trigger language plpgsql as $tsql$ begin " + Block(body) + " return null; end $tsql$", res, null);
            Query("create trigger " + Q(name) + " " + when + ev + " on " + table + " referencing " + refs + " for each statement execute function " + fn + "()", res, null);
        }

        /// <summary>A trigger body's statements in PL/pgSQL.</summary>
        string Block(List<Tok> body)
        {
            var sb = new StringBuilder();
            foreach (var st in Split(body, 0, body.Count))
            {
                // SET statements in a trigger body are dropped, so options such as NOCOUNT set
                // there have no effect.
                if (st[0].Is("set")) continue;
                if (st[0].Is("return")) { sb.Append("return null; "); continue; }
                if (st[0].Is("begin")) { sb.Append(Block(st.GetRange(1, st.Count - 2))); continue; }
                if (st[0].Is("if"))
                {
                    int s = StatementStart(st, 1), e = ElseAt(st, s);
                    sb.Append("if ").Append(Tr(st, 1, s)).Append(" then ").Append(Block(st.GetRange(s, e - s)));
                    if (e < st.Count) sb.Append(" else ").Append(Block(st.GetRange(e + 1, st.Count - e - 1)));
                    sb.Append(" end if; ");
                    continue;
                }
                sb.Append(Dml(st, out string limit)).Append(limit != null ? " limit " + limit : "").Append("; ");
            }
            return sb.ToString();
        }

        void DropTrigger(List<Tok> t, List<Result> res)
        {
            string name = t.Last(x => x.IsName).S;
            var table = new List<Result>();
            Query("select c.relname::text from pg_trigger g join pg_class c on c.oid = g.tgrelid join pg_namespace n on n.oid = c.relnamespace where n.nspname = @p0 and g.tgname = @p1",
                table, Params(Database, name.ToLowerInvariant()));
            if (table[0].Rows.Count == 0)
                throw new SqlError(3701, "Cannot drop the trigger '" + name + "', because it does not exist or you do not have permission.");
            Query("drop trigger " + Q(name) + " on " + Q(Database) + "." + Q((string)table[0].Rows[0][0]), res, null);
            Query("drop function if exists " + Q(Database) + "." + Q(name) + "()", res, null);
        }

        void ExecProcedure(List<Tok> t, List<Result> res)
        {
            int i = 1;
            var parts = new List<string>();
            for (; i < t.Count && (t[i].IsName || t[i].S == "."); i++) if (t[i].IsName) parts.Add(t[i].S); else if (t[i + 1].S == ".") parts.Add(Database);
            // sp_tablecollations_100 is the only procedure; any other EXEC fails with 2812,
            // including system procedures such as sp_executesql that SQL Server provides.
            if (!string.Equals(parts.Last(), "sp_tablecollations_100", StringComparison.OrdinalIgnoreCase))
                throw new SqlError(2812, "Could not find stored procedure '" + parts.Last() + "'.");
            // Used by SqlBulkCopy: one row per column; collations stay null, so no COLLATE clause follows.
            var name = t[i].S.Trim('\'').Split('.').Select(x => x.Trim('[', ']')).Last();
            string db = parts.Count > 1 && parts[0] != "" ? parts[0] : Database;
            Query("select attnum::int as colid, attname::text as name, null::bytea as tds_collation_100, null::text as collation_100 from pg_attribute " +
                "where attrelid = to_regclass(@p0) and attnum > 0 and not attisdropped order by attnum", res, Params(Table(db.ToLowerInvariant(), name.ToLowerInvariant())));
        }

        void InsertBulk(List<Tok> t)
        {
            int i = 2;
            bulkTable = Name(t, ref i, t.Count);
            bulkKeepIdentity = t.Any(x => x.Is("keep_identity"));
        }

        public List<Result> BulkLoad(string[] names, List<object[]> rows)
        {
            if (bulkTable == null) throw new SqlError(4804, "Bulk load data was sent without an insert bulk statement.");
            var identity = new List<Result>();
            Query("select attname::text from pg_attribute where attrelid = to_regclass(@p0) and attidentity <> ''", identity, Params(bulkTable));
            var skip = bulkKeepIdentity ? new HashSet<string>() : new HashSet<string>(identity[0].Rows.Select(r => (string)r[0]));
            var cols = Enumerable.Range(0, names.Length).Where(c => !skip.Contains(names[c].ToLowerInvariant())).ToList();
            string sql = "copy " + bulkTable + " (" + string.Join(", ", cols.Select(c => Q(names[c]))) + ") from stdin";
            if (trace) Console.WriteLine("PG: " + sql + " (" + rows.Count + " rows)");
            try
            {
                using (var w = conn.BeginTextImport(sql))
                    foreach (var row in rows) w.Write(string.Join("\t", cols.Select(c => CopyText(row[c]))) + "\n");
            }
            catch (PostgresException e)
            {
                throw new SqlError(4819, e.MessageText);
            }
            bulkTable = null;
            return new List<Result> { new Result { Count = rows.Count } };
        }

        static string CopyText(object v)
        {
            if (v == null || v is DBNull) return "\\N";
            if (v is bool) return (bool)v ? "t" : "f";
            if (v is DateTime) return ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss.fffffff", CultureInfo.InvariantCulture);
            if (v is byte[]) return "\\\\x" + BitConverter.ToString((byte[])v).Replace("-", "");
            string s = Convert.ToString(v, CultureInfo.InvariantCulture);
            return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
        }

        // ---------------------------------------------------------------- running on PostgreSQL

        static List<NpgsqlParameter> Params(params object[] values) =>
            values.Select((v, k) => new NpgsqlParameter("p" + k, v)).ToList();

        int Scalar(string sql, params object[] values) => ScalarP(sql, Params(values));

        int ScalarP(string sql, List<NpgsqlParameter> ps)
        {
            var r = new List<Result>();
            Query(sql, r, ps);
            return Convert.ToInt32(r[0].Rows[0][0]);
        }

        void Query(string sql, List<Result> res, List<NpgsqlParameter> ps)
        {
            if (trace) Console.WriteLine("PG: " + sql);
            try
            {
                using (var cmd = current = new NpgsqlCommand(sql, conn, tx))
                {
                    if (ps != null) foreach (var p in ps) cmd.Parameters.Add(p.Clone());
                    using (var r = cmd.ExecuteReader())
                    {
                        do
                        {
                            if (r.FieldCount > 0)
                            {
                                var result = new Result { Names = new string[r.FieldCount] };
                                for (int i = 0; i < r.FieldCount; i++) result.Names[i] = r.GetName(i);
                                while (r.Read())
                                {
                                    var row = new object[r.FieldCount];
                                    r.GetValues(row);
                                    result.Rows.Add(row);
                                }
                                result.Types = Enumerable.Range(0, r.FieldCount).Select(i => TypeOf(r.GetFieldType(i), r.GetDataTypeName(i), result.Rows, i)).ToArray();
                                res?.Add(result);
                            }
                            else res?.Add(new Result { Count = r.RecordsAffected });
                        } while (r.NextResult());
                    }
                }
                current = null;
            }
            catch (PostgresException e)
            {
                current = null;
                if (trace) Console.WriteLine("PG error: " + e.SqlState + " " + e.MessageText);
                throw new SqlError(Number(e.SqlState), e.MessageText);
            }
        }

        static int Number(string state)
        {
            switch (state)
            {
                case "42P01": return 208;
                case "42703": return 207;
                case "42P07": case "42710": case "42723": return 2714;
                case "42P06": return 1801;
                case "3F000": return 3701;
                case "23505": return 2627;
                case "23502": return 515;
                case "42601": return 102;
                case "42883": return 195;
                case "22001": return 8152;
                case "57014": return 3617;
                // Any PostgreSQL error state not listed here is reported as number 50000 instead
                // of the number SQL Server would give it.
                default: return 50000;
            }
        }

        /// <summary>
        /// Result columns are described from the values returned, not from their declared types.
        /// Decimal precision is fixed at 38, and the scale is the largest seen in the rows, or 0
        /// when there are none. Strings and binaries are reported as bounded or unbounded by the
        /// longest value. Timestamps, with or without a zone, get one type with scale 7. SQL Server
        /// reports each column's declared type.
        /// </summary>
        static TdsType TypeOf(Type type, string pgType, List<object[]> rows, int col)
        {
            var values = rows.Select(r => r[col]).Where(v => !(v is DBNull)).ToList();
            if (type == typeof(int)) return new TdsType(0x26, 4);
            if (type == typeof(long) || type == typeof(uint)) return new TdsType(0x26, 8);
            if (type == typeof(short)) return new TdsType(0x26, 2);
            if (type == typeof(byte)) return new TdsType(0x26, 1);
            if (type == typeof(bool)) return new TdsType(0x68, 1);
            if (type == typeof(double)) return new TdsType(0x6D, 8);
            if (type == typeof(float)) return new TdsType(0x6D, 4);
            if (type == typeof(Guid)) return new TdsType(0x24, 16);
            if (type == typeof(decimal))
                return new TdsType(0x6A, 17, 38, (byte)values.Select(v => (decimal.GetBits((decimal)v)[3] >> 16) & 0xFF).DefaultIfEmpty(0).Max());
            if (type == typeof(DateTime)) return pgType == "date" ? new TdsType(0x28) : new TdsType(0x2A, 8, 0, 7);
            if (type == typeof(DateTimeOffset)) return new TdsType(0x2A, 8, 0, 7);
            if (type == typeof(TimeSpan)) return new TdsType(0x29, 5, 0, 7);
            if (type == typeof(byte[])) return new TdsType(0xA5, values.Any(v => ((byte[])v).Length > 8000) ? 0xFFFF : 8000);
            return new TdsType(0xE7, values.Any(v => Convert.ToString(v, CultureInfo.InvariantCulture).Length > 4000) ? 0xFFFF : 8000);
        }

        /// <summary>SET FMTONLY ON select * from T: the columns of T with their declared types, no rows (SqlBulkCopy reads them).</summary>
        void FmtOnly(List<Tok> t, List<Result> res)
        {
            int i = FindDepth0(t, 0, "from") + 1;
            string table = Name(t, ref i, t.Count);
            var cols = new List<Result>();
            {
                Query("select c.name::text, c.user_type_id, c.max_length, c.\"precision\", c.scale, c.is_nullable, c.is_identity " +
                    "from sys.columns((select relnamespace::regnamespace::text from pg_class where oid = to_regclass(@p0))) c " +
                    "where c.object_id = to_regclass(@p0)::oid::int order by c.column_id", cols, Params(table));
            }
            var rows = cols[0].Rows;
            if (rows.Count == 0) throw new SqlError(208, "Invalid object name '" + table + "'.");
            res.Add(new Result
            {
                Names = rows.Select(r => (string)r[0]).ToArray(),
                Nullable = rows.Select(r => (bool)r[5]).ToArray(),
                Identity = rows.Select(r => (bool)r[6]).ToArray(),
                Types = rows.Select(r => Declared((int)r[1], (int)r[2], (int)r[3], (int)r[4])).ToArray(),
            });
        }

        /// <summary>
        /// Binary columns are always described as unbounded, and datetime and datetime2 columns as
        /// one type that differs only in scale, whatever length or type they were declared with.
        /// </summary>
        static TdsType Declared(int id, int len, int prec, int scale)
        {
            switch (id)
            {
                case 56: case 127: case 52: return new TdsType(0x26, len);
                case 104: return new TdsType(0x68, 1);
                case 106: return new TdsType(0x6A, 17, (byte)prec, (byte)scale);
                case 62: case 59: return new TdsType(0x6D, len);
                case 61: case 42: return new TdsType(0x2A, 8, 0, (byte)scale);
                case 40: return new TdsType(0x28);
                case 41: return new TdsType(0x29, 5, 0, 7);
                case 36: return new TdsType(0x24, 16);
                case 239: return new TdsType(0xEF, len);
                case 165: return new TdsType(0xA5, 0xFFFF);
                default: return new TdsType(0xE7, len < 0 ? 0xFFFF : len);
            }
        }
    }
}
