// Stand-in for SQL Server (see Program.cs). Runs parsed T-SQL on SQLite for a session: statements
// with their variables, control flow, result sets (with SQL Server types from the catalog), row
// counts, stored procedures, sp_executesql, table-valued parameters as temporary tables, and
// SQLite errors turned into SQL Server errors (2627, 547, 515, 208, ...).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using SQLitePCL;

namespace SqlServerStandIn
{
    sealed class Variable
    {
        public SqlType Type;
        public object Value;
    }

    /// <summary>The variables of a batch, an sp_executesql call or a procedure.</summary>
    sealed class Frame : IScope
    {
        public readonly Session S;
        public readonly Dictionary<string, Variable> Vars = new Dictionary<string, Variable>(StringComparer.OrdinalIgnoreCase);
        public readonly Dictionary<string, string> Tables = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public bool InProc;
        public string ProcName;
        public bool Returned;
        public int ReturnValue;
        public bool Break;

        public Frame(Session s) { S = s; }

        public string TableFor(string var) { string t; return Tables.TryGetValue(var, out t) ? t : null; }
        public SqlType VarType(string var) { Variable v; return Vars.TryGetValue(var, out v) ? v.Type : null; }
    }

    /// <summary>What SQLite returned for one statement.</summary>
    sealed class RawResult
    {
        public string[] Names = new string[0];
        public string[] Tables = new string[0];
        public string[] Origins = new string[0];
        public List<object[]> Rows = new List<object[]>();
        public int Changes;
    }

    sealed partial class Session
    {
        readonly List<string> _tempTables = new List<string>();

        // ------------------------------------------------------------ statements

        void RunStatements(List<Stmt> list, Frame f)
        {
            foreach (var s in list)
            {
                if (f.Returned || f.Break) return;
                if (_net != null) CheckAttention();
                Exec(s, f);
            }
        }

        void Exec(Stmt s, Frame f)
        {
            try
            {
                ExecCore(s, f);
            }
            catch (SqlError e)
            {
                if (e.Line == 0) e.Line = s.Line;
                if (e.Proc == null) e.Proc = f.ProcName;
                throw;
            }
        }

        void ExecCore(Stmt s, Frame f)
        {
            switch (s)
            {
                case SqlStmt sql: ExecSql(sql, f); break;
                case SetOptionStmt o: SetOption(o); break;
                case SetVarStmt sv:
                    {
                        Variable v = GetVar(f, sv.Var);
                        v.Value = v.Type.FromStorage(Eval(sv.Expr, f));
                    }
                    break;
                case DeclareStmt d:
                    foreach (var vd in d.Vars)
                    {
                        if (vd.TableColumns != null)
                        {
                            var def = new TableDef { Name = vd.Name, Columns = vd.TableColumns };
                            f.Tables[vd.Name] = CreateTempTable(def, null);
                            continue;
                        }
                        if (vd.Type.Kind == TypeKind.Table)
                        {
                            // DECLARE @t some_table_type
                            f.Tables[vd.Name] = CreateTempTable(Db.Catalog.TableTypes[vd.Type.TableTypeName], null);
                            continue;
                        }
                        var v = new Variable { Type = vd.Type };
                        // Declaring a name that already exists replaces the old variable here,
                        // while SQL Server rejects it with error 134.
                        f.Vars[vd.Name] = v;
                        if (vd.Init != null) v.Value = v.Type.FromStorage(Eval(vd.Init, f));
                    }
                    break;
                case IfStmt i:
                    if (EvalBool(i.Cond, f)) Exec(i.Then, f);
                    else if (i.Else != null) Exec(i.Else, f);
                    break;
                case WhileStmt w:
                    {
                        int guard = 0;
                        while (!f.Returned && EvalBool(w.Cond, f))
                        {
                            Exec(w.Body, f);
                            if (f.Break) { f.Break = false; break; }
                            // SQL Server puts no limit on WHILE iterations; here the loop is
                            // stopped with error 50000 after a million passes.
                            if (++guard > 1000000) throw new SqlError(50000, 16, 1, "WHILE loop ran too long.");
                        }
                    }
                    break;
                case BreakStmt _: f.Break = true; break;
                case BlockStmt b: RunStatements(b.Body, f); break;
                case ReturnStmt r:
                    if (r.Expr != null)
                    {
                        var val = SqlType.Int.FromStorage(Eval(r.Expr, f));
                        f.ReturnValue = val == null ? 0 : Convert.ToInt32(val);
                    }
                    f.Returned = true;
                    break;
                case TranStmt t: ExecTran(t); break;
                case ExecStmt e: ExecNested(e, f); break;
                case RaiseErrorStmt re: RaiseError(re, f); break;
                case PrintStmt p:
                    _out.Message(false, 0, 1, 0, Convert.ToString(Eval(p.Expr, f), CultureInfo.InvariantCulture) ?? "", f.ProcName ?? "", s.Line);
                    break;
                default:
                    throw new SqlError(50000, 16, 1, "Statement not supported by the stand-in.");
            }
        }

