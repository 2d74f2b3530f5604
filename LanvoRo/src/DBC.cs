/*
 * Static helpers that build empty DataTable schemas, map enum values to related values and find
 * tables that reference a field through foreign keys. GetTableTypeInstance builds a schema from
 * the column definitions of a SQL table type. GetPhysicalTableInstance reads a schema from the
 * database with a query that returns no rows. Both keep the schema in one shared concurrent cache
 * and return a clone of it. GetChildrenForeignKeysTablesFields walks DBC_PK_FK.TablesKeys
 * recursively and caches each result under a lock. TablesTypes, _tablesInstances and
 * ChildrenForeignKeysTablesFields have no initializer here, so they must be assigned before any
 * method reads them.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;

using System.Xml.Serialization;

namespace LanvoRo
{
    public partial class DBC
    {
        /// <summary>
        /// These names are matched against column type names in GetTableTypeInstance's switch,
        /// which compares case-sensitively.
        /// </summary>
        public const string PRIDALIN_ACTOR = "pridalin_actor";
        public const string PRIDALIN_DECIMAL2 = "pridalin_decimal2";
        public const string PRIDALIN_DECIMAL4 = "pridalin_decimal4";
        public const string BIT = "bit";
        public const string DATETIME = "datetime";
        public const string DECIMAL = "decimal";
        public const string IMAGE = "image";
        public const string INT = "int";
        public const string MASK_TIME = "time";
        public const string SMALLINT = "smallint";
        public const string TIMESTAMP = "timestamp";
        public const string TINYINT = "tinyint";//pour les enumérations

        /// <summary>
        /// Table type definitions by name, each holding the column names and SQL type names that
        /// GetTableTypeInstance turns into DataColumns.
        /// </summary>
        private static Dictionary<string, SqlTableType> TablesTypes;
        /// <summary>
        /// Schema cache shared by table types and physical tables and keyed only by name, so a
        /// table type and a physical table with the same name would share one entry.
        /// </summary>
        private static ConcurrentDictionary<string, DataTable> _tablesInstances;
        /// <summary>
        /// Results of GetChildrenForeignKeysTablesFields keyed "table|field"; a plain Dictionary,
        /// so every access goes through ChildrenForeignKeysLock.
        /// </summary>
        private static Dictionary<string, Dictionary<string, string>> ChildrenForeignKeysTablesFields;
        private static readonly object ChildrenForeignKeysLock = new object();
        /// <summary>table name by first column prefix ("a_" gives "acc_accounts"); empty until LoadTablesDefinitions</summary>
        public static Dictionary<string, string> TablesPrefixes = new Dictionary<string, string>();
        /// <summary>prefix by table name, the reverse of TablesPrefixes</summary>
        public static Dictionary<string, string> PrefixesTables;
        /// <summary>act of each policy operation (nm_pol_operations)</summary>
        public static Dictionary<PolicyOperation, PolicyAct> PolicyOperationsDict;

        /// <summary>
        /// Case-insensitive prefix test, so "PRIDALIN_ACTOR_X" also matches.
        /// </summary>
        public static bool TypeIsPridalinActor(string typeName)
        {
            return typeName.StartsWith(DBC.PRIDALIN_ACTOR, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// For example, a type with columns Id int and Amount money gives a DataTable with an Int32
        /// column and a Decimal column. An unknown name throws a TECHNICAL PridalinException that
        /// carries the name.
        /// </summary>
        public static DataTable GetTableTypeInstance(string table_type_name)
        {
            if (TablesTypes.ContainsKey(table_type_name))
            {
                //thread safe cache
                DataTable dt;
                // Two threads can both miss here and build the schema. AddOrUpdate keeps the last
                // one, and each thread returns a clone of its own build, which has the same
                // columns.
                if (!_tablesInstances.TryGetValue(table_type_name, out dt))
                {
                    dt = new DataTable(table_type_name);
                    SqlTableType sqlTableType = TablesTypes[table_type_name];
                    foreach (SqlTableTypeColumn column in sqlTableType.Columns.Values)
                    {
                        Type colType;
                        // The prefix match ignores case, so every type name starting with
                        // pridalin_actor maps to int before the switch is reached.
                        if (TypeIsPridalinActor(column.TypeName))
                        {
                            colType = typeof(int);
                        }
                        else
                        {
                            // The match is case-sensitive, so "INT" falls through to the default
                            // and becomes a string column.
                            switch (column.TypeName)
                            {
                                case DBC.INT:
                                case DBC.TINYINT://enum
                                    colType = typeof(int);
                                    break;
                                case DBC.SMALLINT:
                                    colType = typeof(short);
                                    break;
                                case DBC.PRIDALIN_DECIMAL2:
                                case DBC.PRIDALIN_DECIMAL4:
                                case DBC.DECIMAL:
                                case "money":
                                case "smallmoney":
                                    colType = typeof(decimal);
                                    break;
                                case "float":
                                case "real":
                                    colType = typeof(double);
                                    break;
                                case DBC.BIT:
                                    colType = typeof(bool);
                                    break;
                                case "date":
                                case DBC.DATETIME:
                                case "datetime2":
                                case "datetimeoffset":
                                case DBC.TIMESTAMP:
                                case "smalldatetime":
                                case DBC.MASK_TIME:
                                    colType = typeof(DateTime);
                                    break;
                                case DBC.IMAGE:
                                case "varbinary":
                                    colType = typeof(byte[]);
                                    break;
                                // Any type not listed, for example varchar or uniqueidentifier,
                                // becomes a string column.
                                default:
                                    colType = typeof(string);
                                    break;
                            }
                        }
                        dt.Columns.Add(new DataColumn(column.Name, colType));
                    }
                    _tablesInstances.AddOrUpdate(table_type_name, dt, (key, prevDt)=> dt);
                }

                // Clone copies columns and constraints but no rows, so callers can fill or change
                // their table without touching the cached schema.
                return dt.Clone();
            }
            else
            {
                throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, table_type_name);
            }
        }

        /// <summary>
        /// The cache is checked first, so a name that is already cached skips the name check and
        /// the query.
        /// </summary>
        public static DataTable GetPhysicalTableInstance(string table_name, DBDatabase Database)
        {
            DataTable dt;
            if (!_tablesInstances.TryGetValue(table_name, out dt))
            {
                // The name may hold only word characters, dots, square brackets, #, @ and $.
                // "dbo.[acc_accounts]" passes, while "acc accounts" is rejected because of the
                // space.
                if (table_name != null && !Regex.IsMatch(table_name, @"^[\w\.\[\]#@\$]+$"))
                {
                    throw new ArgumentException("Invalid table name", "table_name");
                }
                // The filter 1 = 2 is never true, so the query returns only the column schema. The
                // nolock hint keeps the query from waiting on locks held by other sessions.
                string strSql = string.Format("select * from {0} (nolock) where 1 = 2", table_name);
                dt = Database.ExecuteDataTable(strSql);
                dt.TableName = table_name;
                _tablesInstances.AddOrUpdate(table_name, dt, (key, tmpDt)=> dt);
            }
            return dt.Clone();
        }

        /// <summary>
        /// Only PDF and WORD have an extension; any other value throws NotImplementedException.
        /// </summary>
        public static string GetExtensionByOutputType(DocumentsOutputTypes outputType)
        {
            string extension;
            switch (outputType)
            {
                case DocumentsOutputTypes.PDF:
                    extension = ".PDF";
                    break;
                case DocumentsOutputTypes.WORD:
                    extension = ".DOC";
                    break;
                default:
                    throw new NotImplementedException("GetExtensionByOutputType - unknown outputType");
            }
            return extension;
        }
        /// <summary>
        /// True only for PN, PR and UR.
        /// </summary>
        public static bool CtsTypeByInvoice(CtsTypes type)
        {
            switch (type)
            {
                case CtsTypes.PN:
                case CtsTypes.PR:
                case CtsTypes.UR:
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// True for exactly FN, FNR, CS and CT.
        /// </summary>
        public static bool CtsTypeNeedNewSituation(CtsTypes bdrType)
        {
            return
                bdrType.Equals(CtsTypes.FN) ||
                bdrType.Equals(CtsTypes.FNR) ||
                bdrType.Equals(CtsTypes.CS) ||
				bdrType.Equals(CtsTypes.CT);
        }

        /// <summary>
        /// Only CIE, INT and TAX have a sequence type; any other actor type throws
        /// ArgumentException.
        /// </summary>
        public static SequenceTypes GetSequenceTypeByActorType(ActorsTypes actorType)
        {
            switch (actorType)
            {
                case ActorsTypes.CIE:
                    return SequenceTypes.BC;

                case ActorsTypes.INT:
                    return SequenceTypes.BI;

                case ActorsTypes.TAX:
                    return SequenceTypes.BTX;

                default:
                    throw new ArgumentException(string.Format("Sequence not supported for {0}", actorType.ToString()));
            }
        }

        /// <summary>
        /// Returns table name mapped to the referencing column, for every table that references the
        /// base field directly or through a chain of foreign keys. The cached dictionary itself is
        /// returned, so a caller that changes it changes the cache. The lock covers the whole walk,
        /// so concurrent callers wait and do not compute the same key twice.
        /// </summary>
        public static Dictionary<string, string> GetChildrenForeignKeysTablesFields(string baseTableName, string baseFieldName)
        {
            string key = string.Format("{0}|{1}", baseTableName, baseFieldName);
            lock (ChildrenForeignKeysLock)
            {
                if(ChildrenForeignKeysTablesFields.ContainsKey(key))
                {
                    return ChildrenForeignKeysTablesFields[key];
                }
                else
                {
                    // Table names are compared ignoring case, matching the comparisons used in the
                    // walk.
                    var allTablesFields = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    GetForeignKeysTablesFieldsLevel(baseTableName, baseFieldName, allTablesFields);
                    ChildrenForeignKeysTablesFields.Add(key, allTablesFields);
                    return allTablesFields;
                }
            }
        }

        /// <summary>
        /// Each field pair in a foreign key maps the referencing column (Key) to the referenced
        /// column (Value). For example, if order_lines.ol_order_id refers to orders.o_id, a call
        /// for orders/o_id adds order_lines → ol_order_id. It then recurses with
        /// order_lines/ol_order_id to find tables that reference that column.
        /// </summary>
        private static void GetForeignKeysTablesFieldsLevel(string baseTableName, string baseFieldName, Dictionary<string, string> allTablesFields)
        {
            // Tables found at this level only, so that each of them is walked once in the next
            // step.
            var nextLevel = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            string tableName;
            TableKeys tableKeys;
            foreach (var kvp in DBC_PK_FK.TablesKeys)
            {
                tableName = kvp.Key;
                tableKeys = kvp.Value;
                if (tableKeys.ForeignKeys != null)
                {
                    foreach (ForeignKey fk in tableKeys.ForeignKeys.Values)
                    {
                        //table/field must refer to baseTableName/baseFieldName
                        foreach (var kField in fk.Fields)
                            if (kField.Value.Equals(baseFieldName, StringComparison.OrdinalIgnoreCase)
                                && fk.TableName.Equals(baseTableName, StringComparison.OrdinalIgnoreCase))
                            {
                                // Only the first matching column is kept for each table; later
                                // matches from other keys of that table are ignored.
                                if (!allTablesFields.ContainsKey(tableName)) allTablesFields.Add(tableName, kField.Key);
                                if (!nextLevel.ContainsKey(tableName)) nextLevel.Add(tableName, kField.Key);
                            }
                    }
                }
            }

            //recursive call
            foreach (var kvp in nextLevel)
            {
                tableName = kvp.Key;
                // Descends one level, using the child's own referencing column as the new base
                // field and adding into the same shared result.
                GetForeignKeysTablesFieldsLevel(tableName, nextLevel[tableName], allTablesFields);
            }
        }
    }
}
