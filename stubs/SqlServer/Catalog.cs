// Stand-in for SQL Server (see Program.cs). The catalog: tables, views, table types and stored
// procedures read from the database folder (Schema.sql, Procedures/*.sql), with the SQL Server
// types, nullability, identity, defaults and constraint names as declared there. SQLite keeps the
// rows; this catalog answers what SQL Server's own catalog would (column types, keys, constraint
// names). It also writes the SQLite DDL for each table.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace SqlServerStandIn
{
    sealed class ColumnDef
    {
        public string Name;
        public SqlType Type;
        public bool Nullable = true;
        public bool Identity;
        public long IdentitySeed = 1;
        public bool Computed;
        /// <summary>Default as SQL Server reports it in COLUMN_DEFAULT, e.g. "((0))".</summary>
        public string DefaultText;
        public List<Token> DefaultTokens;
        public string DefaultName;
        public int Ordinal;
        public TableDef Table;
    }

    sealed class KeyDef
    {
        public string Name;
        public List<string> Columns = new List<string>();
        public bool Primary;
        /// <summary>A unique index (CREATE UNIQUE INDEX) rather than a UNIQUE constraint.</summary>
        public bool Index;
    }

    sealed class ForeignKeyDef
    {
        public string Name;
        public string Table;
        public List<string> Columns = new List<string>();
        public string RefTable;
        public List<string> RefColumns = new List<string>();
    }

    sealed class CheckDef { public string Name; public List<Token> Expr; }

    sealed class TableDef
    {
        public string Name;
        public bool IsView;
        public bool IsTableType;
        public List<Token> ViewSelect;
        public List<ColumnDef> Columns = new List<ColumnDef>();
        public KeyDef PrimaryKey;
        public List<KeyDef> Uniques = new List<KeyDef>();
        public List<CheckDef> Checks = new List<CheckDef>();
        public long ObjectId;

        public ColumnDef Column(string name)
        {
            foreach (var c in Columns) if (string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase)) return c;
            return null;
        }

        public ColumnDef IdentityColumn { get { return Columns.FirstOrDefault(c => c.Identity); } }

        /// <summary>True when the identity column alone is the primary key, so that SQLite's
        /// INTEGER PRIMARY KEY AUTOINCREMENT can number it.</summary>
        public bool IdentityIsRowid
        {
            get
            {
                var id = IdentityColumn;
                return id != null && PrimaryKey != null && PrimaryKey.Columns.Count == 1
                    && string.Equals(PrimaryKey.Columns[0], id.Name, StringComparison.OrdinalIgnoreCase);
            }
        }

        public bool IsKeyColumn(string col)
        {
            return PrimaryKey != null && PrimaryKey.Columns.Any(c => string.Equals(c, col, StringComparison.OrdinalIgnoreCase));
        }
    }

    sealed class ProcParam
    {
        public string Name;
        public SqlType Type;
        public List<Token> Default;
        public bool Output;
        public bool ReadOnly;
    }

    sealed class ProcedureDef
    {
        public string Name;
        public List<ProcParam> Params = new List<ProcParam>();
        public List<Stmt> Body;
        public string File;
    }

    sealed class Catalog
    {
        public readonly Dictionary<string, TableDef> Tables = new Dictionary<string, TableDef>(StringComparer.OrdinalIgnoreCase);
        public readonly Dictionary<string, TableDef> TableTypes = new Dictionary<string, TableDef>(StringComparer.OrdinalIgnoreCase);
        public readonly List<ForeignKeyDef> ForeignKeys = new List<ForeignKeyDef>();
        public readonly Dictionary<string, ProcedureDef> Procedures = new Dictionary<string, ProcedureDef>(StringComparer.OrdinalIgnoreCase);
        /// <summary>Tables and views in the order Schema.sql creates them.</summary>
        public readonly List<TableDef> Order = new List<TableDef>();
        /// <summary>Temporary tables (table-valued parameters, table variables) by their SQLite name.</summary>
        public readonly Dictionary<string, TableDef> Temp = new Dictionary<string, TableDef>(StringComparer.OrdinalIgnoreCase);
        long _nextObjectId = 245575913;

        public TableDef Find(string name)
        {
            TableDef t;
            if (name == null) return null;
            if (Tables.TryGetValue(name, out t)) return t;
            if (Temp.TryGetValue(name, out t)) return t;
            return null;
        }

        /// <summary>All columns of all tables with this name (column names are mostly unique through
        /// their table prefix, so a name usually finds one column).</summary>
        public ColumnDef FindColumnAnywhere(string name, IEnumerable<string> preferTables)
        {
            if (preferTables != null)
                foreach (var tn in preferTables)
                {
                    var t = Find(tn);
                    var c = t?.Column(name);
                    if (c != null) return c;
                }
            foreach (var t in Tables.Values)
            {
                var c = t.Column(name);
                if (c != null) return c;
            }
            foreach (var t in Temp.Values)
            {
                var c = t.Column(name);
                if (c != null) return c;
            }
            return null;
        }

        // ------------------------------------------------------------ Schema.sql

        public void LoadSchema(string sql)
        {
            var cur = new DdlCursor(Lexer.Tokenize(sql), this);
            cur.ParseAll();
        }

        public void LoadProcedure(string file)
        {
            var tokens = Lexer.Tokenize(File.ReadAllText(file));
            var cur = new DdlCursor(tokens, this);
            var proc = cur.ParseProcedure();
            proc.File = file;
            Procedures[proc.Name] = proc;
        }

        internal TableDef NewTable(string name)
        {
            // SQL Server assigns object ids itself. Here each new table, view or table type takes
            // the previous id plus 16003, counting from a fixed start. The generated PK__, UQ__,
            // CK__, FK__ and DF__ names take their hex suffix from this id, so they differ from
            // the names SQL Server would generate.
            return new TableDef { Name = name, ObjectId = _nextObjectId += 16003 };
        }

        /// <summary>Parses a column list "(name type [NULL|NOT NULL] ...)" of a table type or table variable.</summary>
        public static List<ColumnDef> ParseColumnList(List<Token> tokens, Catalog catalog, TableDef table)
        {
            var t = table ?? new TableDef { Name = "@table" };
            var cur = new DdlCursor(tokens, catalog);
            cur.ParseTableBody(t, tokens);
            return t.Columns;
        }

        // ------------------------------------------------------------ SQLite DDL

        public IEnumerable<string> SqliteDdl(TableDef t, string sqliteName = null, bool temp = false)
        {
            var sb = new StringBuilder();
            sb.Append(temp ? "CREATE TEMP TABLE " : "CREATE TABLE ").Append(Quote(sqliteName ?? t.Name)).Append(" (\n");
            bool rowidIdentity = t.IdentityIsRowid && !temp;
            var parts = new List<string>();
            foreach (var c in t.Columns)
            {
                var p = new StringBuilder();
                p.Append("  ").Append(Quote(c.Name)).Append(' ');
                if (rowidIdentity && c.Identity)
                {
                    p.Append("INTEGER PRIMARY KEY AUTOINCREMENT");
                    parts.Add(p.ToString());
                    continue;
                }
                p.Append(c.Type.SqliteDecl);
                if (!c.Nullable && !c.Identity && c.Type.Kind != TypeKind.Timestamp && !temp) p.Append(" NOT NULL");
                if (c.DefaultTokens != null && !temp)
                    p.Append(" DEFAULT (").Append(Translator.TranslateConstant(c.DefaultTokens)).Append(')');
                if (c.Type.IsCharacter) p.Append(" COLLATE TSQL");
                parts.Add(p.ToString());
            }
            if (!temp)
            {
                if (t.PrimaryKey != null && !rowidIdentity)
                    parts.Add("  PRIMARY KEY (" + string.Join(", ", t.PrimaryKey.Columns.Select(Quote)) + ")");
                foreach (var u in t.Uniques)
                    parts.Add("  UNIQUE (" + string.Join(", ", u.Columns.Select(Quote)) + ")");
                foreach (var ck in t.Checks)
                    parts.Add("  CONSTRAINT " + Quote(ck.Name) + " CHECK (" + Translator.TranslateConstant(ck.Expr) + ")");
            }
            sb.Append(string.Join(",\n", parts)).Append("\n)");
            yield return sb.ToString();

            if (temp) yield break;
            foreach (var ts in t.Columns.Where(c => c.Type.Kind == TypeKind.Timestamp))
            {
                // rowversion: a new value for every inserted or updated row.
                string set = "BEGIN UPDATE " + Quote(t.Name) + " SET " + Quote(ts.Name) + " = __rowversion() WHERE rowid = NEW.rowid; END";
                yield return "CREATE TRIGGER " + Quote("__tsi_" + t.Name) + " AFTER INSERT ON " + Quote(t.Name) + " " + set;
                yield return "CREATE TRIGGER " + Quote("__tsu_" + t.Name) + " AFTER UPDATE ON " + Quote(t.Name) + " " + set;
            }
            var id = t.IdentityColumn;
            if (id != null && rowidIdentity && id.IdentitySeed != 1)
                yield return "INSERT INTO sqlite_sequence (name, seq) VALUES ('" + t.Name.Replace("'", "''") + "', " + (id.IdentitySeed - 1) + ")";
            // Unlike SQL Server, which does not hand out an identity value twice, this trigger
            // numbers a row as the current maximum plus 1 (or the seed when the table is empty).
            // After the highest row is deleted, its number is given out again.
            if (id != null && !rowidIdentity)
            {
                // An identity column that is not the whole primary key: numbered after the insert.
                yield return "CREATE TRIGGER " + Quote("__identity_" + t.Name) + " AFTER INSERT ON " + Quote(t.Name)
                    + " WHEN NEW." + Quote(id.Name) + " IS NULL BEGIN UPDATE " + Quote(t.Name) + " SET " + Quote(id.Name)
                    + " = (SELECT ifnull(max(" + Quote(id.Name) + "), " + (id.IdentitySeed - 1) + ") + 1 FROM " + Quote(t.Name)
                    + ") WHERE rowid = NEW.rowid; END";
            }
        }

        /// <summary>Triggers that enforce the foreign keys and raise errors that carry the constraint
        /// name (SQLite's own foreign keys do not say which one failed).</summary>
        public IEnumerable<string> ForeignKeyTriggers(ForeignKeyDef fk)
        {
            string child = Quote(fk.Table), parent = Quote(fk.RefTable);
            string name = fk.Name.Replace("'", "''");
            var notNull = string.Join(" AND ", fk.Columns.Select(c => "NEW." + Quote(c) + " IS NOT NULL"));
            var match = string.Join(" AND ", fk.Columns.Select((c, i) => parent + "." + Quote(fk.RefColumns[i]) + " = NEW." + Quote(c)));
            string refCols = string.Join(", ", fk.RefColumns);
            yield return "CREATE TRIGGER " + Quote("__fki_" + fk.Name) + " BEFORE INSERT ON " + child + " WHEN " + notNull
                + " AND NOT EXISTS (SELECT 1 FROM " + parent + " WHERE " + match + ") BEGIN SELECT RAISE(ABORT, '__FK|INSERT|FOREIGN KEY|" + name + "|" + fk.RefTable + "|" + refCols + "'); END";
            yield return "CREATE TRIGGER " + Quote("__fku_" + fk.Name) + " BEFORE UPDATE ON " + child + " WHEN " + notNull
                + " AND NOT EXISTS (SELECT 1 FROM " + parent + " WHERE " + match + ") BEGIN SELECT RAISE(ABORT, '__FK|UPDATE|FOREIGN KEY|" + name + "|" + fk.RefTable + "|" + refCols + "'); END";
            var refMatch = string.Join(" AND ", fk.Columns.Select((c, i) => child + "." + Quote(c) + " = OLD." + Quote(fk.RefColumns[i])));
            string cols = string.Join(", ", fk.Columns);
            yield return "CREATE TRIGGER " + Quote("__fkd_" + fk.Name) + " BEFORE DELETE ON " + parent
                + " WHEN EXISTS (SELECT 1 FROM " + child + " WHERE " + refMatch + ") BEGIN SELECT RAISE(ABORT, '__FK|DELETE|REFERENCE|" + name + "|" + fk.Table + "|" + cols + "'); END";
            var changed = string.Join(" OR ", fk.RefColumns.Select(c => "NEW." + Quote(c) + " IS NOT OLD." + Quote(c)));
            yield return "CREATE TRIGGER " + Quote("__fkp_" + fk.Name) + " BEFORE UPDATE ON " + parent + " WHEN (" + changed
                + ") AND EXISTS (SELECT 1 FROM " + child + " WHERE " + refMatch + ") BEGIN SELECT RAISE(ABORT, '__FK|UPDATE|REFERENCE|" + name + "|" + fk.Table + "|" + cols + "'); END";
        }

        public static string Quote(string name) { return "[" + name.Replace("]", "]]") + "]"; }
    }

    /// <summary>Parser of the DDL in Schema.sql and of CREATE PROCEDURE heads.</summary>
    sealed class DdlCursor : TokenCursor
    {
        readonly Catalog _c;

        public DdlCursor(List<Token> tokens, Catalog catalog) : base(tokens) { _c = catalog; }

        public void ParseAll()
        {
            while (!AtEnd)
            {
                if (AcceptSym(";") || Accept("GO")) continue;
                if (PeekIs("SET")) { while (!AtEnd && !AcceptSym(";") && !(Peek().Kind == Tk.Word && (Peek().Is("CREATE") || Peek().Is("ALTER") || Peek().Is("GO")))) P++; continue; }
                int line = Peek().Line;
                try
                {
                    if (Accept("CREATE"))
                    {
                        bool unique = Accept("UNIQUE");
                        Accept("CLUSTERED"); Accept("NONCLUSTERED");
                        if (Accept("TABLE")) ParseCreateTable();
                        else if (Accept("TYPE")) ParseCreateType();
                        else if (Accept("VIEW")) ParseCreateView();
                        else if (Accept("INDEX")) ParseCreateIndex(unique);
                        else throw Syntax(Peek()?.ToTSql() ?? "end");
                    }
                    else if (Accept("ALTER"))
                    {
                        Expect("TABLE");
                        ParseAlterTable();
                    }
                    else throw Syntax(Peek().ToTSql());
                }
                catch (SqlError e)
                {
                    throw new InvalidDataException("Schema.sql line " + line + ": " + e.Message);
                }
            }
        }

        void ParseCreateTable()
        {
            var t = _c.NewTable(ReadObjectName());
            var body = ReadGroup();
            ParseTableBody(t, body);
            _c.Tables[t.Name] = t;
            _c.Order.Add(t);
        }

        void ParseCreateType()
        {
            var t = _c.NewTable(ReadObjectName());
            Expect("AS");
            Expect("TABLE");
            t.IsTableType = true;
            ParseTableBody(t, ReadGroup());
            _c.TableTypes[t.Name] = t;
        }

        void ParseCreateView()
        {
            var t = _c.NewTable(ReadObjectName());
            t.IsView = true;
            Expect("AS");
            var sel = new List<Token>();
            while (!AtEnd && !PeekSym(";") && !PeekIs("GO") && !(PeekIs("CREATE") || PeekIs("ALTER"))) sel.Add(Next());
            t.ViewSelect = sel;
            _c.Tables[t.Name] = t;
            _c.Order.Add(t);
        }

        void ParseCreateIndex(bool unique)
        {
            string name = ReadObjectName();
            Expect("ON");
            var t = _c.Tables[ReadObjectName()];
            var cols = SplitTopLevel(ReadGroup()).Select(g => g[0].Text).ToList();
            // Only a unique index is kept, as a UNIQUE constraint on the bare column names. A
            // non-unique index is parsed and dropped. Sort directions, INCLUDE columns, WHERE
            // filters and index options are skipped for both kinds.
            if (unique) t.Uniques.Add(new KeyDef { Name = name, Columns = cols, Index = true });
            while (!AtEnd && !PeekSym(";") && !PeekIs("GO") && !PeekIs("CREATE") && !PeekIs("ALTER")) P++;
        }

        void ParseAlterTable()
        {
            var t = _c.Tables[ReadObjectName()];
            if (Accept("WITH")) { if (!Accept("CHECK")) Accept("NOCHECK"); }
            Expect("ADD");
            var item = new List<Token>();
            while (!AtEnd && !PeekSym(";") && !PeekIs("GO") && !PeekIs("CREATE") && !PeekIs("ALTER")) item.Add(Next());
            ParseTableItem(t, item);
        }

        /// <summary>Columns and table constraints of CREATE TABLE / CREATE TYPE ... AS TABLE.</summary>
        public void ParseTableBody(TableDef t, List<Token> body)
        {
            foreach (var item in SplitTopLevel(body))
                if (item.Count > 0) ParseTableItem(t, item);
        }

        void ParseTableItem(TableDef t, List<Token> item)
        {
            var c = new DdlCursor(item, _c);
            if (c.PeekIs("CONSTRAINT") || c.PeekIs("PRIMARY") || c.PeekIs("UNIQUE") || c.PeekIs("FOREIGN") || c.PeekIs("CHECK"))
            {
                string name = null;
                if (c.Accept("CONSTRAINT")) name = c.Next().Text;
                c.ParseConstraint(t, name, null);
                return;
            }
            var col = new ColumnDef { Name = c.Next().Text, Table = t };
            if (c.Accept("AS"))
            {
                col.Computed = true;
                // Unlike SQL Server, which derives a computed column's type from its expression,
                // every computed column is typed int here. The rest of its definition, including
                // the expression and PERSISTED, is never read.
                col.Type = SqlType.Int;
                t.Columns.Add(col);
                col.Ordinal = t.Columns.Count;
                return;
            }
            col.Type = c.ReadType(_c);
            t.Columns.Add(col);
            col.Ordinal = t.Columns.Count;
            while (!c.AtEnd)
            {
                if (c.Accept("IDENTITY"))
                {
                    col.Identity = true;
                    col.Nullable = false;
                    if (c.PeekSym("("))
                    {
                        var g = SplitTopLevel(c.ReadGroup());
                        // Only the seed of IDENTITY(seed, increment) is read. Numbering always
                        // steps by 1, unlike SQL Server, which uses the declared increment.
                        col.IdentitySeed = long.Parse(Lexer.ToTSql(g[0]).Replace(" ", ""), CultureInfo.InvariantCulture);
                    }
                }
                else if (c.Accept("NOT")) { c.Expect("NULL"); col.Nullable = false; }
                else if (c.Accept("NULL")) col.Nullable = true;
                else if (c.Accept("COLLATE")) c.Next();
                else if (c.Accept("ROWGUIDCOL") || c.Accept("SPARSE") || c.Accept("CLUSTERED") || c.Accept("NONCLUSTERED")) { }
                else if (c.Accept("DEFAULT")) c.ParseDefault(col, null);
                else if (c.Accept("CONSTRAINT"))
                {
                    string name = c.Next().Text;
                    if (c.Accept("DEFAULT")) c.ParseDefault(col, name);
                    else c.ParseConstraint(t, name, col);
                }
                else if (c.PeekIs("PRIMARY") || c.PeekIs("UNIQUE") || c.PeekIs("REFERENCES") || c.PeekIs("FOREIGN") || c.PeekIs("CHECK"))
                    c.ParseConstraint(t, null, col);
                else throw Syntax(c.Peek().ToTSql());
            }
        }

        void ParseDefault(ColumnDef col, string name)
        {
            List<Token> expr;
            if (PeekSym("(")) expr = ReadGroupKeepingParens();
            else
            {
                expr = new List<Token>();
                if (PeekSym("-")) expr.Add(Next());
                expr.Add(Next());
                if (PeekSym("(")) expr.AddRange(ReadGroupKeepingParens());
            }
            SetDefault(col, name, expr);
        }

        static void SetDefault(ColumnDef col, string name, List<Token> expr)
        {
            // SQL Server keeps "DEFAULT 0" as ((0)) and "DEFAULT ''" as (''): numbers get two pairs.
            var core = expr;
            while (core.Count >= 2 && core[0].IsSym("(") && core[core.Count - 1].IsSym(")") && Matching(core)) core = core.GetRange(1, core.Count - 2);
            bool number = core.Count == 1 && core[0].Kind == Tk.Num || core.Count == 2 && core[0].IsSym("-") && core[1].Kind == Tk.Num;
            col.DefaultTokens = core;
            col.DefaultText = number ? "((" + Lexer.ToTSql(core).Replace(" ", "") + "))" : "(" + Lexer.ToTSql(core) + ")";
            col.DefaultName = name ?? ("DF__" + Trunc(col.Table.Name, 9) + "__" + Trunc(col.Name, 5) + "__" + (col.Table.ObjectId + col.Ordinal).ToString("X8"));
        }

        static string Trunc(string s, int n) { return s.Length > n ? s.Substring(0, n) : s; }

        static bool Matching(List<Token> g)
        {
            int depth = 0;
            for (int i = 0; i < g.Count; i++)
            {
                if (g[i].IsSym("(")) depth++;
                else if (g[i].IsSym(")")) { depth--; if (depth == 0 && i < g.Count - 1) return false; }
            }
            return true;
        }

        List<Token> ReadGroupKeepingParens()
        {
            var inner = ReadGroup();
            var list = new List<Token> { new Token(Tk.Sym, "(") };
            list.AddRange(inner);
            list.Add(new Token(Tk.Sym, ")"));
            return list;
        }

        List<string> ReadColumnNames()
        {
            return SplitTopLevel(ReadGroup()).Select(g => g[0].Text).ToList();
        }

        void ParseConstraint(TableDef t, string name, ColumnDef col)
        {
            if (Accept("PRIMARY"))
            {
                Expect("KEY");
                Accept("CLUSTERED"); Accept("NONCLUSTERED");
                var k = new KeyDef { Name = name ?? ("PK__" + Trunc(t.Name, 8) + "__" + t.ObjectId.ToString("X16")), Primary = true };
                k.Columns = col != null && !PeekSym("(") ? new List<string> { col.Name } : ReadColumnNames();
                t.PrimaryKey = k;
                foreach (var kc in k.Columns) { var cd = t.Column(kc); if (cd != null) cd.Nullable = false; }
                SkipIndexOptions();
            }
            else if (Accept("UNIQUE"))
            {
                Accept("CLUSTERED"); Accept("NONCLUSTERED");
                var k = new KeyDef { Name = name ?? ("UQ__" + Trunc(t.Name, 8) + "__" + (t.ObjectId + t.Uniques.Count + 1).ToString("X16")) };
                k.Columns = col != null && !PeekSym("(") ? new List<string> { col.Name } : ReadColumnNames();
                t.Uniques.Add(k);
                SkipIndexOptions();
            }
            else if (Accept("FOREIGN") || PeekIs("REFERENCES"))
            {
                if (T[P - 1].Is("FOREIGN")) Expect("KEY");
                var fk = new ForeignKeyDef { Name = name, Table = t.Name };
                fk.Columns = col != null && !PeekSym("(") ? new List<string> { col.Name } : ReadColumnNames();
                Expect("REFERENCES");
                fk.RefTable = ReadObjectName();
                fk.RefColumns = PeekSym("(") ? ReadColumnNames() : null;
                if (fk.RefColumns == null)
                {
                    var rt = _c.Tables[fk.RefTable];
                    fk.RefColumns = new List<string>(rt.PrimaryKey.Columns);
                }
                if (fk.Name == null) fk.Name = "FK__" + Trunc(t.Name, 8) + "__" + Trunc(fk.RefTable, 8) + "__" + (t.ObjectId + _c.ForeignKeys.Count).ToString("X8");
                // ON DELETE and ON UPDATE actions, such as CASCADE, SET NULL and SET DEFAULT, are
                // read and dropped. ForeignKeyTriggers always aborts a delete or key change on the
                // referenced table while child rows match, where SQL Server would carry out the
                // declared action.
                while (Accept("ON")) { Next(); if (!Accept("ACTION")) Accept("CASCADE"); Accept("NULL"); Accept("DEFAULT"); }
                Accept("NOT"); Accept("FOR"); Accept("REPLICATION");
                _c.ForeignKeys.Add(fk);
            }
            else if (Accept("CHECK"))
            {
                t.Checks.Add(new CheckDef { Name = name ?? ("CK__" + Trunc(t.Name, 8) + "__" + (t.ObjectId + t.Checks.Count).ToString("X8")), Expr = ReadGroup() });
            }
            else if (Accept("DEFAULT"))
            {
                // ALTER TABLE t ADD CONSTRAINT DF_x DEFAULT value FOR column
                var expr = new List<Token>();
                while (!AtEnd && !PeekIs("FOR")) expr.Add(Next());
                Expect("FOR");
                var cd = t.Column(Next().Text);
                SetDefault(cd, name, expr);
            }
            else throw Syntax(Peek()?.ToTSql() ?? "end");
        }

        void SkipIndexOptions()
        {
            if (Accept("WITH") && PeekSym("(")) ReadGroup();
            if (Accept("ON")) Next();
        }

        // ------------------------------------------------------------ procedures

        /// <summary>CREATE PROCEDURE name @p type [= default] [OUTPUT] [READONLY], ... AS body</summary>
        public ProcedureDef ParseProcedure()
        {
            while (AcceptSym(";") || Accept("GO")) { }
            Expect("CREATE");
            if (!Accept("PROCEDURE")) Expect("PROC");
            var proc = new ProcedureDef { Name = ReadObjectName() };
            bool paren = AcceptSym("(");
            while (Peek() != null && Peek().Kind == Tk.Var)
            {
                var p = new ProcParam { Name = Next().Text };
                Accept("AS");
                p.Type = ReadType(_c);
                if (AcceptSym("="))
                {
                    p.Default = new List<Token>();
                    if (PeekSym("-")) p.Default.Add(Next());
                    p.Default.Add(Next());
                }
                while (true)
                {
                    if (Accept("OUTPUT") || Accept("OUT")) p.Output = true;
                    else if (Accept("READONLY")) p.ReadOnly = true;
                    else break;
                }
                proc.Params.Add(p);
                if (!AcceptSym(",")) break;
            }
            if (paren) ExpectSym(")");
            // Procedure options after WITH, such as RECOMPILE or EXECUTE AS, are skipped and have
            // no effect.
            if (Accept("WITH")) { while (!PeekIs("AS")) Next(); }
            Expect("AS");
            var rest = T.GetRange(P, T.Count - P);
            // A trailing GO ends the file.
            while (rest.Count > 0 && rest[rest.Count - 1].Is("GO")) rest.RemoveAt(rest.Count - 1);
            proc.Body = new Parser(rest, _c).ParseAll();
            return proc;
        }
    }
}