        Variable GetVar(Frame f, string name)
        {
            Variable v;
            if (!f.Vars.TryGetValue(name, out v))
                throw new SqlError(137, 15, 1, "Must declare the scalar variable \"" + name + "\".");
            return v;
        }

        void SetOption(SetOptionStmt o)
        {
            bool on = o.Args.Count > 0 && o.Args[o.Args.Count - 1].Is("ON");
            switch (o.Option)
            {
                case "NOCOUNT": NoCount = on; break;
                case "FMTONLY": FmtOnly = on; break;
                case "NO_BROWSETABLE": BrowseMode = on; break;
                // IDENTITY_INSERT, XACT_ABORT, ANSI_*, QUOTED_IDENTIFIER, ARITHABORT, DATEFORMAT,
                // TRANSACTION ISOLATION LEVEL ...: SQLite needs none of them.
            }
        }

        void ExecTran(TranStmt t)
        {
            switch (t.Kind)
            {
                case "BEGIN": BeginTransaction(); break;
                case "COMMIT": CommitTransaction(false); break;
                case "ROLLBACK":
                    if (t.Name != null && TranCount > 0 && !t.Name.StartsWith("@")) RollbackToSavepoint(t.Name);
                    else RollbackTransaction();
                    break;
                case "SAVE":
                    if (TranCount == 0) throw new SqlError(628, 16, 0, "Cannot issue SAVE TRANSACTION when there is no active transaction.");
                    Db.Exec("SAVEPOINT " + Catalog.Quote(t.Name ?? "save"));
                    break;
            }
        }

        void RaiseError(RaiseErrorStmt re, Frame f)
        {
            var values = re.Args.Select(a => Eval(a, f)).ToList();
            string msg = Convert.ToString(values[0], CultureInfo.InvariantCulture) ?? "";
            int sev = values.Count > 1 ? Convert.ToInt32(values[1]) : 16;
            int state = values.Count > 2 ? Convert.ToInt32(values[2]) : 1;
            int k = 3;
            var sb = new StringBuilder();
            for (int i = 0; i < msg.Length; i++)
            {
                if (msg[i] == '%' && i + 1 < msg.Length)
                {
                    int j = i + 1;
                    while (j < msg.Length && !char.IsLetter(msg[j]) && msg[j] != '%') j++;
                    if (j < msg.Length && msg[j] != '%')
                    {
                        // Width, precision and flags between % and the type letter are skipped,
                        // and the argument is inserted as invariant text, so %x gives decimal
                        // here, while SQL Server's RAISERROR gives hexadecimal.
                        sb.Append(k < values.Count ? Convert.ToString(values[k++], CultureInfo.InvariantCulture) : "(null)");
                        i = j;
                        continue;
                    }
                }
                sb.Append(msg[i]);
            }
            if (sev >= 11) throw new SqlError(50000, (byte)sev, (byte)state, sb.ToString());
            _out.Message(false, 50000, (byte)state, (byte)sev, sb.ToString(), f.ProcName ?? "", 1);
        }

        // ------------------------------------------------------------ expressions

        object Eval(List<Token> expr, Frame f)
        {
            var tr = Translator.Translate(expr, f, Db.Catalog);
            var r = RawRun("SELECT " + tr.Sql, Binds(tr, f), true, "SELECT", tr);
            return r.Rows.Count > 0 ? r.Rows[0][0] : null;
        }

        bool EvalBool(List<Token> cond, Frame f)
        {
            var tr = Translator.Translate(cond, f, Db.Catalog);
            var r = RawRun("SELECT CASE WHEN " + tr.Sql + " THEN 1 ELSE 0 END", Binds(tr, f), true, "SELECT", tr);
            return r.Rows.Count > 0 && Convert.ToInt64(r.Rows[0][0]) == 1;
        }

        Dictionary<string, object> Binds(Translation tr, Frame f)
        {
            var d = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            foreach (var p in tr.Params)
            {
                var v = GetVar(f, p);
                d[p] = v.Type.ToStorage(v.Value);
            }
            return d;
        }

        // ------------------------------------------------------------ SQL statements

