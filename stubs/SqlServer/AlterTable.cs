// Stand-in for SQL Server (see Program.cs). The column changes a client sends at run time, as
// DrariNo's ComplementsUpdate sends them for the complement tables: ALTER TABLE ... ADD a column
// (with its DEFAULT constraint), ADD CONSTRAINT ... DEFAULT ... FOR a column, ALTER COLUMN,
// DROP CONSTRAINT (a default), DROP COLUMN, and sp_rename 'table.column', 'new name', 'COLUMN'.
// The catalog follows each change. In SQLite a column is added, dropped and renamed for real;
// a new type, nullability or default of an existing column is kept in the catalog only (SQLite
// keeps the column's declaration of its creation).
using System;
using System.Collections.Generic;
using System.Linq;

namespace SqlServerStandIn
{
    sealed partial class Session
    {
        void AlterTable(List<Token> tokens)
        {
            var c = new TokenCursor(tokens);
            c.Expect("ALTER");
            c.Expect("TABLE");
            string name = c.ReadObjectName();
            TableDef t = Db.Catalog.Find(name);
            if (t == null || t.IsView || t.IsTableType)
                throw new SqlError(4902, 16, 1, "Cannot find the object \"" + name + "\" because it does not exist or you do not have permissions.");
            WaitForOtherTransaction();
            if (c.Accept("ADD"))
            {
                bool column = !(c.PeekIs("CONSTRAINT") || c.PeekIs("PRIMARY") || c.PeekIs("UNIQUE") || c.PeekIs("FOREIGN") || c.PeekIs("CHECK"));
                // PRIMARY KEY, UNIQUE, FOREIGN KEY and CHECK constraints, which SQL Server adds,
                // are refused here, and a DEFAULT constraint passes only when it is named with
                // CONSTRAINT.
                if (!column && !(c.PeekIs("CONSTRAINT") && c.PeekIs("DEFAULT", 2)))
                    throw new SqlError(50000, 16, 1, "Only columns and DEFAULT constraints are added by the stand-in.");
                int before = t.Columns.Count;
                // Schema.sql's parser reads "ALTER TABLE t ADD item" into the catalog.
                new DdlCursor(tokens, Db.Catalog).ParseAll();
                if (column && t.Columns.Count > before)
                {
                    ColumnDef col = t.Columns[t.Columns.Count - 1];
                    string decl = Catalog.Quote(col.Name) + " " + col.Type.SqliteDecl;
                    if (!col.Nullable) decl += " NOT NULL";
                    if (col.DefaultTokens != null) decl += " DEFAULT (" + Translator.TranslateConstant(col.DefaultTokens) + ")";
                    if (col.Type.IsCharacter) decl += " COLLATE TSQL";
                    try
                    {
                        Db.Exec("ALTER TABLE " + Catalog.Quote(t.Name) + " ADD COLUMN " + decl);
                    }
                    catch
                    {
                        t.Columns.Remove(col);
                        throw;
                    }
                }
            }
            else if (c.Accept("ALTER"))
            {
                c.Expect("COLUMN");
                ColumnDef col = Column(t, c.Next().Text);
                col.Type = c.ReadType(Db.Catalog);
                if (c.Accept("NOT")) { c.Expect("NULL"); col.Nullable = false; }
                else if (c.Accept("NULL")) col.Nullable = true;
            }
            else if (c.Accept("DROP"))
            {
                if (c.Accept("CONSTRAINT"))
                {
                    string constraint = c.Next().Text;
                    // Only DEFAULT constraints are looked up here: naming any other constraint,
                    // such as a primary key or a check, gives error 3728, whereas SQL Server drops
                    // it.
                    ColumnDef col = t.Columns.FirstOrDefault(x => string.Equals(x.DefaultName, constraint, StringComparison.OrdinalIgnoreCase));
                    if (col == null)
                        throw new SqlError(3728, 16, 1, "'" + constraint + "' is not a constraint.");
                    col.DefaultName = null;
                    col.DefaultText = null;
                    col.DefaultTokens = null;
                }
                else
                {
                    c.Expect("COLUMN");
                    ColumnDef col = Column(t, c.Next().Text);
                    if (col.DefaultName != null)
                        throw new SqlError(5074, 16, 1, "The object '" + col.DefaultName + "' is dependent on column '" + col.Name + "'.");
                    Db.Exec("ALTER TABLE " + Catalog.Quote(t.Name) + " DROP COLUMN " + Catalog.Quote(col.Name));
                    t.Columns.Remove(col);
                    for (int i = 0; i < t.Columns.Count; i++) t.Columns[i].Ordinal = i + 1;
                }
            }
            else throw new SqlError(50000, 16, 1, "ALTER TABLE form not supported by the stand-in.");
            RowCount = 0;
        }

        /// <summary>sp_rename 'table.column', 'new name', 'COLUMN'</summary>
        void RenameColumn(List<object> args)
        {
            if (args.Count < 3 || !string.Equals(Convert.ToString(args[2]), "COLUMN", StringComparison.OrdinalIgnoreCase))
                throw new SqlError(50000, 16, 1, "sp_rename renames columns only in the stand-in.");
            string old = Convert.ToString(args[0]).Replace("[", "").Replace("]", "");
            string newName = Convert.ToString(args[1]);
            int dot = old.LastIndexOf('.');
            string tableName = old.Substring(0, dot);
            // Any schema or database prefix is cut off and the table is found by its bare name,
            // whereas SQL Server resolves the prefix.
            if (tableName.Contains(".")) tableName = tableName.Substring(tableName.LastIndexOf('.') + 1);
            TableDef t = Db.Catalog.Find(tableName);
            if (t == null)
                throw new SqlError(15248, 11, 1, "Either the parameter @objname is ambiguous or the claimed @objtype (COLUMN) is wrong.");
            ColumnDef col = Column(t, old.Substring(dot + 1));
            WaitForOtherTransaction();
            Db.Exec("ALTER TABLE " + Catalog.Quote(t.Name) + " RENAME COLUMN " + Catalog.Quote(col.Name) + " TO " + Catalog.Quote(newName));
            col.Name = newName;
            _out.Message(false, 15477, 1, 10, "Caution: Changing any part of an object name could break scripts and stored procedures.", "", 1);
        }

        static ColumnDef Column(TableDef t, string name)
        {
            ColumnDef col = t.Column(name);
            if (col == null)
                throw new SqlError(4924, 16, 1, "ALTER TABLE ALTER COLUMN failed because column '" + name + "' does not exist in table '" + t.Name + "'.");
            return col;
        }
    }
}
