// Stands in for SQL Server: runs what SQLite can run (Mono.Data.Sqlite), each database being the
// file <data>/<name>.db; applies the file rules (RESTORE, BACKUP, CREATE/DROP DATABASE, BULK INSERT)
// and SqlBulkCopy's metadata query and bulk loads; journals every request to <data>/journal.sql.
// It is not a T-SQL engine: what SQLite can't run is journaled as not run and answered as done.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    /// <summary>One statement's answer: a result set (Cols and Rows) and/or a row count (-1 = none).</summary>
    sealed class Stmt
    {
        public List<Col> Cols;
        public List<object[]> Rows;
        public long Count = -1;
    }

    sealed class Outcome
    {
        public readonly List<Stmt> Stmts = new List<Stmt>();
        public string NotRun;  // null when it ran; else SQLite's (or the rule's) reason
    }

    sealed class Engine
    {
        const RegexOptions Opt = RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.CultureInvariant;
        const string DbName = @"(?<db>\[[^\]]+\]|@\w+|[\w$#]+)";
        const string FileArg = @"(?<f>N?'(?:[^']|'')*'|@\w+)";
        const string End = @"\s*;?\s*$";

        static readonly Regex RestoreRx = new Regex(@"^\s*RESTORE\s+DATABASE\s+" + DbName + @"\s+FROM\s+DISK\s*=\s*" + FileArg + @"(\s+WITH\b.*)?" + End, Opt);
        static readonly Regex BackupRx = new Regex(@"^\s*BACKUP\s+DATABASE\s+" + DbName + @"\s+TO\s+DISK\s*=\s*" + FileArg + @"(\s+WITH\b.*)?" + End, Opt);
        static readonly Regex CreateDbRx = new Regex(@"^\s*CREATE\s+DATABASE\s+" + DbName + @"(\s+(ON|COLLATE|WITH|CONTAINMENT)\b.*)?" + End, Opt);
        static readonly Regex DropDbRx = new Regex(@"^\s*(IF\s+DB_ID\s*\(\s*N?'[^']*'\s*\)\s+IS\s+NOT\s+NULL\s+)?DROP\s+DATABASE\s+" + DbName + End, Opt);
        static readonly Regex BulkInsertRx = new Regex(@"^\s*BULK\s+INSERT\s+(?<t>.+?)\s+FROM\s+" + FileArg + @"(\s+WITH\s*\((?<o>.*)\))?" + End, Opt);
        static readonly Regex BulkOptionRx = new Regex(@"(?<k>\w+)\s*=\s*(?<v>N?'(?:[^']|'')*'|\w+)", Opt);
        // SqlBulkCopy's first query: "select @@trancount; SET FMTONLY ON select * from T SET FMTONLY OFF exec ..sp_tablecollations_100 N'..'"
        static readonly Regex BulkMetaRx = new Regex(@"^\s*select\s+@@trancount\s*;\s*SET\s+FMTONLY\s+ON\s+select\s+\*\s+from\s+(?<t>.+?)\s+SET\s+FMTONLY\s+OFF\s+exec\s+\S*sp_tablecollations_\d+\s+N'.*'\s*$", Opt);
        static readonly Regex InsertBulkRx = new Regex(@"^\s*insert\s+bulk\s+(?<t>.+?)\s*\(.*\)(\s*with\s*\(.*\))?\s*$", Opt);
        // [db].[dbo].x, db.dbo.x, db .dbo.x, db..x  ->  db.x (main.x for the current database)
        static readonly Regex ThreePartRx = new Regex(@"(?<db>\[[^\]]+\]|(?<![\w$#@])[A-Za-z_#][\w$#@]*)\s*\.\s*(?:\[dbo\]|dbo)?\s*\.(?=\s*[\[\w#""])", Opt);
        // [dbo].x, dbo.x  ->  x
        static readonly Regex TwoPartRx = new Regex(@"(?<![\w$#@\].])(?:\[dbo\]|dbo)\s*\.\s*(?=[\[\w#""])", Opt);
        static readonly Regex DmlRx = new Regex(@"^(\s|--[^\n]*(\n|$)|/\*.*?\*/)*(INSERT|UPDATE|DELETE|REPLACE|WITH)\b", Opt);
        static readonly Regex TableNameRx = new Regex(@"^\s*(?:(?<s>\[[^\]]*\]|""[^""]*""|[^\s.\[\]""]+)\s*\.\s*)?(?<t>\[[^\]]*\]|""[^""]*""|[^\s.\[\]""]+)\s*$", Opt);

        static readonly MethodInfo SqliteTypeOf = typeof(SqliteDataReader).GetMethod("GetSQLiteType", BindingFlags.NonPublic | BindingFlags.Instance);
        static FieldInfo affinityField;

        readonly string data;
        readonly string journalPath;
        readonly object journalLock = new object();
        int journalSeq;

        public Engine(string dataFolder)
        {
            data = Path.GetFullPath(dataFolder);
            Directory.CreateDirectory(data);
            journalPath = Path.Combine(data, "journal.sql");
        }

        // ---- databases ----

        string DbFile(string name)
        {
            if (name.Length == 0 || name.IndexOfAny(new[] { '/', '\\', ':' }) >= 0 || name.Contains(".."))
                throw new ArgumentException("invalid database name '" + name + "'");
            foreach (var f in DbFiles())
                if (string.Equals(Path.GetFileNameWithoutExtension(f), name, StringComparison.OrdinalIgnoreCase)) return f;
            return Path.Combine(data, name + ".db");
        }

        IEnumerable<string> DbFiles()
        {
            return Directory.GetFiles(data, "*.db").Where(f => f.EndsWith(".db", StringComparison.Ordinal));
        }

        /// <summary>Login to a database with no file: it is created empty (as is "master").</summary>
        public void EnsureDatabase(string name)
        {
            // A database with no file is created here as an empty file, and the caller treats the
            // login as valid. SQL Server instead refuses a login to a database that does not
            // exist.
            string f = DbFile(name);
            if (!File.Exists(f)) File.WriteAllBytes(f, new byte[0]);
        }

        static void RemoveSqliteJournal(string dbFile)
        {
            if (File.Exists(dbFile + "-journal")) File.Delete(dbFile + "-journal");
        }

        // ---- requests ----

        public Outcome Run(Session s, string kind, string text, List<Param> ps, string declared)
        {
            Outcome o;
            try { o = Dispatch(s, text, ps); }
            catch (Exception e) { o = new Outcome { NotRun = Reason(e) }; }
            Journal(s, kind, text, ps, declared, o);
            return o;
        }

        public Outcome NotRun(Session s, string kind, List<Param> ps, string reason)
        {
            var o = new Outcome { NotRun = reason };
            Journal(s, kind, "", ps, null, o);
            return o;
        }

        public void JournalFailure(Session s, string kind, Exception e)
        {
            Journal(s, kind, "", new List<Param>(), null, new Outcome { NotRun = Reason(e) });
        }

        Outcome Dispatch(Session s, string text, List<Param> ps)
        {
            Match m;
            if ((m = BulkMetaRx.Match(text)).Success) return BulkMetadata(s, Normalize(m.Groups["t"].Value, s.Db));
            if ((m = InsertBulkRx.Match(text)).Success)
            {
                s.PendingBulk = Normalize(m.Groups["t"].Value, s.Db).Trim();
                return new Outcome();
            }
            if ((m = RestoreRx.Match(text)).Success)
            {
                // The WITH options of RESTORE, such as MOVE or REPLACE, are matched but ignored.
                // The backup file is copied over the database file whether or not that database
                // already exists, unlike SQL Server, where these options take effect.
                string from = FilePath(m.Groups["f"].Value, ps), to = DbFile(Name(m.Groups["db"].Value, ps));
                if (!File.Exists(from)) throw new FileNotFoundException("cannot open backup device '" + from + "'");
                File.Copy(from, to, true);
                RemoveSqliteJournal(to);
                return new Outcome();
            }
            if ((m = BackupRx.Match(text)).Success)
            {
                string name = Name(m.Groups["db"].Value, ps), from = DbFile(name), to = FilePath(m.Groups["f"].Value, ps);
                if (!File.Exists(from)) throw new FileNotFoundException("database '" + name + "' does not exist");
                // The target folder is created when it is missing, unlike SQL Server, whose BACKUP
                // fails when the folder does not exist. Any WITH options are matched but ignored.
                string dir = Path.GetDirectoryName(Path.GetFullPath(to));
                if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
                File.Copy(from, to, true);
                return new Outcome();
            }
            if ((m = CreateDbRx.Match(text)).Success)
            {
                // ON, COLLATE, WITH and CONTAINMENT clauses are matched but ignored. The new
                // database is one empty file, not the data and log files that SQL Server would
                // create.
                string name = Name(m.Groups["db"].Value, ps), f = DbFile(name);
                if (File.Exists(f)) throw new IOException("database '" + name + "' already exists");
                File.WriteAllBytes(f, new byte[0]);
                return new Outcome();
            }
            if ((m = DropDbRx.Match(text)).Success)
            {
                // The IF DB_ID guard is matched but never evaluated. A missing database therefore
                // throws here and is answered as not run, whereas SQL Server would skip the DROP.
                string name = Name(m.Groups["db"].Value, ps), f = DbFile(name);
                if (!File.Exists(f)) throw new FileNotFoundException("database '" + name + "' does not exist");
                File.Delete(f);
                RemoveSqliteJournal(f);
                return new Outcome();
            }
            if ((m = BulkInsertRx.Match(text)).Success) return BulkInsert(s, m, ps);

            string sql = Normalize(text, s.Db);
            var statements = Split(sql);
            return WithSqlite(s, sql, (c, tx) =>
            {
                var o = new Outcome();
                foreach (var st in statements) o.Stmts.Add(RunStatement(c, tx, st, ps));
                return o;
            });
        }

        /// <summary>Opens the current database, attaches the others the text names, runs body in one transaction.</summary>
        Outcome WithSqlite(Session s, string namesFrom, Func<SqliteConnection, SqliteTransaction, Outcome> body)
        {
            using (var c = new SqliteConnection("Data Source=" + DbFile(s.Db) + ";Version=3;Default Timeout=60"))
            {
                c.Open();
                Exec(c, null, "PRAGMA synchronous=OFF; PRAGMA busy_timeout=60000");
                int attached = 0;
                foreach (var f in DbFiles())
                {
                    string name = Path.GetFileNameWithoutExtension(f);
                    // At most ten other databases are attached, and only those whose file names
                    // appear as words in the text. SQL Server can reach any database on the server
                    // by name.
                    if (attached == 10 || string.Equals(name, s.Db, StringComparison.OrdinalIgnoreCase)) continue;
                    if (!Regex.IsMatch(namesFrom, @"(?<![\w$#@])" + Regex.Escape(name) + @"(?![\w$#@])", Opt)) continue;
                    using (var cmd = c.CreateCommand())
                    {
                        cmd.CommandText = "ATTACH DATABASE @f AS [" + name + "]; PRAGMA [" + name + "].synchronous=OFF";
                        cmd.Parameters.Add(new SqliteParameter("@f", f));
                        cmd.ExecuteNonQuery();
                    }
                    attached++;
                }
                // The whole batch runs in one transaction that is committed only after every
                // statement succeeds. A failing statement therefore rolls back the statements
                // before it. In autocommit mode, SQL Server keeps each statement that already
                // succeeded.
                using (var tx = c.BeginTransaction())
                {
                    var o = body(c, tx);
                    tx.Commit();
                    return o;
                }
            }
        }

        static void Exec(SqliteConnection c, SqliteTransaction tx, string sql)
        {
            using (var cmd = c.CreateCommand()) { cmd.Transaction = tx; cmd.CommandText = sql; cmd.ExecuteNonQuery(); }
        }

        static Stmt RunStatement(SqliteConnection c, SqliteTransaction tx, string sql, List<Param> ps)
        {
            using (var cmd = c.CreateCommand())
            {
                cmd.Transaction = tx;
                cmd.CommandText = sql;
                foreach (var p in ps) cmd.Parameters.Add(new SqliteParameter(p.Name, ToSqlite(p.Value)));
                using (var r = cmd.ExecuteReader())
                {
                    if (r.FieldCount > 0) return ReadResult(r);
                    return new Stmt { Count = DmlRx.IsMatch(sql) ? Math.Max(0, r.RecordsAffected) : -1 };
                }
            }
        }

        // ---- results ----

        static object RawValue(SqliteDataReader r, int i)
        {
            // The value's own storage class (not the declared type's conversion), read through the
            // reader's private GetSQLiteType; GetValue's conversion only if this Mono.Data.Sqlite lacks it.
            if (SqliteTypeOf == null)
            {
                object v = r.GetValue(i);
                return v is DBNull ? null : v is int || v is short || v is byte || v is bool ? Convert.ToInt64(v)
                    : v is decimal || v is float ? Convert.ToDouble(v) : v is DateTime ? ToSqlite(v) : v;
            }
            object t = SqliteTypeOf.Invoke(r, new object[] { i });
            if (affinityField == null) affinityField = t.GetType().GetField("Affinity", BindingFlags.NonPublic | BindingFlags.Instance);
            switch (Convert.ToInt32(affinityField.GetValue(t)))
            {
                case 1: return r.GetInt64(i);
                case 2: return r.GetDouble(i);
                case 3: return r.GetString(i);
                case 4:
                    var b = new byte[r.GetBytes(i, 0, null, 0, 0)];
                    if (b.Length > 0) r.GetBytes(i, 0, b, 0, b.Length);
                    return b;
                default: return null;
            }
        }

        static Stmt ReadResult(SqliteDataReader r)
        {
            int n = r.FieldCount;
            var cols = new List<Col>();
            var declared = new string[n];
            for (int i = 0; i < n; i++)
            {
                cols.Add(new Col { Name = r.GetName(i) ?? "" });
                declared[i] = r.GetDataTypeName(i) ?? "";
            }
            var rows = new List<object[]>();
            while (r.Read())
            {
                var row = new object[n];
                for (int i = 0; i < n; i++) row[i] = RawValue(r, i);
                rows.Add(row);
            }
            // Result column types come from the values actually returned, not from the declared
            // types that SQL Server reports. Whole numbers give Int, or BigInt when a value or the
            // declared type needs it; any text gives NVarChar; a column of only NULLs falls back
            // on the declared type name.
            for (int i = 0; i < n; i++)
            {
                bool anyText = false, anyBlob = false, anyReal = false, anyInt = false, big = declared[i].ToUpperInvariant().Contains("BIGINT");
                int longest = 0;
                foreach (var row in rows)
                {
                    object v = row[i];
                    if (v is string) { anyText = true; longest = Math.Max(longest, ((string)v).Length); }
                    else if (v is byte[]) anyBlob = true;
                    else if (v is double) anyReal = true;
                    else if (v is long) { anyInt = true; long l = (long)v; if (l < int.MinValue || l > int.MaxValue) big = true; }
                }
                var col = cols[i];
                if (anyText || (anyBlob && (anyReal || anyInt))) col.Kind = ColKind.NVarChar;
                else if (anyBlob) col.Kind = ColKind.VarBinary;
                else if (anyReal) col.Kind = ColKind.Float;
                else if (anyInt) col.Kind = big ? ColKind.BigInt : ColKind.Int;
                else col.Kind = IsBinaryType(declared[i]) ? ColKind.VarBinary : ColKind.NVarChar;  // NULLs only
                if (col.Kind == ColKind.NVarChar)
                {
                    foreach (var row in rows) if (row[i] != null && !(row[i] is string)) row[i] = Text(row[i]);
                    foreach (var row in rows) if (row[i] != null) longest = Math.Max(longest, ((string)row[i]).Length);
                    // Text columns are reported as 4000 characters, or as max when a value is
                    // longer, rather than with the column's own declared length.
                    col.Size = longest > 4000 ? -1 : 4000;
                }
            }
            return new Stmt { Cols = cols, Rows = rows, Count = rows.Count };
        }

        static string Text(object v)
        {
            if (v is byte[]) return "0x" + BitConverter.ToString((byte[])v).Replace("-", "");
            if (v is double) return ((double)v).ToString("R", CultureInfo.InvariantCulture);
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        static object ToSqlite(object v)
        {
            if (v == null) return DBNull.Value;
            if (v is bool) return (bool)v ? 1L : 0L;
            if (v is decimal)
            {
                decimal d = (decimal)v;
                if (d == decimal.Truncate(d) && d >= long.MinValue && d <= long.MaxValue) return (long)d;
                return (double)d;
            }
            if (v is float) return (double)(float)v;
            if (v is DateTime)
            {
                var t = (DateTime)v;
                return t.ToString(t.Millisecond == 0 ? "yyyy-MM-dd HH:mm:ss" : "yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
            }
            if (v is Guid) return v.ToString().ToUpperInvariant();
            if (v is TimeSpan) return ((TimeSpan)v).ToString("c", CultureInfo.InvariantCulture);
            return v;  // long, double, string, byte[]
        }

        // ---- SqlBulkCopy ----

        /// <summary>Answers SqlBulkCopy's first query from the table's PRAGMA table_info.</summary>
        Outcome BulkMetadata(Session s, string table)
        {
            return WithSqlite(s, table, (c, tx) =>
            {
                var info = TableInfo(c, tx, table);
                var o = new Outcome();
                o.Stmts.Add(new Stmt
                {
                    Cols = new List<Col> { new Col { Kind = ColKind.Int } },
                    Rows = new List<object[]> { new object[] { (long)s.TranCount } },
                    Count = 1,
                });
                var meta = info.Select(ci => DeclaredCol(ci[0], ci[1], ci[2] == "0")).ToList();
                o.Stmts.Add(new Stmt { Cols = meta, Rows = new List<object[]>() });
                var collations = new Stmt
                {
                    Cols = new List<Col>
                    {
                        new Col { Name = "colid", Kind = ColKind.Int },
                        new Col { Name = "name", Kind = ColKind.NVarChar, Size = 128 },
                        new Col { Name = "tds_collation_100", Kind = ColKind.VarBinary },
                        new Col { Name = "collation_name", Kind = ColKind.NVarChar, Size = 128 },
                    },
                    Rows = new List<object[]>(),
                };
                for (int i = 0; i < meta.Count; i++)
                    collations.Rows.Add(new object[] { (long)(i + 1), meta[i].Name, meta[i].Kind == ColKind.NVarChar ? Tds.Collation : null, null });
                collations.Count = collations.Rows.Count;
                o.Stmts.Add(collations);
                return o;
            });
        }

        /// <summary>The TDS column for a SQLite declared type.</summary>
        static Col DeclaredCol(string name, string declared, bool nullable)
        {
            var c = new Col { Name = name, Nullable = nullable };
            string d = declared.ToUpperInvariant();
            var size = Regex.Match(d, @"\(\s*(\d+)\s*\)");
            if (d.Contains("BIGINT")) c.Kind = ColKind.BigInt;
            else if (d.Contains("SMALLINT")) c.Kind = ColKind.SmallInt;
            else if (d.Contains("TINYINT")) c.Kind = ColKind.TinyInt;
            else if (d.Contains("INT")) c.Kind = ColKind.Int;
            else if (d.Contains("BIT")) c.Kind = ColKind.Bit;
            // DECIMAL/NUMERIC/MONEY too: SQLite holds them as REAL or INTEGER, and Mono's SqlBulkCopy throws on a
            // NULL from a FLOAT source column into a DECIMAL destination (it reads SqlDouble.Value unchecked).
            else if (d.Contains("DEC") || d.Contains("NUMERIC") || d.Contains("MONEY")
                  || d.Contains("FLOA") || d.Contains("REAL") || d.Contains("DOUB")) c.Kind = ColKind.Float;
            else if (d.Contains("DATE") || d.Contains("TIME")) c.Kind = ColKind.DateTime;
            else if (IsBinaryType(d)) c.Kind = ColKind.VarBinary;
            else
            {
                c.Kind = ColKind.NVarChar;
                int n = size.Success ? int.Parse(size.Groups[1].Value, CultureInfo.InvariantCulture) : -1;
                c.Size = n > 0 && n <= 4000 ? n : -1;
            }
            return c;
        }

        static bool IsBinaryType(string declared)
        {
            string d = declared.ToUpperInvariant();
            return d.Contains("BINARY") || d.Contains("IMAGE") || d.Contains("BLOB");
        }

        /// <summary>Columns of a table as {name, declared type, notnull}; throws when the table is missing.</summary>
        static List<string[]> TableInfo(SqliteConnection c, SqliteTransaction tx, string table)
        {
            var m = TableNameRx.Match(table);
            if (!m.Success) throw new ArgumentException("cannot read the table name '" + table + "'");
            string schema = m.Groups["s"].Success ? Unquote(m.Groups["s"].Value) : null, name = Unquote(m.Groups["t"].Value);
            var list = new List<string[]>();
            using (var cmd = c.CreateCommand())
            {
                cmd.Transaction = tx;
                cmd.CommandText = "PRAGMA " + (schema != null ? "[" + schema + "]." : "") + "table_info([" + name + "])";
                using (var r = cmd.ExecuteReader())
                    while (r.Read())
                        list.Add(new[] { Convert.ToString(r["name"]), Convert.ToString(r["type"]), Convert.ToString(r["notnull"], CultureInfo.InvariantCulture) });
            }
            if (list.Count == 0) throw new InvalidOperationException("no such table: " + table);
            return list;
        }

        static int InsertRows(SqliteConnection c, SqliteTransaction tx, string table, IList<string> names, List<object[]> rows)
        {
            using (var cmd = c.CreateCommand())
            {
                cmd.Transaction = tx;
                cmd.CommandText = "INSERT INTO " + table + " (" + string.Join(", ", names.Select(x => "[" + x + "]"))
                    + ") VALUES (" + string.Join(", ", names.Select((x, i) => "@p" + i)) + ")";
                var ps = names.Select((x, i) => new SqliteParameter("@p" + i)).ToArray();
                cmd.Parameters.AddRange(ps);
                int count = 0;
                foreach (var row in rows)
                {
                    for (int i = 0; i < ps.Length; i++) ps[i].Value = ToSqlite(row[i]);
                    count += cmd.ExecuteNonQuery();
                }
                return count;
            }
        }

        /// <summary>The rows of a BulkLoad message, into the table of the "insert bulk" before it.</summary>
        public Outcome BulkLoad(Session s, List<string> names, List<object[]> rows)
        {
            string table = s.PendingBulk;
            Outcome o;
            try
            {
                if (table == null) throw new InvalidOperationException("no insert bulk statement came before the bulk load");
                o = WithSqlite(s, table, (c, tx) =>
                {
                    var r = new Outcome();
                    r.Stmts.Add(new Stmt { Count = InsertRows(c, tx, table, names, rows) });
                    return r;
                });
            }
            catch (Exception e) { o = new Outcome { NotRun = Reason(e) }; }
            Journal(s, "bulk load", "-- " + rows.Count + " row(s) for " + table + " (" + string.Join(", ", names) + ")", new List<Param>(), null, o);
            return o;
        }

        // ---- BULK INSERT ----

        Outcome BulkInsert(Session s, Match m, List<Param> ps)
        {
            string table = Normalize(m.Groups["t"].Value, s.Db).Trim();
            string file = FilePath(m.Groups["f"].Value, ps);
            var options = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (Match o in BulkOptionRx.Matches(m.Groups["o"].Value))
                options[o.Groups["k"].Value] = Literal(o.Groups["v"].Value, ps);
            string value;
            Encoding enc = options.TryGetValue("DATAFILETYPE", out value) && value.StartsWith("wide", StringComparison.OrdinalIgnoreCase)
                ? Encoding.Unicode : Encoding.UTF8;
            string fieldEnd = Terminator(options.TryGetValue("FIELDTERMINATOR", out value) ? value : "\\t");
            string rowEnd = Terminator(options.TryGetValue("ROWTERMINATOR", out value) ? value : "\\n");
            // Only DATAFILETYPE, FIELDTERMINATOR, ROWTERMINATOR and FIRSTROW are read. Other BULK
            // INSERT options, such as LASTROW, CODEPAGE or FORMATFILE, are parsed but have no
            // effect, unlike SQL Server.
            int firstRow = options.TryGetValue("FIRSTROW", out value) ? int.Parse(value, CultureInfo.InvariantCulture) : 1;

            string content = enc.GetString(File.ReadAllBytes(file)).TrimStart('\uFEFF');
            var lines = content.Split(new[] { rowEnd }, StringSplitOptions.None).ToList();
            if (lines.Count > 0 && lines[lines.Count - 1].Length == 0) lines.RemoveAt(lines.Count - 1);

            return WithSqlite(s, table, (c, tx) =>
            {
                var info = TableInfo(c, tx, table);
                var rows = new List<object[]>();
                for (int n = firstRow - 1; n < lines.Count; n++)
                {
                    string line = lines[n].EndsWith("\r") ? lines[n].Substring(0, lines[n].Length - 1) : lines[n];
                    var fields = line.Split(new[] { fieldEnd }, StringSplitOptions.None);
                    var row = new object[info.Count];
                    for (int i = 0; i < info.Count && i < fields.Length; i++)
                        row[i] = fields[i].Length == 0 ? null : IsBinaryType(info[i][1]) ? Hex(fields[i]) : (object)fields[i];
                    rows.Add(row);
                }
                var o = new Outcome();
                o.Stmts.Add(new Stmt { Count = InsertRows(c, tx, table, info.Select(ci => ci[0]).ToList(), rows) });
                return o;
            });
        }

        static string Terminator(string t)
        {
            if (t.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                return Encoding.UTF8.GetString(Hex(t));
            return t.Replace("\\t", "\t").Replace("\\n", "\n").Replace("\\r", "\r").Replace("\\0", "\0").Replace("\\\\", "\\");
        }

        static byte[] Hex(string s)
        {
            s = s.Trim();
            if (s.StartsWith("0x", StringComparison.OrdinalIgnoreCase)) s = s.Substring(2);
            var b = new byte[s.Length / 2];
            for (int i = 0; i < b.Length; i++) b[i] = byte.Parse(s.Substring(2 * i, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            return b;
        }

        // ---- text ----

        static string Unquote(string s)
        {
            s = s.Trim();
            if (s.Length >= 2 && ((s[0] == '[' && s[s.Length - 1] == ']') || (s[0] == '"' && s[s.Length - 1] == '"')))
                return s.Substring(1, s.Length - 2);
            return s;
        }

        /// <summary>A string literal (N'..' or '..') or an sp_executesql parameter @name, as its value.</summary>
        static string Literal(string token, List<Param> ps)
        {
            if (token.StartsWith("@"))
            {
                var p = ps.FirstOrDefault(x => string.Equals(x.Name, token, StringComparison.OrdinalIgnoreCase));
                if (p == null) throw new ArgumentException("no parameter " + token);
                return Convert.ToString(p.Value, CultureInfo.InvariantCulture);
            }
            if (token.StartsWith("N'", StringComparison.OrdinalIgnoreCase)) token = token.Substring(1);
            if (token.StartsWith("'")) return token.Substring(1, token.Length - 2).Replace("''", "'");
            return token;
        }

        static string FilePath(string token, List<Param> ps) { return Literal(token, ps).Replace('\\', '/'); }

        static string Name(string token, List<Param> ps) { return Unquote(Literal(token, ps)); }

        /// <summary>Drops the dbo part of names outside literals and comments: [db].[dbo].t -> [db].t,
        /// dbo.t -> t; the current database's own name becomes SQLite's "main".</summary>
        static string Normalize(string sql, string currentDb)
        {
            var sb = new StringBuilder();
            int start = 0;
            for (int i = 0; i < sql.Length; )
            {
                int end = SkipLiteral(sql, i);
                if (end < 0) { i++; continue; }
                sb.Append(NormalizeCode(sql.Substring(start, i - start), currentDb)).Append(sql, i, end - i);
                i = start = end;
            }
            return sb.Append(NormalizeCode(sql.Substring(start), currentDb)).ToString();
        }

        static string NormalizeCode(string code, string currentDb)
        {
            code = ThreePartRx.Replace(code, m =>
                string.Equals(Unquote(m.Groups["db"].Value), currentDb, StringComparison.OrdinalIgnoreCase) ? "main." : m.Groups["db"].Value + ".");
            return TwoPartRx.Replace(code, "");
        }

        /// <summary>End of the string literal or comment starting at i, or -1 when none starts there.</summary>
        static int SkipLiteral(string sql, int i)
        {
            char c = sql[i], next = i + 1 < sql.Length ? sql[i + 1] : '\0';
            if (c == '\'')
            {
                for (int j = i + 1; j < sql.Length; j++)
                    if (sql[j] == '\'') { if (j + 1 < sql.Length && sql[j + 1] == '\'') j++; else return j + 1; }
                return sql.Length;
            }
            if (c == '-' && next == '-') { int j = sql.IndexOf('\n', i); return j < 0 ? sql.Length : j + 1; }
            if (c == '/' && next == '*') { int j = sql.IndexOf("*/", i + 2, StringComparison.Ordinal); return j < 0 ? sql.Length : j + 2; }
            return -1;
        }

        /// <summary>Splits on ';' outside literals, comments, quoted names and BEGIN/CASE ... END.</summary>
        static List<string> Split(string sql)
        {
            var list = new List<string>();
            int start = 0, depth = 0;
            bool code = false;
            for (int i = 0; i < sql.Length; )
            {
                char c = sql[i];
                int end = SkipLiteral(sql, i);
                if (end >= 0) { code |= c == '\''; i = end; continue; }
                if (c == '[' || c == '"')
                {
                    int j = sql.IndexOf(c == '[' ? ']' : '"', i + 1);
                    i = j < 0 ? sql.Length : j + 1;
                    code = true;
                    continue;
                }
                if (char.IsLetter(c) || c == '_')
                {
                    int j = i;
                    while (j < sql.Length && (char.IsLetterOrDigit(sql[j]) || sql[j] == '_' || sql[j] == '$')) j++;
                    string word = sql.Substring(i, j - i).ToUpperInvariant();
                    if (word == "CASE") depth++;
                    else if (word == "BEGIN" && !Regex.IsMatch(sql.Substring(j), @"^\s*($|;|TRAN|TRANSACTION|IMMEDIATE|EXCLUSIVE|DEFERRED)\b", Opt)) depth++;
                    else if (word == "END" && depth > 0) depth--;
                    code = true;
                    i = j;
                    continue;
                }
                if (c == ';' && depth == 0)
                {
                    if (code) list.Add(sql.Substring(start, i - start));
                    start = i + 1;
                    code = false;
                }
                else if (!char.IsWhiteSpace(c)) code = true;
                i++;
            }
            if (code) list.Add(sql.Substring(start));
            return list;
        }

        // ---- journal ----

        static string Reason(Exception e)
        {
            var inner = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
            return Regex.Replace(inner.Message, @"\s+", " ").Trim();
        }

        static string SqlLiteral(object v)
        {
            if (v == null) return "NULL";
            if (v is string)
            {
                var t = (string)v;
                string lit = "N'" + (t.Length > 1000 ? t.Substring(0, 1000) : t).Replace("'", "''") + "'";
                return t.Length > 1000 ? lit + " /* first 1000 of " + t.Length + " characters */" : lit;
            }
            if (v is bool) return (bool)v ? "1" : "0";
            if (v is DateTime) return "'" + ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture) + "'";
            if (v is Guid || v is TimeSpan) return "'" + v + "'";
            if (v is byte[])
            {
                var b = (byte[])v;
                string hex = "0x" + BitConverter.ToString(b, 0, Math.Min(b.Length, 256)).Replace("-", "");
                return b.Length > 256 ? hex + " /* first 256 of " + b.Length + " bytes */" : hex;
            }
            if (v is double) return ((double)v).ToString("R", CultureInfo.InvariantCulture);
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        static string Summary(Outcome o)
        {
            var parts = new List<string>();
            foreach (var s in o.Stmts)
            {
                if (s.Cols != null) parts.Add(s.Rows.Count + " row(s) returned");
                else if (s.Count >= 0) parts.Add(s.Count + " row(s) affected");
                else parts.Add("done");
            }
            return parts.Count == 0 ? "done" : string.Join("; ", parts);
        }

        void Journal(Session s, string kind, string text, List<Param> ps, string declared, Outcome o)
        {
            var sb = new StringBuilder();
            lock (journalLock)
            {
                sb.Append("-- #").Append(++journalSeq).Append(' ').Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture))
                  .Append(" session ").Append(s.Spid).Append(" user ").Append(s.User).Append(" database [").Append(s.Db).Append("] ").Append(kind).Append('\n');
                if (declared != null) sb.Append("-- declared: ").Append(Regex.Replace(declared, @"\s+", " ")).Append('\n');
                foreach (var p in ps) sb.Append("-- param ").Append(p.Name).Append(" = ").Append(SqlLiteral(p.Value)).Append('\n');
                string body = text.Replace("\r\n", "\n").Trim();
                if (body.Length > 0) sb.Append(body).Append('\n');
                sb.Append("-- => ").Append(o.NotRun != null ? "not run: " + o.NotRun : Summary(o)).Append("\n\n");
                File.AppendAllText(journalPath, sb.ToString(), new UTF8Encoding(false));
            }
        }
    }
}