        void ExecSql(SqlStmt s, Frame f)
        {
            if (s.Verb == "ALTER" && s.Tokens.Count > 1 && s.Tokens[1].Is("TABLE")) { AlterTable(s.Tokens); Done(f, TdsConst.CmdOther, 0, false); return; }
            var tr = Translator.Translate(s.Tokens, f, Db.Catalog);
            string verb = s.Verb;
            bool selectInto = verb == "SELECT" && s.Tokens.Any(t => t.Is("INTO"));
            if (verb == "SELECT" && !selectInto)
            {
                if (tr.IsAssignment) { AssignSelect(tr, f); return; }
                RunSelect(tr, f);
                return;
            }

            WaitForOtherTransaction();
            if (FmtOnly) return;
            var r = RawRun(tr.Sql, Binds(tr, f), false, verb, tr);
            switch (verb)
            {
                case "INSERT":
                case "UPDATE":
                case "DELETE":
                    RowCount = r.Changes;
                    if (verb == "INSERT" && r.Changes > 0) TakeIdentity(tr.Target);
                    Done(f, verb == "INSERT" ? TdsConst.CmdInsert : verb == "UPDATE" ? TdsConst.CmdUpdate : TdsConst.CmdDelete, r.Changes, true);
                    break;
                default:
                    RowCount = 0;
                    Done(f, TdsConst.CmdOther, 0, false);
                    break;
            }
        }

        void TakeIdentity(string target)
        {
            var t = Db.Catalog.Find(target);
            var id = t?.IdentityColumn;
            if (id == null) return;
            long rowid = raw.sqlite3_last_insert_rowid(Db.Handle);
            if (t.IdentityIsRowid) ScopeIdentity = rowid;
            else ScopeIdentity = Db.ScalarLong("SELECT " + Catalog.Quote(id.Name) + " FROM " + Catalog.Quote(t.Name) + " WHERE rowid = " + rowid);
        }

        void Done(Frame f, ushort curCmd, long count, bool hasCount)
        {
            ushort status = (ushort)(hasCount && !NoCount ? TdsConst.DoneCount : 0);
            _out.Done(f.InProc ? TdsConst.TokDoneInProc : TdsConst.TokDone, status, curCmd, hasCount && !NoCount ? count : 0);
        }

        void AssignSelect(Translation tr, Frame f)
        {
            var r = RawRun(tr.Sql, Binds(tr, f), true, "SELECT", tr);
            if (r.Rows.Count > 0)
            {
                var last = r.Rows[r.Rows.Count - 1];
                for (int i = 0; i < tr.Items.Count && i < last.Length; i++)
                {
                    var v = GetVar(f, tr.Items[i].AssignVar);
                    v.Value = v.Type.FromStorage(last[i]);
                }
            }
            RowCount = r.Rows.Count;
        }

        void RunSelect(Translation tr, Frame f)
        {
            var r = RawRun(tr.Sql, Binds(tr, f), !FmtOnly, "SELECT", tr);
            var cols = DescribeColumns(tr, r);
            SendResultSet(cols, r.Rows, f);
        }

        /// <summary>The SQL Server description of each column: the declared column it comes from, else
        /// the type the expression's text gives, else the values' type.</summary>
        List<OutColumn> DescribeColumns(Translation tr, RawResult r)
        {
            int n = r.Names.Length;
            // Select items by column: one to one, or around a single * (items before it are the
            // first columns, items after it the last ones).
            var itemAt = new SelectItem[n];
            if (tr.Items != null)
            {
                int stars = tr.Items.Count(i => i.Star);
                if (stars == 0 && tr.Items.Count == n)
                    for (int i = 0; i < n; i++) itemAt[i] = tr.Items[i];
                else if (stars == 1)
                {
                    int star = tr.Items.FindIndex(i => i.Star);
                    for (int i = 0; i < star && i < n; i++) itemAt[i] = tr.Items[i];
                    int after = tr.Items.Count - star - 1;
                    for (int k = 0; k < after && n - after + k >= star; k++) itemAt[n - after + k] = tr.Items[star + 1 + k];
                }
            }
            bool outer = tr.Sql.IndexOf(" LEFT ", StringComparison.OrdinalIgnoreCase) >= 0
                || tr.Sql.IndexOf(" RIGHT ", StringComparison.OrdinalIgnoreCase) >= 0
                || tr.Sql.IndexOf(" FULL ", StringComparison.OrdinalIgnoreCase) >= 0;
            var cols = new List<OutColumn>();
            var tableNames = new List<string>();
            for (int i = 0; i < n; i++)
            {
                var item = itemAt[i];
                var table = r.Tables[i] != null ? Db.Catalog.Find(r.Tables[i]) : null;
                var cd = table?.Column(r.Origins[i]);
                var c = new OutColumn();
                c.Name = item != null && item.Name != null ? item.Name : r.Names[i];
                if (item != null && item.Name == "" && cd == null) c.Name = "";
                if (cd != null && (item == null || !item.Expression))
                {
                    c.Type = cd.Type;
                    c.Nullable = cd.Nullable || outer;
                    c.Identity = cd.Identity;
                    c.Computed = cd.Computed;
                    c.Updatable = !cd.Identity && !cd.Computed && cd.Type.Kind != TypeKind.Timestamp && !table.IsTableType;
                    bool temp = Db.Catalog.Temp.ContainsKey(table.Name);
                    if (!temp)
                    {
                        c.TableName = table.Name;
                        c.BaseColumn = cd.Name;
                        c.Key = table.IsKeyColumn(cd.Name);
                        int idx = tableNames.FindIndex(x => string.Equals(x, table.Name, StringComparison.OrdinalIgnoreCase));
                        if (idx < 0) { tableNames.Add(table.Name); idx = tableNames.Count - 1; }
                        c.TableIndex = idx + 1;
                    }
                    else c.Expression = true;
                }
                else
                {
                    c.Expression = true;
                    c.Type = item?.Hint ?? (cd != null ? cd.Type : null);
                    if (c.Type == null)
                    {
                        foreach (var row in r.Rows)
                        {
                            if (row[i] == null) continue;
                            var t = SqlType.FromValue(row[i]);
                            if (c.Type == null || t.Kind == TypeKind.BigInt || t.Kind == TypeKind.Float && c.Type.IsInteger
                                || t.Kind == TypeKind.NVarChar && t.Length == -1)
                                c.Type = t;
                        }
                    }
                    if (c.Type == null) c.Type = SqlType.Int;
                    if (c.Type.Kind == TypeKind.Table) c.Type = SqlType.Int;
                }
                cols.Add(c);
            }
            _lastTableNames = tableNames;
            return cols;
        }

