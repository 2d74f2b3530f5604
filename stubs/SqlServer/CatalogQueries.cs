// Stand-in for SQL Server (see Program.cs). Answers from the catalog what SQL Server's system
// views and procedures would: the column metadata query of LanvoRo's HelperMetadata
// (INFORMATION_SCHEMA.COLUMNS joined with the default and primary key constraints), the primary
// key query beside it, the routines query of DrariNo (INFORMATION_SCHEMA.ROUTINES with
// OBJECT_DEFINITION), and sp_procedure_params_100_managed, which SqlCommandBuilder.DeriveParameters
// calls.
using System;
using System.Collections.Generic;
using System.Linq;

namespace SqlServerStandIn
{
    static class CatalogQueries
    {
        const string Collation = "SQL_Latin1_General_CP1_CI_AS";

        static string Squash(string s)
        {
            var sb = new System.Text.StringBuilder();
            foreach (var c in s) if (!char.IsWhiteSpace(c)) sb.Append(char.ToUpperInvariant(c));
            return sb.ToString();
        }

        /// <summary>Answers the catalog queries recognised by their text; false for any other text.</summary>
        public static bool TryAnswer(Session s, string text, Frame f)
        {
            if (text.IndexOf("INFORMATION_SCHEMA", StringComparison.OrdinalIgnoreCase) < 0) return false;
            string sq = Squash(text);
            // SQL Server runs any query against these views. Here only three query shapes are
            // answered, each recognised by fragments of its whitespace-free, upper-cased text.
            // Nothing else in the text, such as extra WHERE conditions or ORDER BY, is evaluated,
            // and any other INFORMATION_SCHEMA query falls through with false.
            if (sq.Contains("FROMINFORMATION_SCHEMA.COLUMNSC") && sq.Contains("COMPOSE_PRIMARY_KEY") && sq.Contains("CDEF_CONSTRAINT_NAME"))
            {
                ColumnsMetadata(s, TableParam(f), f);
                return true;
            }
            if (sq.Contains("FROMINFORMATION_SCHEMA.TABLE_CONSTRAINTSTC") && sq.Contains("CONSTRAINT_TYPE='PRIMARYKEY'") && !sq.Contains("INFORMATION_SCHEMA.COLUMNS"))
            {
                PrimaryKey(s, TableParam(f), f);
                return true;
            }
            if (sq.Contains("FROMINFORMATION_SCHEMA.ROUTINES") && sq.Contains("OBJECT_DEFINITION"))
            {
                Routines(s, f);
                return true;
            }
            return false;
        }

        /// <summary>The routines query of DrariNo's Routines: schema, name, type and source
        /// (OBJECT_DEFINITION) of each stored procedure, the source being its Procedures/*.sql.</summary>
        static void Routines(Session s, Frame f)
        {
            var cols = new List<OutColumn>
            {
                Col("routine_schema", NVarChar128, true), Col("routine_name", NVarChar128, true),
                Col("routine_type", new SqlType(TypeKind.NVarChar, 20), true), Col("routine_definition", SqlType.NVarCharMax, true),
            };
            // Every routine is reported under schema "dbo". The definition is the whole text of
            // its Procedures file, read from disk at query time, including anything outside the
            // CREATE PROCEDURE statement such as a trailing GO.
            var rows = s.Db.Catalog.Procedures.Values.OrderBy(p => p.Name, StringComparer.OrdinalIgnoreCase)
                .Select(p => new object[] { "dbo", p.Name, "PROCEDURE", p.File == null ? null : System.IO.File.ReadAllText(p.File) })
                .ToList();
            s.SendRows(cols, rows, f);
        }

        static string TableParam(Frame f)
        {
            Variable v;
            if (!f.Vars.TryGetValue("@table_name", out v))
                throw new SqlError(137, 15, 2, "Must declare the scalar variable \"@table_name\".");
            string name = Convert.ToString(v.Value) ?? "";
            // Brackets and any schema or database prefix are dropped, so the table is looked up by
            // its bare name. For example, "[dbo].[Orders]" becomes "Orders".
            name = name.Replace("[", "").Replace("]", "");
            int dot = name.LastIndexOf('.');
            return dot >= 0 ? name.Substring(dot + 1) : name;
        }

        static OutColumn Col(string name, SqlType type, bool nullable = false)
        {
            return new OutColumn { Name = name, Type = type, Nullable = nullable, Expression = true };
        }

        static readonly SqlType NVarChar128 = new SqlType(TypeKind.NVarChar, 128);
        static readonly SqlType NVarChar4000 = new SqlType(TypeKind.NVarChar, 4000);

