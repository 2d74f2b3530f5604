/*
 * Builds, once per process, the in-memory schema maps from the database's own metadata tables and
 * publishes them on static members of DBC and DBC_PK_FK. md_tables is read first to create one
 * type per table and an empty key set per non-virtual table. A first pass over md_fields fills
 * columns and primary keys, and a second pass derives foreign keys, which needs every primary key
 * complete. Everything is built in locals and assigned at the end, TablesTypes last.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;

namespace LanvoRo
{
    public partial class DBC
    {
        /// <summary>
        /// Serialises loading, so a second concurrent caller waits here and then leaves at the null
        /// check instead of querying again.
        /// </summary>
        private static readonly object _tablesDefinitionsLock = new object();

        /// <summary>
        /// Fills, once, the maps of the tables and table types from the database's description of
        /// itself: md_tables (name, prefix without its underscore, virtual for a table type) and
        /// md_fields (columns with their type, primary key part and linked table). Gives
        /// TablesTypes, TablesPrefixes, PrefixesTables and DBC_PK_FK.TablesKeys, whose keys are
        /// named PK_table and FK_child_parent (FK_child_parent1... for another key to the same
        /// parent); and PolicyOperationsDict from nm_pol_operations.
        /// </summary>
        public static void LoadTablesDefinitions(DBDatabase database)
        {
            lock (_tablesDefinitionsLock)
            {
                // TablesTypes is the loaded marker, and it is assigned only after every other map.
                if (TablesTypes != null)
                    return;

                DataTable tables = database.ExecuteDataTable("select tbl_table_name, tbl_prefix, tbl_virtual from md_tables");
                // The ordering matters, because primary key columns and the columns of a composite
                // foreign key are both collected in ordinal position order.
                DataTable fields = database.ExecuteDataTable("select fld_table_name, fld_field_name, fld_type, fld_pk, fld_link_table_name from md_fields order by fld_table_name, fld_ordinal_position");

                // Every map ignores case, so "ACC_ACCOUNTS" and "acc_accounts" find the same
                // entry.
                var tablesTypes = new Dictionary<string, SqlTableType>(StringComparer.OrdinalIgnoreCase);
                var tablesPrefixes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                var prefixesTables = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                var tablesKeys = new Dictionary<string, TableKeys>(StringComparer.OrdinalIgnoreCase);

                foreach (DataRow table in tables.Rows)
                {
                    string tableName = table.AsString("tbl_table_name");
                    tablesTypes[tableName] = new SqlTableType() { Name = tableName, Columns = new Dictionary<string, SqlTableTypeColumn>() };
                    if (!table.IsNull("tbl_prefix"))
                    {
                        // A stored prefix "acc" becomes "acc_". tablesPrefixes is keyed by that
                        // prefix and prefixesTables by table name, and a repeated prefix keeps the
                        // last table read.
                        string prefix = table.AsString("tbl_prefix") + "_";
                        tablesPrefixes[prefix] = tableName;
                        prefixesTables[tableName] = prefix;
                    }
                    // Virtual tables get a type but no keys, so they never gain primary key
                    // columns and are skipped as child or parent in the foreign key pass.
                    if (!table.ValueBool("tbl_virtual"))
                        tablesKeys[tableName] = new TableKeys() { PrimaryKey = new KeyValuePair<string, List<string>>("PK_" + tableName, new List<string>()), ForeignKeys = new Dictionary<string, ForeignKey>() };
                }

                foreach (DataRow field in fields.Rows)
                {
                    SqlTableType tableType;
                    // Fields of a table missing from md_tables are ignored.
                    if (!tablesTypes.TryGetValue(field.AsString("fld_table_name"), out tableType))
                        continue;
                    string fieldName = field.AsString("fld_field_name");
                    tableType.Columns[fieldName] = new SqlTableTypeColumn() { Name = fieldName, TypeName = field.AsString("fld_type") };
                    TableKeys keys;
                    if (field.ValueBool("fld_pk") && tablesKeys.TryGetValue(tableType.Name, out keys))
                        keys.PrimaryKey.Value.Add(fieldName);
                }

                // A child column refers to the primary key of its linked table; the columns
                // linked to a parent with a composite key make one key together, in order.
                foreach (DataRow field in fields.Rows)
                {
                    TableKeys childKeys, parentKeys;
                    string childName = field.AsString("fld_table_name");
                    if (field.IsNull("fld_link_table_name") || !tablesKeys.TryGetValue(childName, out childKeys)
                        || !tablesKeys.TryGetValue(field.AsString("fld_link_table_name"), out parentKeys) || parentKeys.PrimaryKey.Value.Count == 0)
                        continue;

                    // Strips "PK_" to get the parent name as spelled in md_tables, whatever case
                    // fld_link_table_name uses.
                    string parentName = parentKeys.PrimaryKey.Key.Substring(3);
                    string constraintName = string.Format("FK_{0}_{1}", childName, parentName);
                    List<string> parentColumns = parentKeys.PrimaryKey.Value;
                    ForeignKey foreignKey;
                    // Example: parent PK (a, b) and child columns x then y, both linked to it. x
                    // creates FK_child_parent with (x, a). y finds it with 1 of 2 fields and
                    // appends (y, b). A third linked column finds it full and falls through to a
                    // new key.
                    if (parentColumns.Count > 1 && childKeys.ForeignKeys.TryGetValue(constraintName, out foreignKey) && foreignKey.Fields.Count < parentColumns.Count)
                    {
                        foreignKey.Fields.Add(new KeyValuePair<string, string>(field.AsString("fld_field_name"), parentColumns[foreignKey.Fields.Count]));
                        continue;
                    }
                    // For a single-column parent, the second linked column becomes
                    // FK_child_parent1 and the third FK_child_parent2.
                    for (int i = 1; childKeys.ForeignKeys.ContainsKey(constraintName); i++)
                        constraintName = string.Format("FK_{0}_{1}{2}", childName, parentName, i);
                    childKeys.ForeignKeys.Add(constraintName, new ForeignKey()
                    {
                        TableName = parentName,
                        ConstraintName = constraintName,
                        Fields = new List<KeyValuePair<string, string>>() { new KeyValuePair<string, string>(field.AsString("fld_field_name"), parentColumns[0]) }
                    });
                }

                // The act of each policy operation; operations and acts the enums do not name are
                // left out.
                var policyOperations = new Dictionary<PolicyOperation, PolicyAct>();
                foreach (DataRow operation in database.ExecuteDataTable("select nmpop_operation_code, nmpop_act_code from nm_pol_operations").Rows)
                {
                    PolicyOperation policyOperation;
                    PolicyAct policyAct;
                    // A repeated operation code keeps the act from the last row read.
                    if (Enum.TryParse(operation.AsString("nmpop_operation_code"), out policyOperation) && Enum.TryParse(operation.AsString("nmpop_act_code"), out policyAct))
                        policyOperations[policyOperation] = policyAct;
                }

                // Starts an empty per-table instance cache and an empty child foreign key map
                // alongside the new definitions.
                _tablesInstances = new ConcurrentDictionary<string, DataTable>();
                ChildrenForeignKeysTablesFields = new Dictionary<string, Dictionary<string, string>>();
                TablesPrefixes = tablesPrefixes;
                PrefixesTables = prefixesTables;
                DBC_PK_FK.TablesKeys = tablesKeys;
                PolicyOperationsDict = policyOperations;
                TablesTypes = tablesTypes;
            }
        }
    }
}