        List<string> _lastTableNames = new List<string>();

        void SendResultSet(List<OutColumn> cols, List<object[]> rows, Frame f)
        {
            var values = new List<object[]>(rows.Count);
            foreach (var row in rows)
            {
                var v = new object[cols.Count];
                for (int i = 0; i < cols.Count; i++)
                {
                    v[i] = cols[i].Type.FromStorage(row[i]);
                    if (v[i] == null) cols[i].Nullable = true;
                }
                values.Add(v);
            }
            _out.ColMetadata(cols);
            if (BrowseMode)
            {
                _out.TabName(_lastTableNames);
                _out.ColInfo(cols);
            }
            if (!FmtOnly)
                foreach (var v in values) _out.Row(cols, v);
            RowCount = FmtOnly ? 0 : values.Count;
            ushort status = (ushort)(NoCount ? 0 : TdsConst.DoneCount);
            _out.Done(f.InProc ? TdsConst.TokDoneInProc : TdsConst.TokDone, status, TdsConst.CmdSelect, NoCount ? 0 : RowCount);
        }

        /// <summary>Sends a result set built by the stand-in itself (catalog answers).</summary>
        public void SendRows(List<OutColumn> cols, List<object[]> rows, Frame f)
        {
            foreach (var row in rows)
                for (int i = 0; i < cols.Count; i++)
                    if (row[i] == null) cols[i].Nullable = true;
            _out.ColMetadata(cols);
            if (!FmtOnly)
                foreach (var v in rows) _out.Row(cols, v);
            RowCount = FmtOnly ? 0 : rows.Count;
            // The row count is always reported here, even under SET NOCOUNT ON, while
            // SendResultSet and SQL Server omit it when NOCOUNT is on.
            _out.Done(f.InProc ? TdsConst.TokDoneInProc : TdsConst.TokDone, TdsConst.DoneCount, TdsConst.CmdSelect, RowCount);
        }

        public void SendReturnStatus(int v, bool error)
        {
            _out.ReturnStatus(v);
            _out.Done(TdsConst.TokDoneProc, (ushort)(error ? TdsConst.DoneError : 0), 0, 0);
        }

        // ------------------------------------------------------------ SQLite

        RawResult RawRun(string sql, Dictionary<string, object> binds, bool fetch, string verb, Translation tr)
        {
            sqlite3_stmt stmt = null;
            string tail;
            var r = new RawResult();
            EnterSqlite();
            try
            {
                int rc = raw.sqlite3_prepare_v2(Db.Handle, sql, out stmt, out tail);
                if (rc != raw.SQLITE_OK) throw MapError(rc, verb, tr, binds, sql);
                int np = raw.sqlite3_bind_parameter_count(stmt);
                for (int i = 1; i <= np; i++)
                {
                    string name = raw.sqlite3_bind_parameter_name(stmt, i).utf8_to_string();
                    object v;
                    if (name == null || !binds.TryGetValue(name, out v))
                        throw new SqlError(137, 15, 2, "Must declare the scalar variable \"" + name + "\".");
                    Bind(stmt, i, v);
                }
                int n = raw.sqlite3_column_count(stmt);
                r.Names = new string[n]; r.Tables = new string[n]; r.Origins = new string[n];
                for (int i = 0; i < n; i++)
                {
                    r.Names[i] = raw.sqlite3_column_name(stmt, i).utf8_to_string();
                    r.Tables[i] = raw.sqlite3_column_table_name(stmt, i).utf8_to_string();
                    r.Origins[i] = raw.sqlite3_column_origin_name(stmt, i).utf8_to_string();
                }
                if (!fetch && n > 0 && verb == "SELECT") return r;
                while (true)
                {
                    int step = raw.sqlite3_step(stmt);
                    if (step == raw.SQLITE_DONE) break;
                    if (step != raw.SQLITE_ROW) throw MapError(step, verb, tr, binds, sql);
                    if (!fetch) continue;
                    var row = new object[n];
                    for (int i = 0; i < n; i++) row[i] = ColumnValue(stmt, i);
                    r.Rows.Add(row);
                }
                r.Changes = raw.sqlite3_changes(Db.Handle);
            }
            finally
            {
                LeaveSqlite();
                if (stmt != null) raw.sqlite3_finalize(stmt);
            }
            return r;
        }