        static void ColumnsMetadata(Session s, string tableName, Frame f)
        {
            var cols = new List<OutColumn>
            {
                Col("CHARACTER_MAXIMUM_LENGTH", SqlType.Int, true),
                Col("CHARACTER_OCTET_LENGTH", SqlType.Int, true),
                Col("CHARACTER_SET_NAME", NVarChar128),
                Col("COLLATION_NAME", NVarChar128),
                Col("COLUMN_NAME", NVarChar128),
                Col("DATA_TYPE", NVarChar128),
                Col("DOMAIN_NAME", NVarChar128),
                Col("IS_NULLABLE", SqlType.Bit),
                Col("NUMERIC_PRECISION", SqlType.TinyInt, true),
                Col("NUMERIC_PRECISION_RADIX", SqlType.SmallInt, true),
                Col("NUMERIC_SCALE", SqlType.Int, true),
                Col("ORDINAL_POSITION", SqlType.Int),
                Col("IS_IDENTITY", SqlType.Bit),
                Col("COLUMN_DEFAULT", NVarChar4000),
                Col("DEFAULT_CONSTRAINT_NAME", NVarChar128),
                Col("PRIMARY_KEY_CONSTRAINT_NAME", NVarChar128),
                Col("COMPOSE_PRIMARY_KEY", SqlType.Bit),
                Col("IS_COMPUTED", SqlType.Bit),
                Col("IS_SPARSE", SqlType.Bit),
                Col("IS_ROWGUIDCOL", SqlType.Bit),
                Col("IS_COLUMNSET", SqlType.Bit),
                Col("IS_DETERMINISTIC", SqlType.Bit),
                Col("COLUMN_ID", SqlType.Int, true),
            };
            var rows = new List<object[]>();
            TableDef t;
            if (s.Db.Catalog.Tables.TryGetValue(tableName, out t))
            {
                foreach (var c in t.Columns)
                {
                    var ty = c.Type;
                    bool pk = t.IsKeyColumn(c.Name);
                    // The collation is always the fixed constant, whatever the column declared.
                    // IS_SPARSE, IS_ROWGUIDCOL, IS_COLUMNSET and IS_DETERMINISTIC are always false
                    // here, unlike SQL Server, which reports each column's actual settings.
                    rows.Add(new object[]
                    {
                        CharMaxLength(ty), OctetLength(ty), CharSet(ty),
                        ty.IsCharacter && ty.Kind != TypeKind.Xml ? Collation : "",
                        c.Name, ty.Name, "", c.Nullable,
                        Precision(ty), Radix(ty), Scale(ty), (long)c.Ordinal,
                        c.Identity, c.DefaultText ?? "", c.DefaultName ?? "",
                        pk ? t.PrimaryKey.Name : "", pk,
                        c.Computed, false, false, false, false, (long)c.Ordinal,
                    });
                }
            }
            s.SendRows(cols, rows, f);
        }

        static void PrimaryKey(Session s, string tableName, Frame f)
        {
            var cols = new List<OutColumn> { Col("CONSTRAINT_NAME", NVarChar128), Col("COLUMN_NAME", NVarChar128) };
            var rows = new List<object[]>();
            TableDef t;
            if (s.Db.Catalog.Tables.TryGetValue(tableName, out t) && t.PrimaryKey != null)
                foreach (var c in t.PrimaryKey.Columns) rows.Add(new object[] { t.PrimaryKey.Name, c });
            s.SendRows(cols, rows, f);
        }

        static object CharMaxLength(SqlType t)
        {
            switch (t.Kind)
            {
                case TypeKind.Char: case TypeKind.VarChar: case TypeKind.NChar: case TypeKind.NVarChar:
                case TypeKind.Binary: case TypeKind.VarBinary:
                    return (long)t.Length;
                case TypeKind.Text: case TypeKind.Image: return (long)int.MaxValue;
                case TypeKind.NText: return 1073741823L;
                case TypeKind.Xml: return -1L;
            }
            return null;
        }

        static object OctetLength(SqlType t)
        {
            switch (t.Kind)
            {
                case TypeKind.Char: case TypeKind.VarChar: case TypeKind.Binary: case TypeKind.VarBinary:
                    return (long)t.Length;
                case TypeKind.NChar: case TypeKind.NVarChar:
                    return t.Length == -1 ? -1L : (long)t.Length * 2;
                case TypeKind.Text: case TypeKind.Image: return (long)int.MaxValue;
                case TypeKind.NText: return 2147483646L;
                case TypeKind.Xml: return -1L;
            }
            return null;
        }

        static string CharSet(SqlType t)
        {
            switch (t.Kind)
            {
                case TypeKind.Char: case TypeKind.VarChar: case TypeKind.Text: return "iso_1";
                case TypeKind.NChar: case TypeKind.NVarChar: case TypeKind.NText: return "UNICODE";
            }
            return "";
        }

        static object Precision(SqlType t)
        {
            switch (t.Kind)
            {
                case TypeKind.TinyInt: return 3L;
                case TypeKind.SmallInt: return 5L;
                case TypeKind.Int: return 10L;
                case TypeKind.BigInt: return 19L;
                case TypeKind.Decimal: case TypeKind.Numeric: return (long)t.Precision;
                case TypeKind.Money: return 19L;
                case TypeKind.SmallMoney: return 10L;
                case TypeKind.Float: return 53L;
                case TypeKind.Real: return 24L;
            }
            return null;
        }

        static object Radix(SqlType t)
        {
            if (t.IsInteger || t.IsExactNumeric) return 10L;
            if (t.IsApproxNumeric) return 2L;
            return null;
        }

