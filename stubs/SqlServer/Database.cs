// Stand-in for SQL Server (see Program.cs). The one database the stand-in serves: a SQLite file
// built at start from <database folder>/Schema.sql, Procedures/*.sql and Data.sql, shared by all
// sessions through one SQLite connection. Requests run one at a time under a lock; an open
// transaction belongs to one session, and another session's writes wait until it ends (reads go
// on and see its uncommitted rows).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.Data.Sqlite;
using SQLitePCL;

namespace SqlServerStandIn
{
    /// <summary>An error as SQL Server reports it: number, severity (class), state and text.</summary>
    sealed class SqlError : Exception
    {
        public readonly int Number;
        public readonly byte Class;
        public readonly byte State;
        public string Proc;
        public int Line;
        /// <summary>Messages sent before this error (e.g. 3621 after a constraint violation).</summary>
        public bool StatementTerminated;

        public SqlError(int number, byte cls, byte state, string message) : base(message)
        {
            Number = number; Class = cls; State = state;
        }
    }

    sealed class Database
    {
        public readonly Catalog Catalog = new Catalog();
        public readonly object Sync = new object();
        public string Name = "LanvoRo";
        public SqliteConnection Connection;
        public sqlite3 Handle;
        /// <summary>The session whose transaction is open, if any.</summary>
        public Session TxOwner;
        /// <summary>The session running a request now (read by the registered SQL functions).</summary>
        public Session Current;
        public int LockTimeoutMs = 30000;
        long _txCounter;
        long _rowVersion = 2000;
        int _tempCounter;

        public long NextTransactionId() { return ++_txCounter; }
        public int NextTempId() { return ++_tempCounter; }

        public void Build(string folder, string sqliteFile)
        {
            Catalog.LoadSchema(File.ReadAllText(Path.Combine(folder, "Schema.sql")));
            var procDir = Path.Combine(folder, "Procedures");
            if (Directory.Exists(procDir))
                foreach (var f in Directory.GetFiles(procDir, "*.sql").OrderBy(x => x, StringComparer.Ordinal))
                {
                    try { Catalog.LoadProcedure(f); }
                    catch (SqlError e) { throw new InvalidDataException(f + ": " + e.Message); }
                }

            if (File.Exists(sqliteFile)) File.Delete(sqliteFile);
            foreach (var extra in new[] { "-wal", "-shm", "-journal" })
                if (File.Exists(sqliteFile + extra)) File.Delete(sqliteFile + extra);

            Connection = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = sqliteFile, Pooling = false }.ToString());
            Connection.Open();
            Handle = Connection.Handle;
            RegisterFunctions();
            Exec("PRAGMA journal_mode=WAL");
            Exec("PRAGMA synchronous=OFF");
            Exec("PRAGMA foreign_keys=OFF");