        static void Bind(sqlite3_stmt stmt, int i, object v)
        {
            switch (v)
            {
                case null: raw.sqlite3_bind_null(stmt, i); break;
                case long l: raw.sqlite3_bind_int64(stmt, i, l); break;
                case double d: raw.sqlite3_bind_double(stmt, i, d); break;
                case string s: raw.sqlite3_bind_text(stmt, i, s); break;
                case byte[] b: raw.sqlite3_bind_blob(stmt, i, b); break;
                default: raw.sqlite3_bind_text(stmt, i, Convert.ToString(v, CultureInfo.InvariantCulture)); break;
            }
        }

        static object ColumnValue(sqlite3_stmt stmt, int i)
        {
            switch (raw.sqlite3_column_type(stmt, i))
            {
                case raw.SQLITE_INTEGER: return raw.sqlite3_column_int64(stmt, i);
                case raw.SQLITE_FLOAT: return raw.sqlite3_column_double(stmt, i);
                case raw.SQLITE_TEXT: return raw.sqlite3_column_text(stmt, i).utf8_to_string();
                case raw.SQLITE_BLOB: return raw.sqlite3_column_blob(stmt, i).ToArray();
                default: return null;
            }
        }

        SqlError MapError(int rc, string verb, Translation tr, Dictionary<string, object> binds, string sql)
        {
            int ext = raw.sqlite3_extended_errcode(Db.Handle);
            string msg = raw.sqlite3_errmsg(Db.Handle).utf8_to_string() ?? "";
            string stmtVerb = verb == "INSERT" || verb == "UPDATE" || verb == "DELETE" ? verb : "INSERT";
            if (msg.StartsWith("__FK|"))
            {
                // __FK|verb|FOREIGN KEY or REFERENCE|name|table|columns
                var p = msg.Split('|');
                string cols = p[5];
                string colPart = cols.Contains(",") ? "" : ", column '" + cols + "'";
                return new SqlError(547, 16, 0, "The " + p[1] + " statement conflicted with the " + p[2] + " constraint \"" + p[3]
                    + "\". The conflict occurred in database \"" + DbName + "\", table \"dbo." + p[4] + "\"" + colPart + ".") { StatementTerminated = true };
            }
            if (ext == 1555 || ext == 2067 || ext == 2579)
            {
                // UNIQUE constraint failed: t.a, t.b
                string list = msg.Substring(msg.IndexOf(':') + 1).Trim();
                var parts = list.Split(',').Select(x => x.Trim()).ToList();
                string table = parts[0].Contains(".") ? parts[0].Substring(0, parts[0].IndexOf('.')) : tr?.Target;
                var cols = parts.Select(x => x.Contains(".") ? x.Substring(x.IndexOf('.') + 1) : x).ToList();
                var def = Db.Catalog.Find(table);
                KeyDef key = null;
                if (def != null)
                {
                    if (def.PrimaryKey != null && SameColumns(def.PrimaryKey.Columns, cols)) key = def.PrimaryKey;
                    else key = def.Uniques.FirstOrDefault(u => SameColumns(u.Columns, cols));
                }
                string kind = key != null && key.Primary ? "PRIMARY KEY" : "UNIQUE KEY";
                string name = key?.Name ?? "UQ_" + table;
                // The duplicate value is found only for a one-row INSERT ... VALUES whose key
                // columns are given as variables or literals; otherwise it is left out of the
                // message, while SQL Server always names the duplicate key value.
                string value = DuplicateValue(tr, binds, cols);
                if (key != null && key.Index)
                    return new SqlError(2601, 14, 1, "Cannot insert duplicate key row in object 'dbo." + table + "' with unique index '" + name + "'."
                        + (value != null ? " The duplicate key value is (" + value + ")." : "")) { StatementTerminated = true };
                return new SqlError(2627, 14, 1, "Violation of " + kind + " constraint '" + name + "'. Cannot insert duplicate key in object 'dbo." + table + "'."
                    + (value != null ? " The duplicate key value is (" + value + ")." : "")) { StatementTerminated = true };
            }
            if (ext == 1299)
            {
                string tc = msg.Substring(msg.IndexOf(':') + 1).Trim();
                string table = tc.Contains(".") ? tc.Substring(0, tc.IndexOf('.')) : tr?.Target;
                string col = tc.Contains(".") ? tc.Substring(tc.IndexOf('.') + 1) : tc;
                return new SqlError(515, 16, 2, "Cannot insert the value NULL into column '" + col + "', table '" + DbName + ".dbo." + table
                    + "'; column does not allow nulls. " + stmtVerb + " fails.") { StatementTerminated = true };
            }
            if (ext == 275)
            {
                string name = msg.Substring(msg.IndexOf(':') + 1).Trim();
                return new SqlError(547, 16, 0, "The " + stmtVerb + " statement conflicted with the CHECK constraint \"" + name
                    + "\". The conflict occurred in database \"" + DbName + "\", table \"dbo." + tr?.Target + "\".") { StatementTerminated = true };
            }
            if (msg.StartsWith("no such table: "))
            {
                string t = msg.Substring(15);
                if (t.StartsWith("main.")) t = t.Substring(5);
                return new SqlError(208, 16, 1, "Invalid object name '" + t + "'.");
            }
            if (msg.StartsWith("no such column: "))
                return new SqlError(207, 16, 1, "Invalid column name '" + LastPart(msg.Substring(16)) + "'.");
            if (msg.Contains(" has no column named "))
                return new SqlError(207, 16, 1, "Invalid column name '" + msg.Substring(msg.IndexOf(" has no column named ") + 21) + "'.");
            if (msg.StartsWith("ambiguous column name: "))
                return new SqlError(209, 16, 1, "Ambiguous column name '" + LastPart(msg.Substring(23)) + "'.");
            if (msg.StartsWith("no such function: "))
                return new SqlError(195, 15, 10, "'" + msg.Substring(18) + "' is not a recognized built-in function name.");
            if (msg.StartsWith("near \"") && msg.EndsWith("syntax error"))
            {
                string near = msg.Substring(6, msg.LastIndexOf('"') - 6);
                return new SqlError(102, 15, 1, "Incorrect syntax near '" + near + "'.");
            }
            if (rc == raw.SQLITE_INTERRUPT)
                return new SqlError(0, 11, 0, "Operation cancelled by user.");
            if (msg.StartsWith("Conversion failed"))
                return new SqlError(241, 16, 1, msg);
            // Any other SQLite error becomes error 50000 carrying SQLite's own text, which is not
            // a message SQL Server would send.
            Console.Error.WriteLine("[SqlServer] SQLite error " + ext + ": " + msg + "\n  in: " + sql);
            return new SqlError(50000, 16, 1, msg);
        }