        static object Scale(SqlType t)
        {
            if (t.IsInteger) return 0L;
            if (t.IsExactNumeric) return (long)t.Scale;
            return null;
        }

        /// <summary>sp_procedure_params_100_managed @procedure_name [, @group_number] [, @procedure_schema]:
        /// one row per parameter, @RETURN_VALUE first, with the columns DeriveParameters reads.</summary>
        public static void ProcedureParams(Session s, RpcRequest rpc, Frame f)
        {
            string name = null;
            foreach (var p in rpc.Params)
                if (p.Name.Equals("@procedure_name", StringComparison.OrdinalIgnoreCase)) name = Convert.ToString(p.Value);
            if (name == null && rpc.Params.Count > 0) name = Convert.ToString(rpc.Params[0].Value);
            name = (name ?? "").Replace("[", "").Replace("]", "");
            // @group_number and @procedure_schema are not read. The procedure is found by its bare
            // name alone, and every result row reports schema "dbo".
            if (name.Contains(".")) name = name.Substring(name.LastIndexOf('.') + 1);

            var cols = new List<OutColumn>
            {
                Col("PROCEDURE_CATALOG", NVarChar128), Col("PROCEDURE_SCHEMA", NVarChar128), Col("PROCEDURE_NAME", new SqlType(TypeKind.NVarChar, 134)),
                Col("PARAMETER_NAME", NVarChar128), Col("ORDINAL_POSITION", SqlType.SmallInt), Col("PARAMETER_TYPE", SqlType.SmallInt),
                Col("PARAMETER_HASDEFAULT", SqlType.Bit), Col("PARAMETER_DEFAULT", new SqlType(TypeKind.NVarChar, 255), true),
                Col("IS_NULLABLE", SqlType.Bit), Col("DATA_TYPE", SqlType.SmallInt),
                Col("CHARACTER_MAXIMUM_LENGTH", SqlType.Int, true), Col("CHARACTER_OCTET_LENGTH", SqlType.Int, true),
                Col("NUMERIC_PRECISION", SqlType.SmallInt, true), Col("NUMERIC_SCALE", SqlType.SmallInt, true),
                Col("DESCRIPTION", new SqlType(TypeKind.NVarChar, 1), true), Col("TYPE_NAME", NVarChar128), Col("LOCAL_TYPE_NAME", NVarChar128),
                Col("SS_DATETIME_PRECISION", SqlType.SmallInt, true),
                Col("XML_CATALOGNAME", NVarChar128, true), Col("XML_SCHEMANAME", NVarChar128, true), Col("XML_SCHEMACOLLECTIONNAME", NVarChar128, true),
                Col("UDT_CATALOGNAME", NVarChar128, true), Col("UDT_SCHEMANAME", NVarChar128, true), Col("UDT_NAME", NVarChar128, true),
                Col("MANAGED_DATA_TYPE", SqlType.SmallInt), Col("TYPE_CATALOG_NAME", NVarChar128, true), Col("TYPE_SCHEMA_NAME", NVarChar128, true),
            };
            var rows = new List<object[]>();
            ProcedureDef proc;
            if (s.Db.Catalog.Procedures.TryGetValue(name, out proc))
            {
                string db = s.DbName;
                rows.Add(new object[]
                {
                    db, "dbo", proc.Name + ";1", "@RETURN_VALUE", 0L, 4L, false, null, false, (long)SqlType.Int.OleDbTypeNumber,
                    null, null, 10L, 0L, null, "int", "int", null, null, null, null, null, null, null, (long)SqlType.Int.SqlDbTypeNumber, null, null,
                });
                int ord = 1;
                foreach (var p in proc.Params)
                {
                    var t = p.Type;
                    bool table = t.Kind == TypeKind.Table;
                    object maxLen = null, octet = null;
                    if (t.IsCharacter && t.Kind != TypeKind.Xml || t.Kind == TypeKind.Binary || t.Kind == TypeKind.VarBinary)
                    {
                        maxLen = (long)t.Length;
                        octet = t.Length == -1 ? -1L : (long)(t.IsUnicode ? t.Length * 2 : t.Length);
                    }
                    object prec = t.IsExactNumeric || t.IsInteger ? Precision(t) : null;
                    object scale = t.IsExactNumeric || t.IsInteger ? Scale(t) : null;
                    object dtPrec = t.Kind == TypeKind.DateTime ? 3L : t.Kind == TypeKind.DateTime2 || t.Kind == TypeKind.Time ? (object)(long)t.Scale : null;
                    rows.Add(new object[]
                    {
                        db, "dbo", proc.Name + ";1", p.Name, (long)ord++, p.Output ? 2L : 1L, p.Default != null, null, true,
                        (long)t.OleDbTypeNumber, maxLen, octet, prec, scale, null,
                        table ? t.TableTypeName : t.Name, table ? t.TableTypeName : t.Name, dtPrec,
                        null, null, null, null, null, null,
                        (long)t.SqlDbTypeNumber, table ? db : null, table ? "dbo" : null,
                    });
                }
            }
            s.SendRows(cols, rows, f);
        }
    }
}