            Exec("BEGIN");
            foreach (var t in Catalog.Order)
            {
                if (t.IsView) continue;
                foreach (var ddl in Catalog.SqliteDdl(t)) Exec(ddl);
            }
            foreach (var fk in Catalog.ForeignKeys)
            {
                if (!Catalog.Tables.ContainsKey(fk.RefTable))
                    throw new InvalidDataException("Schema.sql: foreign key " + fk.Name + " references unknown table " + fk.RefTable);
                foreach (var ddl in Catalog.ForeignKeyTriggers(fk)) Exec(ddl);
            }
            foreach (var t in Catalog.Order)
            {
                if (!t.IsView) continue;
                var tr = Translator.Translate(t.ViewSelect, null, Catalog);
                Exec("CREATE VIEW " + Catalog.Quote(t.Name) + " AS " + tr.Sql);
                DescribeView(t);
            }
            Exec("COMMIT");
        }

        /// <summary>The columns of a view, taken from the table columns they come from.</summary>
        void DescribeView(TableDef view)
        {
            sqlite3_stmt stmt;
            string tail;
            int rc = raw.sqlite3_prepare_v2(Handle, "SELECT * FROM " + Catalog.Quote(view.Name), out stmt, out tail);
            if (rc != raw.SQLITE_OK) throw new InvalidDataException("view " + view.Name + ": " + raw.sqlite3_errmsg(Handle).utf8_to_string());
            try
            {
                int n = raw.sqlite3_column_count(stmt);
                for (int i = 0; i < n; i++)
                {
                    string name = raw.sqlite3_column_name(stmt, i).utf8_to_string();
                    string table = raw.sqlite3_column_table_name(stmt, i).utf8_to_string();
                    string origin = raw.sqlite3_column_origin_name(stmt, i).utf8_to_string();
                    var src = Catalog.Find(table)?.Column(origin);
                    view.Columns.Add(new ColumnDef
                    {
                        Name = name, Table = view, Ordinal = i + 1,
                        Type = src?.Type ?? new SqlType(TypeKind.NVarChar, 4000),
                        Nullable = src?.Nullable ?? true, Identity = src?.Identity ?? false,
                    });
                }
            }
            finally { raw.sqlite3_finalize(stmt); }
        }

        public void Exec(string sql)
        {
            int rc = raw.sqlite3_exec(Handle, sql);
            if (rc != raw.SQLITE_OK)
                throw new InvalidOperationException(raw.sqlite3_errmsg(Handle).utf8_to_string() + "\n" + sql);
        }

        /// <summary>Loads Data.sql through the T-SQL engine, as a batch of one system session.</summary>
        public void LoadData(string folder)
        {
            var file = Path.Combine(folder, "Data.sql");
            if (!File.Exists(file)) return;
            var s = new Session(this, null);
            lock (Sync)
            {
                Current = s;
                var errors = s.RunBatchText(File.ReadAllText(file));
                if (errors.Count > 0) throw new InvalidDataException("Data.sql: " + string.Join("; ", errors));
            }
        }

        // ------------------------------------------------------------ functions and collation

        /// <summary>SQL Server's default collation compares case-insensitively and ignores trailing spaces.</summary>
        static int CompareTSql(string a, string b)
        {
            a = a?.TrimEnd(' ') ?? ""; b = b?.TrimEnd(' ') ?? "";
            int c = string.Compare(a, b, StringComparison.OrdinalIgnoreCase);
            return c;
        }

        static object DateValue(object v, bool dateOnly)
        {
            if (v == null || v is DBNull) return null;
            DateTime d;
            if (v is string s)
            {
                if (!SqlType.TryParseDate(s, out d)) throw new SqliteException("Conversion failed when converting date and/or time from character string.", 1);
            }
            else if (v is long || v is double) d = new DateTime(1900, 1, 1).AddDays(Convert.ToDouble(v, CultureInfo.InvariantCulture));
            else return v;
            return dateOnly ? d.ToString(SqlType.DateFormat, CultureInfo.InvariantCulture) : SqlType.RoundDateTime(d).ToString(SqlType.DateTimeFormat, CultureInfo.InvariantCulture);
        }

        static DateTime? AsDate(object v)
        {
            if (v == null || v is DBNull) return null;
            DateTime d;
            if (v is string s && SqlType.TryParseDate(s, out d)) return d;
            if (v is long || v is double) return new DateTime(1900, 1, 1).AddDays(Convert.ToDouble(v, CultureInfo.InvariantCulture));
            return null;
        }

        void RegisterFunctions()
        {
            var c = Connection;
            c.CreateCollation("TSQL", CompareTSql);
            c.CreateFunction("__rowcount", () => Current?.RowCount ?? 0L, false);
            c.CreateFunction("__scope_identity", () => (object)Current?.ScopeIdentity, false);
            // @@IDENTITY returns the same value as SCOPE_IDENTITY here, while in SQL Server it
            // also reflects identity values generated in other scopes of the session, such as
            // triggers.
            c.CreateFunction("__identity", () => (object)Current?.ScopeIdentity, false);
            c.CreateFunction("__trancount", () => (long)(Current?.TranCount ?? 0), false);
            c.CreateFunction("__spid", () => (long)(Current?.Spid ?? 0), false);
            c.CreateFunction("__db_name", () => Name, true);
            // USER_NAME always returns "dbo" here, whatever the login.
            c.CreateFunction("__user_name", () => "dbo", true);
            c.CreateFunction("__object_id", (string n) => (object)Catalog.Find(n?.Replace("dbo.", ""))?.ObjectId, false);
            c.CreateFunction("__ident_current", (string n) =>
            {
                var t = Catalog.Find(n?.Replace("dbo.", ""));
                var id = t?.IdentityColumn;
                if (id == null) return null;
                // IDENT_CURRENT is the identity column's current maximum here, so it goes down
                // after deletes and reflects no rolled-back inserts, while SQL Server returns the
                // last identity value generated for the table.
                return (object)ScalarLong("SELECT max(" + Catalog.Quote(id.Name) + ") FROM " + Catalog.Quote(t.Name));
            }, false);
            c.CreateFunction("__rowversion", () =>
            {
                var b = BitConverter.GetBytes(++_rowVersion);
                Array.Reverse(b);
                return b;
            }, false);
            c.CreateFunction("__newid", () => Guid.NewGuid().ToString().ToUpperInvariant(), false);
            c.CreateFunction("__datetime", (object v) => DateValue(v, false), true);
            c.CreateFunction("__date", (object v) => DateValue(v, true), true);
            c.CreateFunction("__bit", (object v) =>
            {
                if (v == null || v is DBNull) return null;
                // Any string other than "0" or "false" gives 1 here, while SQL Server fails to
                // convert a string such as 'abc' to bit.
                if (v is string s) { s = s.Trim(); return (object)(s == "0" || s.Equals("false", StringComparison.OrdinalIgnoreCase) ? 0L : 1L); }
                return (object)(Convert.ToDouble(v, CultureInfo.InvariantCulture) != 0 ? 1L : 0L);
            }, true);
            c.CreateFunction("__int", (object v) =>
            {
                if (v == null || v is DBNull) return null;
                if (v is string s)
                {
                    decimal d;
                    // A string such as '1.5' is truncated to 1 here, while SQL Server raises a
                    // conversion error when converting a varchar with a decimal point to int.
                    if (!decimal.TryParse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                        throw new SqliteException("Conversion failed when converting the varchar value '" + s + "' to data type int.", 1);
                    return (object)(long)Math.Truncate(d);
                }
                return (object)(long)Math.Truncate(Convert.ToDouble(v, CultureInfo.InvariantCulture));
            }, true);
            c.CreateFunction("__len", (string s) => s == null ? null : (object)(long)s.TrimEnd(' ').Length, true);
            // Every non-binary value counts two bytes per character of its text here, so the int
            // 12345 gives 10, while SQL Server gives the storage size: 4 for an int and one byte
            // per character for varchar.
            c.CreateFunction("__datalength", (object v) => v == null || v is DBNull ? null : v is byte[] b ? (object)(long)b.Length : (object)(long)Encoding.Unicode.GetByteCount(Convert.ToString(v, CultureInfo.InvariantCulture)), true);
            c.CreateFunction("__charindex", (string find, string s) => find == null || s == null ? null : (object)(long)(s.IndexOf(find, StringComparison.OrdinalIgnoreCase) + 1), true);
            c.CreateFunction("__charindex", (string find, string s, long start) => find == null || s == null ? null : (object)(long)(s.IndexOf(find, (int)Math.Max(0, Math.Min(s.Length, start - 1)), StringComparison.OrdinalIgnoreCase) + 1), true);
            c.CreateFunction("__left", (string s, long n) => s == null ? null : s.Substring(0, (int)Math.Max(0, Math.Min(n, s.Length))), true);
            c.CreateFunction("__right", (string s, long n) => s == null ? null : s.Substring(s.Length - (int)Math.Max(0, Math.Min(n, s.Length))), true);
            c.CreateFunction("__replicate", (string s, long n) => s == null ? null : string.Concat(Enumerable.Repeat(s, (int)Math.Max(0, n))), true);
            c.CreateFunction("__space", (long n) => new string(' ', (int)Math.Max(0, n)), true);
            // STR pads the invariant text to 10 characters here, so 3.7 gives "       3.7", while
            // SQL Server's STR with default length and no decimals rounds to "         4".
            c.CreateFunction("__str", (object v) => v == null || v is DBNull ? null : Convert.ToString(v, CultureInfo.InvariantCulture).PadLeft(10), true);
            c.CreateFunction("__ceiling", (double v) => Math.Ceiling(v), true);
            c.CreateFunction("__floor", (double v) => Math.Floor(v), true);
            c.CreateFunction("__year", (object v) => (object)(long?)AsDate(v)?.Year, true);
            c.CreateFunction("__month", (object v) => (object)(long?)AsDate(v)?.Month, true);
            c.CreateFunction("__day", (object v) => (object)(long?)AsDate(v)?.Day, true);
            c.CreateFunction("__dateadd", (string part, double n, object v) =>
            {
                var d = AsDate(v);
                if (d == null) return null;
                DateTime r;
                switch (part)
                {
                    case "year": case "yy": case "yyyy": r = d.Value.AddYears((int)n); break;
                    case "quarter": case "qq": case "q": r = d.Value.AddMonths(3 * (int)n); break;
                    case "month": case "mm": case "m": r = d.Value.AddMonths((int)n); break;
                    case "week": case "wk": case "ww": r = d.Value.AddDays(7 * (int)n); break;
                    case "hour": case "hh": r = d.Value.AddHours((int)n); break;
                    case "minute": case "mi": case "n": r = d.Value.AddMinutes((int)n); break;
                    case "second": case "ss": case "s": r = d.Value.AddSeconds((int)n); break;
                    case "millisecond": case "ms": r = d.Value.AddMilliseconds((int)n); break;
                    default: r = d.Value.AddDays((int)n); break;
                }
                // The result is always formatted as datetime here, while SQL Server returns the
                // type of the date argument, so a date stays a date.
                return (object)r.ToString(SqlType.DateTimeFormat, CultureInfo.InvariantCulture);
            }, true);
            c.CreateFunction("__datediff", (string part, object a, object b) =>
            {
                var x = AsDate(a); var y = AsDate(b);
                if (x == null || y == null) return null;
                long r;
                switch (part)
                {
                    case "year": case "yy": case "yyyy": r = y.Value.Year - x.Value.Year; break;
                    case "month": case "mm": case "m": r = (y.Value.Year - x.Value.Year) * 12 + y.Value.Month - x.Value.Month; break;
                    // Hours, minutes and seconds are floored elapsed time here, while SQL Server
                    // counts boundaries crossed: DATEDIFF(hour, '10:59', '11:01') is 1 there and 0
                    // here. Parts such as week or quarter fall through to days here.
                    case "hour": case "hh": r = (long)Math.Floor((y.Value - x.Value).TotalHours); break;
                    case "minute": case "mi": case "n": r = (long)Math.Floor((y.Value - x.Value).TotalMinutes); break;
                    case "second": case "ss": case "s": r = (long)Math.Floor((y.Value - x.Value).TotalSeconds); break;
                    default: r = (y.Value.Date - x.Value.Date).Days; break;
                }
                return (object)r;
            }, true);
            c.CreateFunction("__datepart", (string part, object v) =>
            {
                var d = AsDate(v);
                if (d == null) return null;
                switch (part)
                {
                    case "year": case "yy": case "yyyy": return (object)(long)d.Value.Year;
                    case "month": case "mm": case "m": return (object)(long)d.Value.Month;
                    case "hour": case "hh": return (object)(long)d.Value.Hour;
                    case "minute": case "mi": case "n": return (object)(long)d.Value.Minute;
                    case "weekday": case "dw": return (object)(long)((int)d.Value.DayOfWeek + 1);
                    case "dayofyear": case "dy": case "y": return (object)(long)d.Value.DayOfYear;
                    // Parts not listed above, such as quarter, week or second, return the day of
                    // the month here instead of the requested part.
                    default: return (object)(long)d.Value.Day;
                }
            }, true);
        }

        public long? ScalarLong(string sql)
        {
            sqlite3_stmt stmt;
            string tail;
            raw.sqlite3_prepare_v2(Handle, sql, out stmt, out tail);
            try
            {
                if (raw.sqlite3_step(stmt) == raw.SQLITE_ROW && raw.sqlite3_column_type(stmt, 0) != raw.SQLITE_NULL)
                    return raw.sqlite3_column_int64(stmt, 0);
                return null;
            }
            finally { raw.sqlite3_finalize(stmt); }
        }
    }
}