        static string LastPart(string s) { int i = s.LastIndexOf('.'); return i >= 0 ? s.Substring(i + 1) : s; }

        static bool SameColumns(List<string> a, List<string> b)
        {
            return a.Count == b.Count && a.All(x => b.Any(y => string.Equals(x, y, StringComparison.OrdinalIgnoreCase)));
        }

        /// <summary>The key values of a one-row INSERT ... VALUES, for the duplicate key message.</summary>
        static string DuplicateValue(Translation tr, Dictionary<string, object> binds, List<string> keyCols)
        {
            if (tr == null || tr.Sql == null) return null;
            try
            {
                var tokens = Lexer.Tokenize(tr.Sql);
                int open = tokens.FindIndex(t => t.IsSym("("));
                int values = tokens.FindIndex(t => t.Is("VALUES"));
                if (open < 0 || values < 0 || open > values) return null;
                var cols = TokenCursor.SplitTopLevel(tokens.GetRange(open + 1, values - open - 2)).Select(g => g.Count == 1 ? g[0].Text : null).ToList();
                int vopen = values + 1;
                int vclose = tokens.FindLastIndex(t => t.IsSym(")"));
                var exprs = TokenCursor.SplitTopLevel(tokens.GetRange(vopen + 1, vclose - vopen - 1));
                if (exprs.Count != cols.Count) return null;
                var parts = new List<string>();
                foreach (var k in keyCols)
                {
                    int i = cols.FindIndex(c => string.Equals(c, k, StringComparison.OrdinalIgnoreCase));
                    if (i < 0 || exprs[i].Count != 1) return null;
                    var e = exprs[i][0];
                    object v;
                    if (e.Kind == Tk.Var && binds.TryGetValue(e.Text, out v)) parts.Add(v == null ? "<NULL>" : Convert.ToString(v, CultureInfo.InvariantCulture));
                    else if (e.Kind == Tk.Num || e.Kind == Tk.Str) parts.Add(e.Text);
                    else return null;
                }
                return string.Join(", ", parts);
            }
            catch { return null; }
        }

        // ------------------------------------------------------------ temporary tables

