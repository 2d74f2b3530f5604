/*
 * Extension methods over a DataSet: most walk its tables and hand each one to the DataTable
 * extension of the same name, while the rest build or remove keys, relations and tables and gather
 * pending changes. SetTablesForeignKeys first calls SetTablesPrimaryKeys, then turns the foreign
 * keys listed in DBC_PK_FK.TablesKeys into DataRelations whose names come from GetNameRelation.
 * GetRelation and RemoveDataRelation rebuild those same names to find relations again, so the
 * naming scheme must stay in step across all three. RemoveTables clears every relation and
 * constraint in the dataset before removing tables, and PridalinGetChanges turns GetChanges output
 * into DataSetChanges with per-column old and new values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace LanvoRo
{
    #region ExtensionMethods

    /// <summary>
    /// DataSetExtensionMethods : Class DataSetExtensionMethods
    /// </summary>
    public static class DataSetExtensionMethods
    {
        #region Public Methods

        /// <summary>
        /// Adds the datetime fields culture column.
        /// </summary>
        /// <param name="dataSet">The data set.</param>
        /// <param name="cultureCode">The culture code.</param>
        public static void AddDatetimeFieldsCultureColumn(this DataSet dataSet, string cultureCode)
        {
            // A null dataSet throws here, because Tables is read with no check.
            foreach (DataTable dataTable in dataSet.Tables)
                dataTable.AddDatetimeFieldsCultureColumn(cultureCode);
        }

        /// <summary>
        /// Updates the FK Values For given parentTableName/fieldName
        /// </summary>
        /// <typeparam name="TFieldType">The type of the field type.</typeparam>
        /// <param name="ds">The ds.</param>
        /// <param name="baseTableName">Name of the base table.</param>
        /// <param name="baseFieldName">Name of the base field.</param>
        /// <param name="dictValues">The dict values.</param>
        public static void UpdateTablesFKChildren<TFieldType>(this DataSet ds, string baseTableName, string baseFieldName, Dictionary<TFieldType, TFieldType> dictValues) where TFieldType : IConvertible
        {
            // Cast turns the non-generic DataTableCollection into a typed sequence, so the
            // IEnumerable<DataTable> overload below does all the work.
            ds.Tables.Cast<DataTable>().AsEnumerable().UpdateTablesFKChildren(baseTableName, baseFieldName, dictValues);
        }

        /// <summary>
        /// In the given tables that reference baseTableName/baseFieldName (at any level, see
        /// DBC.GetChildrenForeignKeysTablesFields), replaces each old value found in dictValues by
        /// its new value.
        /// </summary>
        public static void UpdateTablesFKChildren<TFieldType>(this IEnumerable<DataTable> tables, string baseTableName, string baseFieldName, Dictionary<TFieldType, TFieldType> dictValues) where TFieldType : IConvertible
        {
            // The dictionary is keyed by child table name, with the referencing column as the
            // value, so at most one column per table is updated.
            Dictionary<string, string> childrenTablesFields = DBC.GetChildrenForeignKeysTablesFields(baseTableName, baseFieldName);
            string fieldName;
            foreach (DataTable table in tables)
            {
                // Tables that do not reference the base field, or that were loaded without that
                // column, are left untouched.
                if (!childrenTablesFields.TryGetValue(table.TableName, out fieldName) || !table.Columns.Contains(fieldName))
                    continue;
                foreach (DataRow row in table.Rows)
                {
                    // Reading a field of a deleted row throws, so deleted rows are skipped; null
                    // foreign keys stay null.
                    if (row.RowState == DataRowState.Deleted || row.IsNull(fieldName))
                        continue;
                    // ChangeType brings the stored value to the dictionary's key type, so a column
                    // holding 42L still matches an int key 42. A value that does not fit the type
                    // throws an OverflowException.
                    TFieldType oldValue = (TFieldType)Convert.ChangeType(row[fieldName], typeof(TFieldType));
                    // Each row is read once, so mappings do not chain: with 1→2 and 2→3, a row
                    // holding 1 ends at 2, not 3. Values missing from dictValues are kept.
                    if (dictValues.ContainsKey(oldValue))
                        row[fieldName] = dictValues[oldValue];
                }
            }
        }

        /// <summary>
        /// Keeps only the given tables.
        /// </summary>
        /// <param name="ds">The ds.</param>
        /// <param name="tablesToKeep">The tables to keep.</param>
        public static void KeepOnlyTables(this DataSet ds, List<string> tablesToKeep)
        {
            // A null or empty list means keep every table, not remove them all.
            if(tablesToKeep != null && tablesToKeep.Count > 0)
            {
                // Names are gathered first because removing from ds.Tables while enumerating it
                // would break the loop.
                List<string> tablesToRemove = new List<string>();
                foreach (DataTable dt in ds.Tables)
                {
                    if (!tablesToKeep.Contains(dt.TableName))
                        tablesToRemove.Add(dt.TableName);
                }

                // RemoveTables clears all relations and constraints, including those between the
                // tables that are kept.
                ds.RemoveTables(tablesToRemove);
            }
        }

        /// <summary>
        /// Removes the tables.
        /// </summary>
        /// <param name="ds">The ds.</param>
        /// <param name="tablesToRemove">The tables to remove.</param>
        public static void RemoveTables(this DataSet ds, List<string> tablesToRemove)
        {
            // A null or empty list leaves the dataset, including its relations and constraints,
            // unchanged.
            if (tablesToRemove != null && tablesToRemove.Count > 0)
            {
                // DataTableCollection.Remove refuses a table that still takes part in a relation
                // or foreign-key constraint, so the whole dataset is stripped of them first.
                ds.RemoveRelationsAndKeys();

                // Names not present in the dataset are skipped silently.
                foreach (string tableName in tablesToRemove)
                    if (ds.Tables.Contains(tableName))
                        ds.Tables.Remove(tableName);
            }
        }

        /// <summary>
        /// Removes the data relation.
        /// </summary>
        /// <param name="ds">The ds.</param>
        /// <param name="parentTableName">Name of the parent table.</param>
        /// <param name="childTableName">Name of the child table.</param>
        public static void RemoveDataRelation(this DataSet ds, string parentTableName, string childTableName)
        {
            // Only the name built from the two table names is looked up; a relation named after a
            // foreign key is not found here and stays in place.
            string relationName = ds.GetNameRelation(parentTableName, childTableName);
            if (ds.Relations.Contains(relationName))
            {
                ds.Relations.Remove(relationName);
            }
        }

        /// <summary>
        /// Sets the tables rows state.
        /// </summary>
        /// <param name="dataSet">The data set.</param>
        /// <param name="newState">The new state.</param>
        public static void SetTablesRowsState(this DataSet dataSet, DataRowState newState)
        {
            // Each table is handled by the DataTable SetRowsState extension.
            foreach (DataTable dataTable in dataSet.Tables)
                dataTable.SetRowsState(newState);
        }

        /// <summary>
        /// Sets the tables primary keys.
        /// </summary>
        /// <param name="dataSet">The data set.</param>
        public static void SetTablesPrimaryKeys(this DataSet dataSet, List<string> tablesToIgnore = null)
        {
            // An empty list replaces null so the Contains checks below need no null test.
            if (tablesToIgnore == null)
                tablesToIgnore = new List<string>();

            TableKeys tableKeys;
            foreach (DataTable dataTable in dataSet.Tables)
            {
                if (!tablesToIgnore.Contains(dataTable.TableName))
                {
                    // Existing primary keys are never replaced; only tables with no key get one
                    // from the metadata.
                    if (dataTable.PrimaryKey == null || dataTable.PrimaryKey.Length == 0)
                    {
                        // Tables absent from DBC_PK_FK.TablesKeys get no key.
                        if (DBC_PK_FK.TablesKeys.ContainsKey(dataTable.TableName))
                        {
                            tableKeys = DBC_PK_FK.TablesKeys[dataTable.TableName];
                            // PrimaryKey.Value holds the key's column names; an empty list sets
                            // nothing.
                            if(tableKeys.PrimaryKey.Value.Count > 0)
                            {
                                DataColumn[] primaryKeysDatacolumns = new DataColumn[tableKeys.PrimaryKey.Value.Count];
                                int i = 0;
                                foreach (string pkKeyColumnName in tableKeys.PrimaryKey.Value)
                                {
                                    // Columns are placed in the order the metadata lists them,
                                    // which fixes the key's column order.
                                    primaryKeysDatacolumns[i++] = dataTable.Columns[pkKeyColumnName];
                                }
                                // Assigning PrimaryKey adds a unique constraint, so existing
                                // duplicate or null values in these columns make the assignment
                                // throw.
                                dataTable.PrimaryKey = primaryKeysDatacolumns;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes the relations and keys.
        /// </summary>
        /// <param name="dataSet">The data set.</param>
        public static void RemoveRelationsAndKeys(this DataSet dataSet)
        {
            // DataSet.Relations.Clear drops every relation; the per-table calls below then clear
            // any relation collections left on the tables.
            dataSet.Relations.Clear();
            foreach (DataTable dataTable in dataSet.Tables)
            {
                dataTable.ChildRelations.Clear();
                dataTable.ParentRelations.Clear();

                List<string> listKeys = new List<string>();
                // Foreign-key constraint names are collected before any removal so the constraint
                // collection is not changed while it is read.
                for (int i = dataTable.Constraints.Count - 1; i >= 0; i--)
                {
                    Constraint cst = dataTable.Constraints[i];
                    if (cst is ForeignKeyConstraint)
                        listKeys.Add(cst.ConstraintName);
                }
                foreach (string k in listKeys)
                    dataTable.Constraints.Remove(k);
            }

            // This second pass runs only after foreign keys are gone from every table, because a
            // unique constraint cannot be removed while a foreign key in another table depends on
            // it. Clearing it also drops unique constraints that back primary keys.
            foreach (DataTable dataTable in dataSet.Tables)
            {
                dataTable.Constraints.Clear();
            }
        }

        /// <summary>
        /// Initialise les clés étrangères de tous les tables du dataset.
        /// </summary>
        /// <param name="dataSet">Le dataset.</param>
        /// <param name="acceptRejectRule">The accept reject rule.</param>
        /// <param name="deleteRule">The delete rule.</param>
        /// <param name="updateRule">The update rule.</param>
        /// <param name="tablesToIgnore">A Liste contenant le nom des tables à ne pas initialiser</param>
        /// <param name="exceptions">le paramètre #ignoreRelationCheckIfError# n'est pas actif sur les tables contenues dans cette liste</param>
        public static void SetTablesForeignKeys(this DataSet dataSet, AcceptRejectRule acceptRejectRule = AcceptRejectRule.Cascade, Rule deleteRule = Rule.Cascade, Rule updateRule = Rule.Cascade, List<string> tablesToIgnore = null, bool ignoreRelationCheckIfError = false, List<DataSetForeignKeyException> exceptions = null)
        {
            // An empty list replaces null so the Contains checks below need no null test.
            if (tablesToIgnore == null)
                tablesToIgnore = new List<string>();

            // D'abord on Check si les PKs ont été initialisées
            dataSet.SetTablesPrimaryKeys(tablesToIgnore);

            // Pour toutes les tables dans les tables Dataset faire 
            TableKeys tableKeys;
            // Each listed foreign key of a child table becomes a DataRelation from parent columns
            // to child columns, built only when both tables are present and not ignored.
            foreach (DataTable childTable in dataSet.Tables)
            {
                if (!tablesToIgnore.Contains(childTable.TableName))
                {
                    if (DBC_PK_FK.TablesKeys.ContainsKey(childTable.TableName))
                    {
                        tableKeys = DBC_PK_FK.TablesKeys[childTable.TableName];
                        if (tableKeys.ForeignKeys.Count > 0)
                        {
                            foreach (string mKey in tableKeys.ForeignKeys.Keys)
                            {
                                ForeignKey key = tableKeys.ForeignKeys[mKey];
                                // This counts how many foreign keys of this child point to the
                                // same parent. With two keys to one parent, the count is 2 and
                                // each relation is named "Relation_" plus its constraint name;
                                // with one key the name is "Relation_<child>_<parent>".
                                int nbForeignKeys = 0;
                                foreach (ForeignKey foreignTest in tableKeys.ForeignKeys.Values)
                                {
                                    if (foreignTest.TableName.Equals(key.TableName))
                                    {
                                        nbForeignKeys++;
                                    }
                                }
                                // Relations to an ignored or absent parent table are not built.
                                if (!tablesToIgnore.Contains(key.TableName))
                                {
                                    if (dataSet.Tables.Contains(key.TableName))
                                    {
                                        // The child key constraint is renamed to
                                        // key.ConstraintName after the relation is added, so this
                                        // check stops a second call from adding the same relation
                                        // again.
                                        if (!childTable.Constraints.Contains(key.ConstraintName))
                                        {
                                            DataTable parentTable = dataSet.Tables[key.TableName];

                                            DataColumn[] columnsParent = new DataColumn[key.Fields.Count];
                                            DataColumn[] columnsChild = new DataColumn[key.Fields.Count];

                                            int index = 0;
                                            // key.Fields maps child column (Key) to parent column
                                            // (Value); both arrays share the index, which pairs
                                            // the columns.
                                            foreach (KeyValuePair<string, string> item in key.Fields)
                                            {
                                                columnsParent[index] = parentTable.Columns[item.Value];
                                                columnsChild[index] = childTable.Columns[item.Key];
                                                index++;
                                            }

                                            // Test si on doit utiliser cette relation
                                            bool testEntry = true;
                                            // An entry in exceptions matches on parent and child
                                            // table names, ignoring case, and the first match
                                            // wins. Ignore set to true skips the relation;
                                            // otherwise the entry's own rules replace the method
                                            // arguments.
                                            DataSetForeignKeyException exc = null;
                                            if (exceptions != null)
                                            {
                                                // On la prend que si elle n'est pas refusée
                                                exc = exceptions.Where(t => t.ParentTableName.Equals(parentTable.TableName, StringComparison.OrdinalIgnoreCase) && t.ChildTableName.Equals(childTable.TableName, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
                                                if (exc != null)
                                                {
                                                    testEntry = !exc.Ignore;
                                                }
                                            }

                                            if (testEntry)
                                            {
                                                // On ajout la relation normale au dataset
                                                string relationName = dataSet.GetNameRelation(parentTable.TableName, childTable.TableName, nbForeignKeys > 1 ? key.ConstraintName : null);
                                                // The true argument asks for constraints: adding the
                                                // relation puts a unique constraint on the parent
                                                // columns and a foreign-key constraint on the child
                                                // columns.
                                                DataRelation relation = new DataRelation(relationName, columnsParent, columnsChild, true);

                                                try
                                                {
                                                    // Adding the relation checks the existing rows, so
                                                    // an ArgumentException, for example for child values
                                                    // with no parent row, goes to the catch below.
                                                    dataSet.Relations.Add(relation);
                                                    if (exc == null)
                                                    {
                                                        // ChildKeyConstraint exists only after the relation
                                                        // is added to the dataset, which is why the rules
                                                        // are set after Add.
                                                        relation.ChildKeyConstraint.AcceptRejectRule = acceptRejectRule;
                                                        relation.ChildKeyConstraint.UpdateRule = updateRule;
                                                        relation.ChildKeyConstraint.DeleteRule = deleteRule;
                                                    }
                                                    else
                                                    {
                                                        relation.ChildKeyConstraint.AcceptRejectRule = exc.AcceptRejectRule;
                                                        relation.ChildKeyConstraint.UpdateRule = exc.UpdateRule;
                                                        relation.ChildKeyConstraint.DeleteRule = exc.DeleteRule;
                                                    }
                                                    // This renamed constraint is what the Contains check
                                                    // above finds on later calls.
                                                    relation.ChildKeyConstraint.ConstraintName = key.ConstraintName;
                                                }
                                                catch (ArgumentException)
                                                {
                                                    // When the flag is set, a relation without
                                                    // constraints replaces the failed one, so parent and
                                                    // child rows stay linked but no integrity rules are
                                                    // enforced.
                                                    if (ignoreRelationCheckIfError)
                                                    {
                                                        // Relation impossible à mettre, on écrase avec une version sans les contraintes
                                                        if (dataSet.Relations.Contains(relationName))
                                                        {
                                                            // Any relation already registered under this name is
                                                            // removed first so the unconstrained one can be
                                                            // added under the same name.
                                                            dataSet.Relations.Remove(relationName);
                                                        }

                                                        relation = new DataRelation(relationName, columnsParent, columnsChild, false);
                                                        dataSet.Relations.Add(relation);
                                                    }
                                                    else
                                                    {
                                                        // A bare throw rethrows the original exception with
                                                        // its stack trace.
                                                        throw;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Cleans up.
        /// </summary>
        /// <param name="dataSet">The data set.</param>
        /// <param name="Database">The database.</param>
        public static void CleanUpUnwantedColumns(this DataSet dataSet, DBDatabase Database)
        {
            // Each table is cleaned by the DataTable overload, which gets null as its second
            // argument.
            foreach (DataTable dataTable in dataSet.Tables)
            {
                dataTable.CleanUpUnwantedColumns(Database, null);
            }
        }

        /// <summary>
        /// Adds the language computed column.
        /// </summary>
        /// <param name="dataset">The dataset.</param>
        /// <param name="language">The language.</param>
        public static void AddLanguageComputedColumn(this DataSet dataset, LanvoRoLanguageTypesEnum language)
        {
            // A null dataset is allowed and does nothing.
            if (dataset == null)
                return;

            foreach (DataTable lanvoRoTable in dataset.Tables)
            {
                // Each table gets the language column through the DataTable overload, called with
                // false.
                lanvoRoTable.AddLanguageComputedColumn(language, false);
            }
        }

        /// <summary>
        /// Removes the computed columns.
        /// </summary>
        /// <param name="dataset">The dataset.</param>
        public static void RemoveComputedColumns(this DataSet dataset)
        {
            // A null dataset is allowed and does nothing.
            if (dataset == null)
                return;

            List<string> alColumnNames;
            foreach (DataTable lanvoRoTable in dataset.Tables)
            {
                // On commence par trouver ou sont les champs Calculés
                alColumnNames = lanvoRoTable.ComputedColumnsNames();
                // The names are collected before any column is removed, so Columns is not changed
                // while it is being searched.
                foreach (string computedName in alColumnNames)
                    lanvoRoTable.Columns.Remove(computedName);
            }
        }

        /// <summary>
        /// Hases the tables.
        /// </summary>
        /// <param name="ds">The ds.</param>
        /// <returns></returns>
        public static bool HasTables(this DataSet ds)
        {
            // A null dataset gives false, because TablesCount returns 0 for null.
            return ds.TablesCount() > 0;
        }

        /// <summary>
        /// Tableses the count.
        /// </summary>
        /// <param name="ds">The ds.</param>
        /// <returns></returns>
        public static int TablesCount(this DataSet ds)
        {
            // A null dataset counts as having no tables instead of throwing.
            if (ds != null)
                return ds.Tables.Count;
            return 0;
        }

        /// <summary>
        /// Gets the relation.
        /// </summary>
        /// <returns></returns>
        public static DataRelation GetRelation(this DataSet ds, string parentTableName, string childTableName, string foreignKeyName = null)
        {
            // The foreign-key name is tried first; if no relation has that name, the table-pair
            // name is used instead. These are the two forms SetTablesForeignKeys creates.
            string relationName = ds.GetNameRelation(parentTableName, childTableName, foreignKeyName);
            if (!ds.Relations.Contains(relationName))
            {
                if (!string.IsNullOrEmpty(foreignKeyName))
                {
                    // On essaie sans le FK
                    relationName = ds.GetNameRelation(parentTableName, childTableName);
                }
            }
            // The string indexer returns null when neither name exists.
            return ds.Relations[relationName];
        }

        /// <summary>
        /// Gets the name relation.
        /// </summary>
        /// <returns></returns>
        public static string GetNameRelation(this DataSet ds, string parentTableName, string childTableName, string foreignKeyName = null)
        {
            if (string.IsNullOrEmpty(foreignKeyName))
            {
                // Child comes first: parent "Order" and child "Line" give "Relation_Line_Order".
                return string.Format("Relation_{0}_{1}", childTableName, parentTableName);
            }
            else
            {
                // A foreign key named "FK_X" gives "Relation_FK_X", whatever the tables are.
                return string.Format("Relation_{0}",foreignKeyName);
            }
        }

        /// <summary>
        /// Gets the data table from data set.
        /// </summary>
        /// <param name="ds">The ds.</param>
        /// <returns></returns>
        public static DataTable GetDataTableFromDataSet(this DataSet ds)
        {
            if (ds.TablesCount() == 0)
                return null;

            // The table is taken out of the dataset, which a DataTable must leave before it can
            // join another DataSet. Removal fails while the table still takes part in a relation
            // or foreign-key constraint.
            DataTable dt = ds.Tables[0];
            ds.Tables.Remove(dt);
            return dt;
        }

        /// <summary>
        /// Gets the data table from data set.
        /// </summary>
        /// <param name="ds">The ds.</param>
        /// <param name="tableName">Name of the table.</param>
        /// <returns></returns>
        public static DataTable GetDataTableFromDataSet(this DataSet ds, string tableName)
        {
            if (ds.TablesCount() == 0)
                return null;

            // An unknown name returns null instead of throwing.
            if (!ds.Tables.Contains(tableName))
                return null;

            DataTable dt = ds.Tables[tableName];
            ds.Tables.Remove(dt);
            return dt;
        }

        /// <summary>
        /// Checks the tables throw exception.
        /// </summary>
        /// <param name="ds">The ds.</param>
        /// <param name="tablesNames">The tables names.</param>
        /// <exception cref="PridalinException"></exception>
        public static void CheckTablesThrowException(this DataSet ds, string[] tablesNames)
        {
            // The first missing name throws, so any names after it are not checked.
            foreach (string tablename in tablesNames)
            {
                if (!ds.Tables.Contains(tablename))
                    throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, string.Format("Can't find {0} table in dataset !", tablename));
            }
        }

        /// <summary>
        /// Checks the rows for table.
        /// </summary>
        /// <param name="ds">The ds.</param>
        /// <param name="tableName">Name of the table.</param>
        /// <returns></returns>
        public static bool CheckRowsForTable(this DataSet ds, string tableName)
        {
            if (!ds.Tables.Contains(tableName))
                return false;

            // AsEnumerable walks every row in the Rows collection, so a table holding only deleted
            // rows still returns true.
            return ds.Tables[tableName].AsEnumerable().Any();
        }

        /// <summary>
        /// Pridalin the get changes.
        /// </summary>
        /// <param name="ds">The ds.</param>
        /// <param name="compairaisonType">Type of the compairaison.</param>
        /// <returns></returns>
        public static DataSetChanges PridalinGetChanges(this DataSet ds, StringComparison compairaisonType = StringComparison.OrdinalIgnoreCase)
        {
            object v1, v2;
            bool isModofied;
            // The result keeps a reference to the same dataset and is keyed by table name.
            DataSetChanges dataSetChanges = new DataSetChanges()
            {
                DataSet = ds,
                Tables = new Dictionary<string, DataTableChanges>()
            };

            DataTableChanges dataTableChanges;
            DataTable dataTableModifications;
            DataRowChanges dataRowChanges;
            DataColumnChanges dataColumnChanges;
            foreach (DataTable dt in ds.Tables)
            {
                // A change object is made for every table, but it is only stored when GetChanges
                // finds rows.
                dataTableChanges = new DataTableChanges() { Table = dt, Rows = new List<DataRowChanges>() };

                // GetChanges returns a separate table holding only added, modified and deleted
                // rows, or null when there are none.
                dataTableModifications = dt.GetChanges();
                if (dataTableModifications != null)
                {
                    if (dataTableModifications.Rows.Count > 0)
                    {
                        // The table is added before its rows are compared, so a table whose
                        // modified rows all compare equal still appears, with an empty Rows list.
                        dataSetChanges.Tables.Add(dt.TableName, dataTableChanges);
                    }

                    foreach (DataRow row in dataTableModifications.Rows)
                    {
                        // The row comes from the GetChanges copy, not from dt itself.
                        dataRowChanges = new DataRowChanges() { Row = row, Columns = new Dictionary<string, DataColumnChanges>(), RowState = row.RowState };
                        switch (row.RowState)
                        {
                            case DataRowState.Modified:
                                foreach (DataColumn dc in dt.Columns)
                                {
                                    // Original and Current versions both exist for modified rows,
                                    // so both reads are valid in this branch.
                                    v1 = row[dc.ColumnName, DataRowVersion.Original];
                                    v2 = row[dc.ColumnName, DataRowVersion.Current];

                                    isModofied = false;

                                    // A database null is DBNull.Value, not null, so these null
                                    // branches apply only to true nulls.
                                    if(v1 == null)
                                    {
                                        if(v2 != null)
                                        {
                                            isModofied = true;
                                        }
                                    }
                                    else
                                    {
                                        if(v2 == null)
                                        {
                                            isModofied = true;
                                        }
                                        else
                                        {
                                            // Values are compared as text with compairaisonType,
                                            // OrdinalIgnoreCase by default. So "abc" to "ABC" is
                                            // not a change, and DBNull to "" is not one either,
                                            // because DBNull prints as an empty string.
                                            if (!v1.ToString().Equals(v2.ToString(), compairaisonType))
                                            {
                                                isModofied = true;
                                            }
                                        }
                                    }

                                    if (isModofied)
                                    {
                                        dataColumnChanges = new DataColumnChanges() { Name = dc.ColumnName, NewValue = v2, OldValue = v1 };
                                        dataRowChanges.Columns.Add(dataColumnChanges.Name, dataColumnChanges);
                                    }
                                }
                                // Modified rows whose columns all compare equal are left out.
                                if (dataRowChanges.Columns.Count > 0)
                                {
                                    dataTableChanges.Rows.Add(dataRowChanges);
                                }
                                break;
                            // Added and deleted rows are stored with an empty Columns map; a
                            // deleted row has no Current version to compare.
                            default:
                                dataTableChanges.Rows.Add(dataRowChanges);
                                break;
                        }
                    }
                }
            }

            return dataSetChanges;
        }

        #endregion
    }
    #endregion ExtensionMethods
}