        /// <summary>Creates a temporary table for a table variable or TVP; rows are inserted when given.</summary>
        string CreateTempTable(TableDef type, TvpValue value)
        {
            string name = "__tvp_" + Spid + "_" + Db.NextTempId();
            var def = new TableDef { Name = name, IsTableType = true };
            foreach (var c in type.Columns)
                def.Columns.Add(new ColumnDef { Name = c.Name, Type = c.Type, Nullable = c.Nullable, Table = def, Ordinal = c.Ordinal });
            foreach (var ddl in Db.Catalog.SqliteDdl(def, name, true)) Db.Exec(ddl);
            Db.Catalog.Temp[name] = def;
            _tempTables.Add(name);
            if (value != null && value.Rows.Count > 0)
            {
                if (value.ColumnTypes.Count != def.Columns.Count)
                    throw new SqlError(8047, 16, 1, "The table-valued parameter has " + value.ColumnTypes.Count + " columns; its type " + type.Name + " has " + def.Columns.Count + ".");
                string sql = "INSERT INTO temp." + Catalog.Quote(name) + " VALUES (" + string.Join(", ", def.Columns.Select(c => "?")) + ")";
                sqlite3_stmt stmt;
                string tail;
                raw.sqlite3_prepare_v2(Db.Handle, sql, out stmt, out tail);
                try
                {
                    foreach (var row in value.Rows)
                    {
                        raw.sqlite3_reset(stmt);
                        for (int i = 0; i < def.Columns.Count; i++) Bind(stmt, i + 1, def.Columns[i].Type.ToStorage(row[i]));
                        int rc = raw.sqlite3_step(stmt);
                        if (rc != raw.SQLITE_DONE) throw MapError(rc, "INSERT", null, null, sql);
                    }
                }
                finally { raw.sqlite3_finalize(stmt); }
            }
            return name;
        }

        void DropTempTables()
        {
            foreach (var t in _tempTables)
            {
                try { Db.Exec("DROP TABLE IF EXISTS temp." + Catalog.Quote(t)); } catch { }
                Db.Catalog.Temp.Remove(t);
            }
            _tempTables.Clear();
        }

        // ------------------------------------------------------------ RPC

        void ExecRpc(string name, RpcRequest rpc)
        {
            if (name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase)) { ExecuteSql(rpc); return; }
            if (name.Equals("sp_procedure_params_100_managed", StringComparison.OrdinalIgnoreCase)
                || name.Equals("sp_procedure_params_managed", StringComparison.OrdinalIgnoreCase))
            {
                var f = new Frame(this) { InProc = true };
                CatalogQueries.ProcedureParams(this, rpc, f);
                SendReturnStatus(0, false);
                return;
            }
            ProcedureDef proc;
            if (!Db.Catalog.Procedures.TryGetValue(name, out proc))
                throw new SqlError(2812, 16, 62, "Could not find stored procedure '" + name + "'.");
            var args = rpc.Params.Select(p => (p.Name, p.Type, p.Value)).ToList();
            var fr = CallProcedure(proc, args);
            // Only the return status is sent back; values of OUTPUT parameters are not returned to
            // the client as SQL Server returns them.
            SendReturnStatus(fr.ReturnValue, false);
        }

        /// <summary>sp_executesql @stmt, @params, @p1 = ..., ...</summary>
        void ExecuteSql(RpcRequest rpc)
        {
            if (rpc.Params.Count == 0) throw new SqlError(201, 16, 4, "Procedure or function 'sp_executesql' expects parameter '@statement', which was not supplied.");
            string text = Convert.ToString(rpc.Params[0].Value) ?? "";
            int first = 1;
            string decl = null;
            if (rpc.Params.Count > 1 && (string.IsNullOrEmpty(rpc.Params[1].Name) || rpc.Params[1].Name.Equals("@params", StringComparison.OrdinalIgnoreCase)))
            {
                decl = Convert.ToString(rpc.Params[1].Value);
                first = 2;
            }
            var declared = ParseParamDeclarations(decl);
            var f = new Frame(this) { InProc = true };
            for (int i = first; i < rpc.Params.Count; i++)
            {
                var p = rpc.Params[i];
                string pname = p.Name.StartsWith("@") ? p.Name : "@" + p.Name;
                ProcParam dp;
                declared.TryGetValue(pname, out dp);
                if (p.Type.Kind == TypeKind.Table)
                {
                    var tvp = (TvpValue)p.Value;
                    string typeName = !string.IsNullOrEmpty(tvp.TypeName) ? tvp.TypeName : dp?.Type.TableTypeName;
                    TableDef type;
                    if (typeName == null || !Db.Catalog.TableTypes.TryGetValue(typeName, out type))
                        throw new SqlError(2715, 16, 3, "Column, parameter, or variable " + pname + ". : Cannot find data type " + typeName + ".");
                    f.Tables[pname] = CreateTempTable(type, tvp);
                    continue;
                }
                var t = dp?.Type ?? p.Type;
                f.Vars[pname] = new Variable { Type = t, Value = t.FromStorage(t.ToStorage(p.Value)) };
            }
            // A parameter declared in @params but not supplied gets no variable here, so using it
            // raises 137, while SQL Server rejects the call with error 8178 unless the declaration
            // gives a default.
            if (!CatalogQueries.TryAnswer(this, text, f))
            {
                var stmts = Parser.ParseBatch(text, Db.Catalog);
                RunStatements(stmts, f);
            }
            SendReturnStatus(0, false);
        }

        Dictionary<string, ProcParam> ParseParamDeclarations(string decl)
        {
            var d = new Dictionary<string, ProcParam>(StringComparer.OrdinalIgnoreCase);
            if (string.IsNullOrWhiteSpace(decl)) return d;
            var cur = new DdlCursor(Lexer.Tokenize("CREATE PROCEDURE __decl " + decl + " AS RETURN"), Db.Catalog);
            foreach (var p in cur.ParseProcedure().Params) d[p.Name] = p;
            return d;
        }

        /// <summary>Runs a stored procedure with arguments by name; writes its results.</summary>
        Frame CallProcedure(ProcedureDef proc, List<(string Name, SqlType Type, object Value)> args)
        {
            var f = new Frame(this) { InProc = true, ProcName = proc.Name };
            foreach (var a in args)
            {
                if (string.IsNullOrEmpty(a.Name)) continue;
                string an = a.Name.StartsWith("@") ? a.Name : "@" + a.Name;
                if (!proc.Params.Any(p => p.Name.Equals(an, StringComparison.OrdinalIgnoreCase)))
                    throw new SqlError(8145, 16, 2, an + " is not a parameter for procedure " + proc.Name + ".");
            }
            int position = 0;
            foreach (var p in proc.Params)
            {
                int idx = args.FindIndex(a => !string.IsNullOrEmpty(a.Name) && (a.Name.StartsWith("@") ? a.Name : "@" + a.Name).Equals(p.Name, StringComparison.OrdinalIgnoreCase));
                if (idx < 0 && position < args.Count && string.IsNullOrEmpty(args[position].Name)) idx = position;
                position++;
                if (p.Type.Kind == TypeKind.Table)
                {
                    var type = Db.Catalog.TableTypes[p.Type.TableTypeName];
                    f.Tables[p.Name] = CreateTempTable(type, idx >= 0 ? args[idx].Value as TvpValue : null);
                    continue;
                }
                object value;
                if (idx >= 0) value = args[idx].Value;
                else if (p.Default != null) value = Eval(p.Default, f);
                else throw new SqlError(201, 16, 4, "Procedure or function '" + proc.Name + "' expects parameter '" + p.Name + "', which was not supplied.");
                f.Vars[p.Name] = new Variable { Type = p.Type, Value = p.Type.FromStorage(p.Type.ToStorage(value)) };
            }
            RunStatements(proc.Body, f);
            return f;
        }

        void ExecNested(ExecStmt e, Frame f)
        {
            // SQL Server's sp_rename also sends an informational caution message about renaming;
            // none is sent here.
            if (e.Proc.Equals("sp_rename", StringComparison.OrdinalIgnoreCase)) { RenameColumn(e.Args.Select(a => Eval(a.Expr, f)).ToList()); _out.ReturnStatus(0); _out.Done(TdsConst.TokDoneProc, 0, 0, 0); return; }
            ProcedureDef proc;
            if (!Db.Catalog.Procedures.TryGetValue(e.Proc, out proc))
                throw new SqlError(2812, 16, 62, "Could not find stored procedure '" + e.Proc + "'.");
            var args = new List<(string, SqlType, object)>();
            foreach (var a in e.Args)
            {
                if (a.Expr.Count == 1 && a.Expr[0].Kind == Tk.Var && f.Tables.ContainsKey(a.Expr[0].Text))
                {
                    // A table variable passed on: its rows become the callee's TVP.
                    var tn = f.Tables[a.Expr[0].Text];
                    var r = RawRun("SELECT * FROM temp." + Catalog.Quote(tn), new Dictionary<string, object>(), true, "SELECT", null);
                    var def = Db.Catalog.Temp[tn];
                    var tvp = new TvpValue { ColumnTypes = def.Columns.Select(c => c.Type).ToList() };
                    foreach (var row in r.Rows) tvp.Rows.Add(row.Select((v, i) => def.Columns[i].Type.FromStorage(v)).ToArray());
                    args.Add((a.Name, new SqlType(TypeKind.Table), tvp));
                    continue;
                }
                args.Add((a.Name, null, Eval(a.Expr, f)));
            }
            var callee = CallProcedure(proc, args);
            _out.ReturnStatus(callee.ReturnValue);
            _out.Done(TdsConst.TokDoneProc, 0, 0, 0);
            // Only the return status is copied back to the caller; arguments marked OUTPUT are not
            // updated with the callee's values, while in SQL Server they are.
            if (e.ReturnVar != null) GetVar(f, e.ReturnVar).Value = (long)callee.ReturnValue;
        }
    }
}
