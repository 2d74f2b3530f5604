/*
 * Extension methods over ADO.NET DataTable that reshape columns, force row states, total decimal
 * fields, build lookup dictionaries keyed by one to three column values, and save pending changes
 * to SQL Server. The save path starts at UpdateToServer. It sends five table names through
 * UpdateToServerWithDeleteInsert and every other table straight to UpdateToServerInternal.
 * UpdateToServerInternal strips columns unknown to the CacheSql table info, clones the cached
 * commands into a SqlDataAdapter and calls Update, inside a transaction when asked. Row state
 * drives much of the file: SetRowsState, the delete-insert path and UpdateKeyFromDict rewrite
 * states so the adapter issues inserts instead of updates. The language and date helpers add
 * string columns flagged with an IS_COMPUTED extended property, which ComputedColumnsNames and
 * SelectAsDataTable later read back.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Linq;
using System.Globalization;

namespace LanvoRo
{
    /// <summary>
    /// A static holder of extension methods with no fields of its own; the save methods read the
    /// DBC_PK_FK.TablesKeys map and the CacheSql lookups.
    /// </summary>
    public static class DataTableExtensionMethods
    {
        /// <summary>
        /// Copies the schema without rows, then keeps only the columns whose names the set
        /// contains. A null or empty set keeps every column. Example: schema {id, name, amount}
        /// with a set holding id and amount returns a two-column table, provided the set matches
        /// those names.
        /// </summary>
        public static DataTable Clone(this DataTable table, CaseInsenzitiveStringHashSet columnsNames)
        {
            // The parameterless call binds to DataTable's own Clone, not to this extension, so
            // there is no recursion; the copy has the columns, constraints and expressions but no
            // rows.
            var result = table.Clone();
            if (columnsNames != null && columnsNames.Count > 0)
            {
                var columnsToRemove = new List<string>();
                // Names are gathered first and removed in a second loop, because removing from
                // Columns while enumerating it throws.
                foreach (DataColumn column in result.Columns)
                {
                    if (!columnsNames.Contains(column.ColumnName))
                    {
                        columnsToRemove.Add(column.ColumnName);
                    }
                }

                foreach (var columnToRemove in columnsToRemove)
                {
                    result.Columns.Remove(columnToRemove);
                }
            }

            return result;

        }

        /// <summary>
        /// True when at least one row's RowState is in the list; Any stops at the first match. An
        /// empty table or an empty state list gives false.
        /// </summary>
        public static bool HasRowsWithStates(this DataTable table, List<DataRowState> dataRowStates)
        {
            var query = from dr in table.AsEnumerable()
                        where dataRowStates.Contains(dr.RowState)
                        select dr[0];

            bool result = query.Any();

            return result;
        }

        /// <summary>
        /// берет из кэша репозиторий - 
        /// имена полей primary key
        /// foreign key
        /// информацию о полях и их типах
        /// генерит команды для таблицы
        /// коннектится к бд
        /// </summary>
        /// <param name="table"></param>
        /// <param name="Database"></param>
        /// <returns></returns>
        public static void SetRowsStateAndUpdateToServer(this DataTable table, DataRowState state, DBDatabase Database, bool useNewTransaction = false)
        {
            // States are rewritten before saving so the adapter treats the rows as inserts or
            // updates. For example, with Added every Unchanged row will be inserted.
            table.SetRowsState(state);

            // Only useNewTransaction is passed on: column clean-up, the affected-rows table and
            // AcceptChangesDuringUpdate keep their default of true, and the returned result table
            // is discarded.
            table.UpdateToServer(Database, useNewTransaction: useNewTransaction);

        }

        /// <summary>
        /// полезно при отдаче пакета данных (на сервере) для обработки, чтобы данные, которые НЕ доупдейтились (останутся стейт unchanged)
        /// могли быть также отправлены назад
        /// </summary>
        /// <param name="newState"></param>
        public static void SetRowsState(this DataTable table, DataRowState newState)
        {
            // Only Added and Modified targets change anything; any other newState leaves the whole
            // table as it is.
            switch (newState)
            {
                case DataRowState.Added:
                case DataRowState.Modified:

                    foreach (DataRow dr in table.Rows)
                    {
                        // Deleted and Detached rows match no case of this switch and keep their
                        // state.
                        switch (dr.RowState)
                        {
                            // SetAdded and SetModified are allowed only on an Unchanged row, so
                            // Unchanged rows can be switched directly.
                            case DataRowState.Unchanged:
                                switch (newState)
                                {
                                    case DataRowState.Added:
                                        dr.SetAdded();
                                        break;
                                    case DataRowState.Modified:
                                        dr.SetModified();
                                        break;
                                }
                                break;
                            case DataRowState.Added:
                            case DataRowState.Modified:
                                // An Added row that must become Modified, or the reverse, is first
                                // accepted back to Unchanged so the setter is allowed.
                                // AcceptChanges also makes the current values the originals.
                                // Example: a Modified row with newState Added is accepted, then
                                // SetAdded, so the adapter will insert it.
                                if (dr.RowState != newState)
                                {
                                    dr.AcceptChanges();
                                    switch (newState)
                                    {
                                        case DataRowState.Added:
                                            dr.SetAdded();
                                            break;
                                        case DataRowState.Modified:
                                            dr.SetModified();
                                            break;
                                    }
                                }
                                break;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Keeps one running total per group value and per listed field. Each row's group value is
        /// read as TGroup. On first sight a group gets a dictionary with every listed field at
        /// zero. Then the row's non-null field values are added as decimals. Example: rows (A,
        /// 2.5), (A, null), (B, 1) with fields [amt] give {A: {amt: 2.5}, B: {amt: 1}}.
        /// </summary>
        public static Dictionary<TGroup, Dictionary<string, decimal>> SumGroupByOneField<TGroup>(this DataTable sourceTable, string groupByFieldName, List<string> fieldsToSum) where TGroup : IConvertible
        {
            TGroup groupValue;
            Dictionary<string, decimal> groupSums;
            // This dictionary is filled as rows are read and is the value returned; a table with
            // no rows returns it empty.
            Dictionary<TGroup, Dictionary<string, decimal>> emptyResult = new Dictionary<TGroup, Dictionary<string, decimal>>();
            string fieldName;

            foreach (DataRow row in sourceTable.Rows)
            {
                groupValue = row.Field<TGroup>(groupByFieldName);

                if (emptyResult.ContainsKey(groupValue))
                {
                    groupSums = emptyResult[groupValue];
                }
                else
                {
                    // Every listed field starts at zero, so a group whose cells are all null still
                    // reports 0 for each field. A duplicate name in fieldsToSum makes Add throw.
                    groupSums = new Dictionary<string, decimal>(fieldsToSum.Count);

                    foreach (string field in fieldsToSum)
                    {
                        fieldName = field;
                        groupSums.Add(fieldName, new decimal(0));
                    }
                    emptyResult.Add(groupValue, groupSums);
                }

                foreach (string field in fieldsToSum)
                {
                    fieldName = field;
                    // Null cells are skipped and leave the total as it was. Field<decimal> unboxes
                    // the cell, so the summed columns must hold decimal values.
                    if (!row.IsNull(fieldName)) groupSums[fieldName] += row.Field<decimal>(fieldName);
                }

            }


            return emptyResult;
        }

        /// <summary>
        /// Totals each listed field over the whole table rather than per group. Every field starts
        /// at zero, so an empty table returns zeros. Example: amt cells 1.5, null and 2 give {amt:
        /// 3.5}.
        /// </summary>
        public static Dictionary<string, decimal> Sum(this DataTable sourceTable, List<string> fieldsToSum)
        {
           
            Dictionary<string, decimal> result = new Dictionary<string, decimal>(fieldsToSum.Count);

            foreach (string field in fieldsToSum)
            {
                result.Add(field, new decimal(0));
            }

            foreach (DataRow row in sourceTable.Rows)
            {
                foreach (string field in fieldsToSum)
                {
                    if (!row.IsNull(field)) result[field] += row.Field<decimal>(field);
                }

            }


            return result;
        }

        /// <summary>
        /// Adds one column per name with the type at the same index; nothing is added unless both
        /// arrays are non-null and of equal length. Sizes are optional and may be shorter: a size
        /// applies only when the array reaches that index and the value is positive. Example: names
        /// [a, b], types [string, string], sizes [20] give a a MaxLength of 20 and leave b
        /// unlimited.
        /// </summary>
        public static void AddColumns(this DataTable table, String[] columsNames, Type[] columnsTypes, int[] columnsSizes)
        {
            // -1 stands for a missing sizes array, which makes the per-column size test fail for
            // every index.
            int columnsSizeCount = -1;
            if (columnsSizes != null) columnsSizeCount = columnsSizes.Length;

            if (columsNames != null && columnsTypes != null && columsNames.Length == columnsTypes.Length)
            {
                for (int i = 0; i < columsNames.Length; i++)
                {
                    DataColumn column = new DataColumn(columsNames[i], columnsTypes[i]);
                    if (columnsSizeCount > i && columnsSizes[i] > 0) column.MaxLength = columnsSizes[i];
                    table.Columns.Add(column);
                }
            }
        }

        /// <summary>
        /// берет из кэша репозиторий - 
        /// имена полей primary key
        /// foreign key
        /// информацию о полях и их типах
        /// генерит команды для таблицы
        /// коннектится к бд
        /// </summary>
        /// <param name="Table"></param>
        /// <param name="Database"></param>
        /// <returns></returns>
        public static DataTable UpdateToServer(this DataTable Table, DBDatabase Database,
             bool useNewTransaction,
             bool cleanUpUnwantedColumns = true,
            bool returnAffectedRows = true,
            bool dataAdapterAcceptChangesDuringUpdate = true)
        {
            // An empty table skips the database. It returns an empty table named Result with no
            // columns when affected rows are wanted, and null otherwise.
            if (Table.Rows.Count > 0)
            {
                // The switch compares table names case-sensitively. These five names take the
                // delete-then-insert path; every other name is updated directly.
                switch (Table.TableName)
                {
                    case "act_cpl":
                    case "pol_cpl":
                    case "ris_cpl":
                    case "claim_cpl":
                    case "claim_actors_cpl":
                        return Table.UpdateToServerWithDeleteInsert(Database, useNewTransaction, cleanUpUnwantedColumns, returnAffectedRows, dataAdapterAcceptChangesDuringUpdate);
                    default:
                        return Table.UpdateToServerInternal(Database, useNewTransaction, cleanUpUnwantedColumns, returnAffectedRows, dataAdapterAcceptChangesDuringUpdate);

                }
            }
            else if (returnAffectedRows) return new DataTable("Result");
            else return null;
        }

        /// <summary>
        /// Turns each update of a Modified row into a delete of its original key plus an insert of
        /// its current values. A side table with the same name, holding only the key columns,
        /// carries the deletes. Key names come from DBC_PK_FK.TablesKeys, and a table with no entry
        /// there falls back to a plain update. The side table is saved before the main one, both
        /// inside one transaction when useNewTransaction is set.
        /// </summary>
        public static DataTable UpdateToServerWithDeleteInsert(this DataTable Table, DBDatabase Database,
             bool useNewTransaction,
             bool cleanUpUnwantedColumns = true,
                        bool returnAffectedRows = true,
            bool dataAdapterAcceptChangesDuringUpdate = true)
        {

            // Stays null for an empty table, so this method returns null for empty input even when
            // returnAffectedRows is true.
            DataTable resultAffectedRows = null;

            if (Table.Rows.Count > 0)
            {
                //для особых таблиц (только _cpl и с первичным ключем) относящихся к списку из DBC_PK_FK составленных с FieldType="4": ACT, POL, RIS, CLAIM, CLAIM_ACTORS, т.к. триггер падает, 
                //при изменении апдейтами первичных (модифаед) строк заменить апдейт на инсерты
                //это сделать путем временной таблицы, в которую скопируем первичные ключи из таблицы(только с ключами, ктр изменились-модифаед),
                //удалить первичные ключи строк, ктр будут апдейтнуты в таблице
                //для всех остальных апдейт без изменений


                //копируем первичные ключи модифаед строк в таблицу
                DataTable KeysTable = new DataTable(Table.TableName);
                // The key map is looked up by the source table's name. Each primary key column is
                // copied with the source column's type, so the side table's rows fit the same
                // table's commands.
                if (DBC_PK_FK.TablesKeys.ContainsKey(KeysTable.TableName))
                {
                    TableKeys _tableKeys = DBC_PK_FK.TablesKeys[KeysTable.TableName];
                    foreach (string colName in _tableKeys.PrimaryKey.Value)
                    {
                        // Table.Columns returns null for a name it lacks, so every key column
                        // listed in the map must exist in the source table.
                        DataColumn newKeyColumn = new DataColumn(colName, Table.Columns[colName].DataType);
                        KeysTable.Columns.Add(newKeyColumn);
                    }

                }
                // Without key columns the old rows cannot be addressed, so the table is saved as
                // it stands.
                if (KeysTable.Columns.Count == 0)
                {
                    return Table.UpdateToServerInternal(Database, useNewTransaction, cleanUpUnwantedColumns, returnAffectedRows, dataAdapterAcceptChangesDuringUpdate);
                }
                Boolean IsModified = false;
                foreach (DataRow dr in Table.Rows)
                {
                    // Only Modified rows are rewritten; Added, Deleted and Unchanged rows go to
                    // the main save untouched.
                    if (dr.RowState == DataRowState.Modified)
                    {
                        DataRow drKeys = KeysTable.NewRow();
                        foreach (DataColumn keyCol in KeysTable.Columns)
                        {
                            // The Original version holds the key as last loaded, so a row whose
                            // key was edited still deletes the database row it came from.
                            drKeys[keyCol.ColumnName] = dr[keyCol.ColumnName, DataRowVersion.Original];
                        }
                        // Adding the row, accepting it and then deleting it leaves it Deleted with
                        // its key values kept as originals, which is the state for which the
                        // adapter runs the delete command.
                        KeysTable.Rows.Add(drKeys);
                        drKeys.AcceptChanges();
                        drKeys.Delete();

                        // SetAdded only works on an Unchanged row, so the row is accepted first;
                        // its edited values become both current and original, and it will be
                        // inserted.
                        dr.AcceptChanges();
                        dr.SetAdded();
                        IsModified = true;

                    }

                }

                try
                {
                    // The transaction is opened here while both inner saves get false, so the
                    // deletes and the inserts commit or roll back together.
                    if (useNewTransaction)
                    {
                        Database.BeginTransaction();
                    }

                    // The delete save runs first so that rows with the same primary key are gone
                    // before they are inserted again.
                    if (IsModified)
                    {
                        // в таблице KeysTable содержатся наборы ключей предыдущих строк, в основной таблице строки изменены на added 
                        KeysTable.UpdateToServerInternal(Database, false, cleanUpUnwantedColumns, returnAffectedRows, dataAdapterAcceptChangesDuringUpdate);

                    }


                    // Only the main table's result is returned; rows affected by the delete save
                    // are not counted in it.
                    resultAffectedRows = Table.UpdateToServerInternal(Database, false, cleanUpUnwantedColumns, returnAffectedRows, dataAdapterAcceptChangesDuringUpdate);

                    if (useNewTransaction)
                    {
                        Database.CommitTransaction();
                    }
                }
                catch (Exception)
                {
                    // Rolls back only a transaction this method opened; the exception is rethrown
                    // with its stack intact. Rows already switched to Added stay Added after a
                    // failure.
                    if (useNewTransaction)
                    {
                        Database.RollbackTransaction();
                    }
                    throw;
                }
            }
            return resultAffectedRows;
        }


        /// <summary>
        /// Saves pending row changes through a SqlDataAdapter. Its select, insert, update and
        /// delete commands are cloned from those CacheSql returns for this table, so settings for
        /// this call go on copies rather than on the cached commands. The using blocks dispose the
        /// clones and the adapter in reverse order once Update returns or throws.
        /// </summary>
        static DataTable UpdateToServerInternal(this DataTable Table, DBDatabase Database,
            bool useNewTransaction,
            bool cleanUpUnwantedColumns = true,
            bool returnAffectedRows = true,
            bool dataAdapterAcceptChangesDuringUpdate = true)
        {

            //есть табличежки, где нет PK&Field - то лазисет для DSET - будет пустой и ошибкa при CloneToDataSet - поэтому результат отдаем в формате - 
            // "RowsAffected" Int, Value = -1
            DataTable resultAffectedRows = null;
            // The result table has one int column, RowsAffected, and gets its single row only
            // after a successful Update; with no rows to save it comes back with no rows.
            int rowsAffected = 0;
            if (returnAffectedRows)
            {
                resultAffectedRows = new DataTable("Result");
                resultAffectedRows.AddColumns(new string[] { "RowsAffected" }, new Type[] { typeof(int) }, null);
            }

            if (Table.Rows.Count > 0)
            {
                // Clean-up runs before the commands are fetched, so extra and computed columns are
                // gone by the time the adapter reads the table.
                if (cleanUpUnwantedColumns)
                {
                    Table.CleanUpUnwantedColumns(Database);
                }

                TableUpdateCommands tableCommands = CacheSql.GetCachedTableUpdateCommands(Database, Table);

                using (SqlCommand selectCommand = tableCommands.SelectCommand.Clone())
                {
                    // The select command is prepared once with false before the adapter is built.
                    // Then, after any transaction is opened, it is prepared again with true
                    // together with the other three commands.
                    selectCommand.SetDatabaseParams(Database, false);

                    using (SqlDataAdapter ad = new SqlDataAdapter(selectCommand))
                    {
                        using (SqlCommand insertCommand = tableCommands.InsertCommand.Clone())
                        {
                            ad.InsertCommand = insertCommand;
                            using (SqlCommand updateCommand = tableCommands.UpdateCommand.Clone())
                            {
                                ad.UpdateCommand = updateCommand;
                                using (SqlCommand deleteCommand = tableCommands.DeleteCommand.Clone())
                                {
                                    ad.DeleteCommand = deleteCommand;

                                    // A new transaction is opened only when one is asked for and
                                    // none is active on Database. Calls from
                                    // UpdateToServerWithDeleteInsert pass false, so they run
                                    // inside that method's transaction.
                                    bool useNewTransactionLocal = useNewTransaction && Database.DbTransaction == null;

                                    if (useNewTransactionLocal)
                                    {
                                        Database.BeginTransaction();
                                    }

                                    ad.InsertCommand.SetDatabaseParams(Database, true);
                                    ad.UpdateCommand.SetDatabaseParams(Database, true);
                                    ad.DeleteCommand.SetDatabaseParams(Database, true);
                                    ad.SelectCommand.SetDatabaseParams(Database, true); // в некот таблицах, нет полей для подстановки транзакшена, но случайно подставится approle

                                    // Up to 1000 row commands are sent to the server per batch.
                                    ad.UpdateBatchSize = 1000;
                                    //при пакетном апдейте вариант 2 - с проставлением ad.AcceptChangesDuringUpdate = false
                                    ad.AcceptChangesDuringUpdate = dataAdapterAcceptChangesDuringUpdate;
                                    // Update returns the number of rows the commands reported as
                                    // affected, summed over all batches.
                                    rowsAffected = ad.Update(Table);

                                    if (useNewTransactionLocal)
                                    {
                                        Database.CommitTransaction();
                                    }

                                    if (returnAffectedRows)
                                    {
                                        resultAffectedRows.Rows.Add(rowsAffected);
                                    }

                                }
                            }
                        }
                    }
                }
            }
            return resultAffectedRows;
        }

        /// <summary>
        /// доБавить поля вычисляемые из результатов sql запроса, могут совпадать с названиями в табличке
        /// надо удалить их или меньше задавать в запросе
        /// </summary>
        /// <param name="table"></param>
        /// <param name="Database"></param>
        /// <param name="tableName">если не указывать то по умолчанию = name таблицы</param>
        public static void CleanUpUnwantedColumns(this DataTable table, DBDatabase Database, string tableName = null)
        {
            // Falls back to the DataTable's own name, which then has to be the name the cache
            // knows. When CacheSql has no info for the name, no column is removed.
            if (string.IsNullOrEmpty(tableName)) 
                tableName = table.TableName;
            TableInfo tableInfo = CacheSql.GetCachedTableInfo(Database, tableName);
            if (tableInfo != null)
            {
                //надо удалить колонки, которых нет в репозитории
                //подразумевается, что в таблице достаточно полей SQL запроса, 
                //т.к. лишние колонки не удалятся при автогенерированном инсрте апдейте для таблички
                List<string> columnsToDelete = new List<string>();
                // Plain unknown columns go in one list; expression columns and database-computed
                // columns go in the other.
                List<string> columnsToDeleteCasual = new List<string>();

                foreach (DataColumn column in table.Columns)
                {
                    // A column unknown to the table info is removed either way; the list it goes
                    // to depends only on whether it has an expression.
                    if (!tableInfo.Fields.ContainsKey(column.ColumnName))//для пессимистиков, вычисляемые типа lang_row, надо иначе
                    {
                        if (string.IsNullOrEmpty(column.Expression))
                            columnsToDelete.Add(column.ColumnName);
                        else columnsToDeleteCasual.Add(column.ColumnName);
                    }
                    else
                    {
                        DataStorage columnInfo = tableInfo.Fields.AsDataStorage(column.ColumnName);
                        // A field that the table info flags IS_COMPUTED exists in the database but
                        // cannot be written, so it is dropped too.
                        if (columnInfo.AsBoolean("IS_COMPUTED"))
                        {
                            //нельзя обновлять базу, поэтому выкидываем
                            columnsToDeleteCasual.Add(column.ColumnName);
                        }
                    }
                }

                // Expression and computed columns are removed first. Removing a column that an
                // expression still refers to throws, so this order lets the plain columns they use
                // be removed next.
                foreach (string columnName in columnsToDeleteCasual)
                {
                    table.Columns.Remove(columnName);
                }
                foreach (string columnName in columnsToDelete)
                {
                    table.Columns.Remove(columnName);
                }

            }
        }

        /// <summary>
        /// очистка таблицы от всех строк и принятие изменений
        /// </summary>
        /// <param name="table"></param>
        public static void ClearAndAcceptChanges(this DataTable table)
        {
            // Clear removes rows outright rather than marking them Deleted, and AcceptChanges then
            // leaves the table with no pending changes, so a later save sends nothing for the
            // removed rows.
            table.Clear();
            table.AcceptChanges();
        }


        /// <summary>
        /// Добавляет вычисляемые колонки с соответствующими значениями переведенного в определенную культуру значения поле,которое является датой
        /// </summary>
        /// <param name="table">вх.параметр</param>
        /// <param name="cultureCode">локализация</param>
        public static void AddDatetimeFieldsCultureColumn(this DataTable table, string cultureCode)
        {
            // A null table is ignored. cultureCode must name a culture the runtime knows, or the
            // CultureInfo constructor throws.
            if (table == null) return;

            List<Tuple<DataColumn, DataColumn>> computedColumns = new List<Tuple<DataColumn, DataColumn>>();

            Type typeOfDateTIme = typeof(DateTime);
            CultureInfo cultureInfo = new CultureInfo(cultureCode);

            // New columns are collected first and added after the loop, because adding to Columns
            // while enumerating it throws.
            foreach (DataColumn column in table.Columns)//вычисляемые типа lang_row, вытащятся тоже, как col name и создадутся новые, с другими именами - прощти поэтому
            {
                if (column.DataType.Equals(typeOfDateTIme))
                {
                    // Each DateTime column X gains a string column X_lx flagged IS_COMPUTED. It
                    // has no expression, so its text is filled once here and does not follow later
                    // edits. Calling the method a second time makes Columns.Add throw, since X_lx
                    // already exists.
                    var newColumnName = column.ColumnName + "_lx";//IS_COMPUTED
                    var tp = new Tuple<DataColumn, DataColumn>(new DataColumn(newColumnName, typeof(string)) { ExtendedProperties = { { "IS_COMPUTED",true } } }, column);
                    computedColumns.Add(tp);
                }
            }

            if (computedColumns.Any())
            {
                foreach (var tp in computedColumns)
                {
                    table.Columns.Add(tp.Item1);
                }

                foreach (DataRow row in table.Rows)
                {
                    foreach (var tp in computedColumns)
                    {
                        if (!row.IsNull(tp.Item2.ColumnName))
                        {
                            // The d pattern is the culture's short date: day, month and year,
                            // ordered and separated as that culture does. A null date leaves X_lx
                            // null.
                            row[tp.Item1.ColumnName] = row.AsDateTime(tp.Item2.ColumnName).ToString("d", cultureInfo);
                        }
                        
                    }
                }
            }
        }

        ///false по умолчанию, определяет, надо ли оставлять старый cloumn при копировании
        public static void AddLanguageComputedColumn(this DataTable table, LanvoRoLanguageTypesEnum language, bool forceCopyData = false)
        {
            // A null table is ignored. Only columns ending in _l1 that have both _l2 and _l3
            // siblings are handled.
            if (table == null) return;

            List<Tuple<DataColumn, DataColumn>> computedColumns = new List<Tuple<DataColumn, DataColumn>>();
            string l1String = "_" + LanvoRoLanguageTypesEnum.l1.ToString();
            foreach (DataColumn column in table.Columns)//вычисляемые типа lang_row, вытащятся тоже, как col name и создадутся новые, с другими именами - прощти поэтому
            {
                if (column.ColumnName.EndsWith(l1String))
                {
                    // Length - 3 strips the suffix "_l1". Example: title_l1 gives the base title,
                    // the siblings title_l2 and title_l3, and the target title_lx.
                    var columnLangBased = column.ColumnName.Substring(0, column.ColumnName.Length - 3);
                    var columnName_l1 = columnLangBased + "_" + LanvoRoLanguageTypesEnum.l1.ToString();
                    var columnName_l2 = columnLangBased + "_" + LanvoRoLanguageTypesEnum.l2.ToString();
                    var columnName_l3 = columnLangBased + "_" + LanvoRoLanguageTypesEnum.l3.ToString();
                    var newColumnName = columnLangBased + "_lx";
                    // With forceCopyData the expression column is title_lx_computed, and a plain
                    // title_lx column receives its values; otherwise the expression column itself
                    // is named title_lx.
                    var copyToColumnName = newColumnName + (forceCopyData ? "_computed" : "");

                    // The copyToColumnName and newColumnName checks skip bases that are already
                    // present, so calling this twice does not add the column again.
                    if (table.Columns.Contains(columnName_l2) && table.Columns.Contains(columnName_l3) && !table.Columns.Contains(copyToColumnName) && !table.Columns.Contains(newColumnName))
                    {
                        //назначаем вычисляемое поле в выборке

                        string newColumnExpression = "";
                        // For l2 the expression is IIF(LEN(ISNULL(title_l2,'')) >
                        // 0,title_l2,title_l1): the l2 text when it is non-empty, otherwise the l1
                        // text. l3 works the same way, and any other language, l1 included, uses
                        // title_l1 directly.
                        switch (language)
                        {
                            case LanvoRoLanguageTypesEnum.l2:
                                newColumnExpression = string.Format("IIF(LEN(ISNULL({0},'')) > 0,{0},{1})", columnName_l2, columnName_l1);
                                break;
                            case LanvoRoLanguageTypesEnum.l3:
                                newColumnExpression = string.Format("IIF(LEN(ISNULL({0},'')) > 0,{0},{1})", columnName_l3, columnName_l1);
                                break;
                            default:
                                newColumnExpression = columnName_l1;
                                break;
                        }

                        // The DataTable computes expression columns itself and keeps them current.
                        // IS_COMPUTED lets ComputedColumnsNames find the column, and PREFIX_COLUMN
                        // records the base name.
                        var newColumn = new DataColumn(copyToColumnName, typeof(string), newColumnExpression);
                        newColumn.ExtendedProperties.Add("IS_COMPUTED", true);
                        newColumn.ExtendedProperties.Add("PREFIX_COLUMN", columnLangBased);

                        DataColumn columnWithData = null;
                        if (forceCopyData)
                        {
                            columnWithData = new DataColumn(newColumnName, typeof(string));
                            columnWithData.ExtendedProperties.Add("IS_COMPUTED", true);
                            columnWithData.ExtendedProperties.Add("PREFIX_COLUMN", columnLangBased);
                        }

                        // Item2 is null when forceCopyData is false, and the later steps that use
                        // Item2 run only when forceCopyData is true.
                        Tuple<DataColumn, DataColumn> tp = new Tuple<DataColumn, DataColumn>(newColumn, columnWithData);

                        computedColumns.Add(tp);
                    }
                }
            }

            // Columns are added after the scan, because the scan enumerates Columns and adding
            // during it would throw.
            foreach (var tp in computedColumns)
            {
                table.Columns.Add(tp.Item1);
                if (forceCopyData)
                    table.Columns.Add(tp.Item2);
            }

            //при forceCopyData создаем вычисляемые столбцы, копируем данные из них в обычные столбцы, а вычисляемые удаляем
            if (forceCopyData)
            {
                // Values are copied row by row into the plain column so they survive when the
                // expression column is removed. From then on the text no longer follows edits to
                // the language columns.
                foreach (DataRow row in table.Rows)
                {
                    foreach (var tp in computedColumns)
                    {
                        row[tp.Item2.ColumnName] = row[tp.Item1.ColumnName];
                    }
                }
                foreach (var tp in computedColumns)
                {
                    table.Columns.Remove(tp.Item1.ColumnName);
                }
            }

        }

        /// <summary>
        /// возвращает список имен столбцов вычислимых в дате
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public static List<string> ComputedColumnsNames(this DataTable table)
        {
            // A column counts only when its IS_COMPUTED property converts to true; a missing
            // property or false is skipped. A null table yields an empty list, and names come in
            // column order.
            List<string> columnNames = new List<string>();

            if (table != null)
            {
                foreach (DataColumn column in table.Columns)
                {
                    if (column.ExtendedProperties.ContainsKey("IS_COMPUTED"))
                    {
                        if (Convert.ToBoolean(column.ExtendedProperties["IS_COMPUTED"]))
                        {
                            columnNames.Add(column.ColumnName);
                        }
                    }
                }
            }

            return columnNames;

        }

        /// <summary>
        /// null || первый попаешийся вычислимый столбец 
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public static string ComputedFirstColumnName(this DataTable table)
        {
            // Returns the first flagged column in column order, or null when none is flagged.
            var columnNames = table.ComputedColumnsNames();

            if (columnNames.Count > 0) return columnNames[0];
            else return null;

        }

        public static string[] ColumnsNames(this DataTable table)
        {
            // Names are returned in column ordinal order; a table with no columns gives an empty
            // array.
            string[] columnsNames = new string[table.Columns.Count];

            for (int i = 0; i < table.Columns.Count; i++) columnsNames[i] = table.Columns[i].ColumnName;

            return columnsNames;
        }

        /// <summary>
        /// Для каждого регистра возможен свой case называния полей таблицы
        /// Результирующий доступ именно к этим полям через Dictionary
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public static CaseInsenzitiveStringDictionary<string> ColumnsNamesWithKey(this DataTable table, bool toLowerCase = true)
        {
            // Maps each column name, lowercased by default with the current culture's ToLower, to
            // the name exactly as spelled in the table, so callers can look up the real spelling.
            CaseInsenzitiveStringDictionary<string> result = new CaseInsenzitiveStringDictionary<string>();
            if (toLowerCase)
            {
                for (int i = 0; i < table.Columns.Count; i++) result.Add(table.Columns[i].ColumnName.ToLower(), table.Columns[i].ColumnName);
            }
            else
            {
                for (int i = 0; i < table.Columns.Count; i++) result.Add(table.Columns[i].ColumnName, table.Columns[i].ColumnName);
            }
            return result;
        }

        public static DataSet CloneToDataSet(this DataTable table, bool emptyTable = true)
        {
            // The parameterless Clone binds to DataTable's own method and copies only the schema,
            // which becomes the new DataSet's single table.
            DataSet ds = new DataSet();

            ds.Tables.Add(table.Clone());

            if (emptyTable && ds.Tables[0].Rows.Count > 0) ds.Tables[0].Rows.Clear();

            return ds;
        }

        /// <summary>
        /// возвращает строки, отобранные по значению одного поля
        /// </summary>
        /// <param name="table"></param>
        /// <param name="filterField"></param>
        /// <param name="filterValue"></param>
        /// <param name="rowState"></param>
        /// <param name="sort"></param>
        /// <returns></returns>
        public static DataRow[] SelectAsDataRows(this DataTable table, string filterField, object filterValue, System.Data.DataViewRowState rowState = DataViewRowState.CurrentRows, string sort = null)
        {
            // HelperFilter builds the filter text from one field and value. Only rows in the given
            // rowState are searched, current rows by default, and sort may be null.
            string filterExpression = HelperFilter.GetFilterExpression(filterField, filterValue);
            return table.Select(filterExpression, sort, rowState);
        }

        public static DataTable SelectAsDataTable(this DataTable table, string filterField, object filterValue, System.Data.DataViewRowState rowState = DataViewRowState.CurrentRows, string sort = null)
        {
            string filterExpression = HelperFilter.GetFilterExpression(filterField, filterValue);
            return table.SelectAsDataTable(filterExpression, rowState, sort);
        }

        public static DataTable SelectAsDataTable(this DataTable table, string filterExpression, System.Data.DataViewRowState rowState = DataViewRowState.CurrentRows, string sort = null)
        {
            // The view filters by the expression and rowState and applies sort. ToTable then
            // copies the visible rows into a new table named like the source.
            DataView v = new DataView(table, filterExpression, sort, rowState);
            DataTable result = v.ToTable(table.TableName);

            // Each column flagged IS_COMPUTED in the source gets the source column's expression on
            // the copy; flagged columns with no expression, such as the _lx date columns, get an
            // empty one.
            foreach (string columnName in table.ComputedColumnsNames())
            {
                result.Columns[columnName].Expression = table.Columns[columnName].Expression;
            }

            return result;

        }

        public static void DeleteRows(this DataTable table, string filterExpression, DataViewRowState rowState = System.Data.DataViewRowState.CurrentRows, string sort = null)
        {
            // Select returns an array snapshot, so rows can be removed while looping over it.
            // Rows.Remove detaches a row instead of marking it Deleted, so the removal never
            // reaches the database through UpdateToServer.
            DataRow[] rows = table.Select(filterExpression, sort, rowState);
            foreach (DataRow row in rows) table.Rows.Remove(row);
        }

        public static void DeleteRows(this DataTable table, string filterField, object filterValue)
        {
            // Only current rows are searched.
            string filterExpression = HelperFilter.GetFilterExpression(filterField, filterValue);
            table.DeleteRows(filterExpression, DataViewRowState.CurrentRows);
        }

        public static void Update(this DataTable table, string filterField, object filterValue, string fieldName, object fieldValue)
        {
            // Wraps the one field and value into arrays for the overload below.
            table.Update(filterField, filterValue, new string[] { fieldName }, new object[] { fieldValue }); ;
        }
        /// <summary>
        /// A null or empty filterField writes to every row in Rows; otherwise it writes only to the
        /// current rows that match. Names and values are paired by index, so fieldsValues must be
        /// at least as long as fieldsNames. Writing to an Unchanged row makes it Modified.
        /// </summary>
        public static void Update(this DataTable table, string filterField, object filterValue, string[] fieldsNames, object[] fieldsValues)
        {
            if (string.IsNullOrEmpty(filterField))
            {
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    DataRow row = table.Rows[i];
                    for (int j = 0; j < fieldsNames.Length; j++)
                    {
                        row[fieldsNames[j]] = fieldsValues[j];
                    }
                }
            }
            else
            {
                DataRow[] rows = table.SelectAsDataRows(filterField, filterValue);
                for (int i = 0; i < rows.Length; i++)
                {
                    DataRow row = rows[i];
                    for (int j = 0; j < fieldsNames.Length; j++)
                    {
                        row[fieldsNames[j]] = fieldsValues[j];
                    }
                }
            }

        }

        /// <summary>
        /// Remaps an int key column through dict. Example: dict {-1: 501} turns a key of -1 into
        /// 501, and keys absent from dict stay as they are. With setAdded each remapped row is
        /// accepted and then marked Added, so it will be inserted with the new key.
        /// </summary>
        public static void UpdateKeyFromDict(this DataTable table, string fieldName, Dictionary<int, int> dict, bool setAdded)
        {
            for (int i = 0; i < table.Rows.Count; i++)
            {
                DataRow row = table.Rows[i];
                int keyValue = row.AsInt(fieldName);
                if (dict.ContainsKey(keyValue))
                {
                    row[fieldName] = dict[keyValue];
                    if (setAdded)
                    {
                        row.AcceptChanges();
                        row.SetAdded();
                    }
                }
            }
        }

        /// <summary>
        /// Copies into a new table every column whose name starts with prefix (ignoring case), plus
        /// any name found exactly in foreignColumnsToKeep, keeping source column order. When no
        /// column qualifies it returns null. DefaultView.ToTable with distinct false copies every
        /// row the default view shows, so that view's current filter and sort apply.
        /// </summary>
        public static DataTable SplitDataTable(this DataTable sourceTable, string destinationTablename, string prefix, string[] foreignColumnsToKeep = null)
        {
            DataTable newTable = null;
            string columnName;
            List<string> columnNames = new List<string>();
            if (foreignColumnsToKeep == null) foreignColumnsToKeep = new string[] { };

            for (int i = 0; i < sourceTable.Columns.Count; i++)
            {
                columnName = sourceTable.Columns[i].ColumnName;
                if (columnName.StartsWith(prefix, StringComparison.OrdinalIgnoreCase) || foreignColumnsToKeep.Contains(columnName))
                {
                    columnNames.Add(columnName);
                }
            }

            if (columnNames.Count > 0) newTable = sourceTable.DefaultView.ToTable(destinationTablename, false, columnNames.ToArray());

            return newTable;
        }

        public static List<string> GetListFromColumn(this DataTable sourceTable, string columnName)
        {
            // An unknown column name raises PridalinException before any row is read.
            if (!sourceTable.Columns.Contains(columnName)) throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, "ERR_INCORRECT_PARAMS", "Incorrect column name");

            List<string> result = new List<string>();

            foreach (DataRow row in sourceTable.Rows)
            {
                // Reading the current version of a Deleted row throws, so deleted rows are read
                // from their Original version. The list keeps table order and duplicates.
                if (row.RowState == DataRowState.Deleted)
                    result.Add(row[columnName, DataRowVersion.Original].ValueString());
                else
                    result.Add(row[columnName].ValueString());
            }

            return result;

        }

        public static List<int> GetListIntFromColumn(this DataTable sourceTable, string columnName)
        {
            // An unknown column throws as in GetListFromColumn. Here every row is read through
            // AsInt, without a branch for deleted rows.
            if (!sourceTable.Columns.Contains(columnName)) throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, "ERR_INCORRECT_PARAMS", "Incorrect column name");

            List<int> result = new List<int>();
            foreach (DataRow row in sourceTable.Rows) result.Add(row.AsInt(columnName));
            return result;
        }

        public static DataRow AddEmptyRow(this DataTable sourceTable, bool setDefaultValuesIfNull = true)
        {
            // NewRow already holds column defaults. SetPridalinDefaultValuesIfNull runs before
            // Rows.Add, so the row enters the table once, in Added state, with those values.
            DataRow newRow = sourceTable.NewRow();
            if (setDefaultValuesIfNull)
            {
                newRow.SetPridalinDefaultValuesIfNull();
            }
            sourceTable.Rows.Add(newRow);

            return newRow;
        }

        #region ToCollections
        /// <summary>
        /// Indexes rows by the typed value of one key column in table order. Deleted rows are
        /// skipped unless includeDeletedRows is set.
        /// </summary>
        public static DataRowDictByKey<T> ToDataRowDictByKey<T>(this DataTable table, string keyFieldName, bool includeDeletedRows = false)
        {
            DataRow row = null;
            DataRowDictByKey<T> result = new DataRowDictByKey<T>();
            for (int i = 0; i < table.Rows.Count; i++)
            {
                row = table.Rows[i];
                if (includeDeletedRows || row.RowState != DataRowState.Deleted)
                    result.Add(row.Field<T>(keyFieldName), row);
            }

            return result;
        }

        /// <summary>
        /// Same indexing as the DataTable overload, over a row sequence such as
        /// table.AsEnumerable() or a LINQ query on it.
        /// </summary>
        public static DataRowDictByKey<T> ToDataRowDictByKey<T>(this EnumerableRowCollection rowsCollection, string keyFieldName, bool includeDeletedRows = false)
        {
            DataRowDictByKey<T> result = new DataRowDictByKey<T>();
            foreach (DataRow row in rowsCollection)
            {
                if (includeDeletedRows || row.RowState != DataRowState.Deleted)
                    result.Add(row.Field<T>(keyFieldName), row);
            }
            return result;
        }

        /// <summary>
        /// Groups rows into one list per key value, keeping table order inside each list. Example:
        /// keys 7, 3, 7 give {7: [row0, row2], 3: [row1]}.
        /// </summary>
        public static DataRowDictListByKey<T> ToDataRowDictListByKey<T>(this DataTable table, string keyFieldName, bool includeDeletedRows = false)
        {
            DataRow row = null;
            DataRowDictListByKey<T> result = new DataRowDictListByKey<T>();
            T keyValue;
            List<DataRow> rows;
            for (int i = 0; i < table.Rows.Count; i++)
            {
                row = table.Rows[i];
                if (includeDeletedRows || row.RowState != DataRowState.Deleted)
                {
                    keyValue = row.Field<T>(keyFieldName);
                    if (result.ContainsKey(keyValue))
                    {
                        rows = result[keyValue];
                    }
                    else
                    {
                        rows = new List<DataRow>();
                        result.Add(keyValue, rows);
                    }
                    rows.Add(row);
                }
            }

            return result;
        }

        /// <summary>
        /// Same grouping as the DataTable overload, over a row sequence.
        /// </summary>
        public static DataRowDictListByKey<T> ToDataRowDictListByKey<T>(this EnumerableRowCollection rowsCollection, string keyFieldName, bool includeDeletedRows = false)
        {
            DataRowDictListByKey<T> result = new DataRowDictListByKey<T>();
            T keyValue;
            List<DataRow> rows;

            foreach (DataRow row in rowsCollection)
            {
                if (includeDeletedRows || row.RowState != DataRowState.Deleted)
                {
                    keyValue = row.Field<T>(keyFieldName);
                    if (result.ContainsKey(keyValue))
                    {
                        rows = result[keyValue];
                    }
                    else
                    {
                        rows = new List<DataRow>();
                        result.Add(keyValue, rows);
                    }
                    rows.Add(row);
                }
            }
            return result;
        }

        /// <summary>
        /// Each row lands at [key][subKey][subSubKey], and the inner dictionaries are created on
        /// first use. Example: rows (1, a, x) and (1, b, y) give one outer entry 1 with inner
        /// entries a and b, each holding one row.
        /// </summary>
        public static DataRowDictByKeySubKeySubSubKey<TKey, TSubKey, TSubSubKey> ToDataRowDictByKeySubKeySubSubKey<TKey, TSubKey, TSubSubKey>(this DataTable table, string keyFieldName, string subKeyFieldName, string subSubKeyFieldName, bool includeDeletedRows = false)
        {
            DataRow row = null;
            DataRowDictByKeySubKeySubSubKey<TKey, TSubKey, TSubSubKey> result = new DataRowDictByKeySubKeySubSubKey<TKey, TSubKey, TSubSubKey>();
            TKey keyValue;
            TSubKey subKeyValue;
            TSubSubKey subSubKeyValue;
            DataRowDictByKeySubKey<TSubKey, TSubSubKey> subDict;
            DataRowDictByKey<TSubSubKey> subSubDict;
            for (int i = 0; i < table.Rows.Count; i++)
            {
                row = table.Rows[i];
                if (includeDeletedRows || row.RowState != DataRowState.Deleted)
                {
                    keyValue = row.Field<TKey>(keyFieldName);
                    subKeyValue = row.Field<TSubKey>(subKeyFieldName);
                    subSubKeyValue = row.Field<TSubSubKey>(subSubKeyFieldName);
                    if (result.ContainsKey(keyValue))
                    {
                        subDict = result[keyValue];
                    }
                    else
                    {
                        subDict = new DataRowDictByKeySubKey<TSubKey, TSubSubKey>();
                        result.Add(keyValue, subDict);
                    }

                    if (subDict.ContainsKey(subKeyValue))
                    {
                        subSubDict = subDict[subKeyValue];
                    }
                    else
                    {
                        subSubDict = new DataRowDictByKey<TSubSubKey>();
                        subDict.Add(subKeyValue, subSubDict);
                    }
                    subSubDict.Add(subSubKeyValue, row);
                }

            }
            return result;
        }

        /// <summary>
        /// Same three-level indexing as the DataTable overload, over a row sequence.
        /// </summary>
        public static DataRowDictByKeySubKeySubSubKey<TKey, TSubKey, TSubSubKey> ToDataRowDictByKeySubKeySubSubKey<TKey, TSubKey, TSubSubKey>(this EnumerableRowCollection rows, string keyFieldName, string subKeyFieldName, string subSubKeyFieldName, bool includeDeletedRows = false)
        {
            DataRowDictByKeySubKeySubSubKey<TKey, TSubKey, TSubSubKey> result = new DataRowDictByKeySubKeySubSubKey<TKey, TSubKey, TSubSubKey>();
            TKey keyValue;
            TSubKey subKeyValue;
            TSubSubKey subSubKeyValue;
            DataRowDictByKeySubKey<TSubKey, TSubSubKey> subDict;
            DataRowDictByKey<TSubSubKey> subSubDict;
            foreach (DataRow row in rows)
            {
                if (includeDeletedRows || row.RowState != DataRowState.Deleted)
                {
                    keyValue = row.Field<TKey>(keyFieldName);
                    subKeyValue = row.Field<TSubKey>(subKeyFieldName);
                    subSubKeyValue = row.Field<TSubSubKey>(subSubKeyFieldName);
                    if (result.ContainsKey(keyValue))
                    {
                        subDict = result[keyValue];
                    }
                    else
                    {
                        subDict = new DataRowDictByKeySubKey<TSubKey, TSubSubKey>();
                        result.Add(keyValue, subDict);
                    }

                    if (subDict.ContainsKey(subKeyValue))
                    {
                        subSubDict = subDict[subKeyValue];
                    }
                    else
                    {
                        subSubDict = new DataRowDictByKey<TSubSubKey>();
                        subDict.Add(subKeyValue, subSubDict);
                    }
                    subSubDict.Add(subSubKeyValue, row);
                }

            }
            return result;
        }

        /// <summary>
        /// Two-level index [key][subKey]. whereCondition runs only on rows that pass the
        /// deleted-row check, and rows it rejects are left out; a null condition keeps every such
        /// row.
        /// </summary>
        public static DataRowDictByKeySubKey<TKey, TSubKey> ToDataRowDictByKeySubKey<TKey, TSubKey>(this DataTable table, string keyFieldName, string subKeyFieldName, bool includeDeletedRows = false, System.Func<DataRow, bool> whereCondition = null)
        {
            DataRow row = null;
            DataRowDictByKeySubKey<TKey, TSubKey> result = new DataRowDictByKeySubKey<TKey, TSubKey>();
            TKey keyValue;
            TSubKey subKeyValue;
            DataRowDictByKey<TSubKey> subDict;
            bool whereConditionRes;
            for (int i = 0; i < table.Rows.Count; i++)
            {
                row = table.Rows[i];
                if (includeDeletedRows || row.RowState != DataRowState.Deleted)
                {
                    if (whereCondition == null) whereConditionRes = true; else whereConditionRes = whereCondition(row);
                    if (whereConditionRes)
                    {
                        keyValue = row.Field<TKey>(keyFieldName);
                        subKeyValue = row.Field<TSubKey>(subKeyFieldName);
                        if (result.ContainsKey(keyValue))
                        {
                            subDict = result[keyValue];
                        }
                        else
                        {
                            subDict = new DataRowDictByKey<TSubKey>();
                            result.Add(keyValue, subDict);
                        }
                        subDict.Add(subKeyValue, row);
                    }
                }

            }
            return result;
        }

        /// <summary>
        /// Same two-level filtered indexing as the DataTable overload, over a row sequence.
        /// </summary>
        public static DataRowDictByKeySubKey<TKey, TSubKey> ToDataRowDictByKeySubKey<TKey, TSubKey>(this EnumerableRowCollection rowsCollection, string keyFieldName, string subKeyFieldName, bool includeDeletedRows = false, System.Func<DataRow, bool> whereCondition = null)
        {
            DataRowDictByKeySubKey<TKey, TSubKey> result = new DataRowDictByKeySubKey<TKey, TSubKey>();
            TKey keyValue;
            TSubKey subKeyValue;
            DataRowDictByKey<TSubKey> subDict;
            bool whereConditionRes;
            foreach (DataRow row in rowsCollection)
            {
                if (includeDeletedRows || row.RowState != DataRowState.Deleted)
                {
                    if (whereCondition == null) whereConditionRes = true; else whereConditionRes = whereCondition(row);
                    if (whereConditionRes)
                    {
                        keyValue = row.Field<TKey>(keyFieldName);
                        subKeyValue = row.Field<TSubKey>(subKeyFieldName);
                        if (result.ContainsKey(keyValue))
                        {
                            subDict = result[keyValue];
                        }
                        else
                        {
                            subDict = new DataRowDictByKey<TSubKey>();
                            result.Add(keyValue, subDict);
                        }
                        subDict.Add(subKeyValue, row);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Two-level grouping: [key][subKey] holds a list of rows in table order. Example: (1, a),
        /// (1, a), (1, b) give {1: {a: [row0, row1], b: [row2]}}.
        /// </summary>
        public static DataRowDictListByKeySubKey<TKey, TSubKey> ToDataRowDictListByKeySubKey<TKey, TSubKey>(this DataTable table, string keyFieldName, string subKeyFieldName, bool includeDeletedRows = false)
        {
            DataRow row = null;
            DataRowDictListByKeySubKey<TKey, TSubKey> result = new DataRowDictListByKeySubKey<TKey, TSubKey>();
            TKey keyValue;
            TSubKey subKeyValue;
            DataRowDictListByKey<TSubKey> subDict;
            List<DataRow> rows;

            for (int i = 0; i < table.Rows.Count; i++)
            {
                row = table.Rows[i];
                if (includeDeletedRows || row.RowState != DataRowState.Deleted)
                {
                    keyValue = row.Field<TKey>(keyFieldName);
                    subKeyValue = row.Field<TSubKey>(subKeyFieldName);
                    if (result.ContainsKey(keyValue))
                    {
                        subDict = result[keyValue];
                    }
                    else
                    {
                        subDict = new DataRowDictListByKey<TSubKey>();
                        result.Add(keyValue, subDict);
                    }

                    if (!subDict.ContainsKey(subKeyValue))
                    {
                        rows = new List<DataRow>();
                        subDict.Add(subKeyValue, rows);
                    }
                    else
                    {
                        rows = subDict[subKeyValue];
                    }
                    rows.Add(row);
                }
            }
            return result;

        }

        /// <summary>
        /// Same two-level grouping as the DataTable overload, over a row sequence.
        /// </summary>
        public static DataRowDictListByKeySubKey<TKey, TSubKey> ToDataRowDictListByKeySubKey<TKey, TSubKey>(this EnumerableRowCollection rowsCollection, string keyFieldName, string subKeyFieldName, bool includeDeletedRows = false)
        {
            DataRowDictListByKeySubKey<TKey, TSubKey> result = new DataRowDictListByKeySubKey<TKey, TSubKey>();
            TKey keyValue;
            TSubKey subKeyValue;
            DataRowDictListByKey<TSubKey> subDict;
            List<DataRow> rows;

            foreach (DataRow row in rowsCollection)
            {
                if (includeDeletedRows || row.RowState != DataRowState.Deleted)
                {
                    keyValue = row.Field<TKey>(keyFieldName);
                    subKeyValue = row.Field<TSubKey>(subKeyFieldName);
                    if (result.ContainsKey(keyValue))
                    {
                        subDict = result[keyValue];
                    }
                    else
                    {
                        subDict = new DataRowDictListByKey<TSubKey>();
                        result.Add(keyValue, subDict);
                    }

                    if (!subDict.ContainsKey(subKeyValue))
                    {
                        rows = new List<DataRow>();
                        subDict.Add(subKeyValue, rows);
                    }
                    else
                    {
                        rows = subDict[subKeyValue];
                    }
                    rows.Add(row);
                }
            }
            return result;
        }

        /// <summary>
        /// The first row seen for a key wins, and later rows with the same key are ignored.
        /// Example: rows (1, 'x') and (1, 'y') give {1: 'x'}.
        /// </summary>
        public static Dictionary<TKey, TValue> ToDictionary<TKey, TValue>(this DataTable table, string keyFieldName, string valueFieldName)
        {
            Dictionary<TKey, TValue> result = new Dictionary<TKey, TValue>();
            DataRow row = null;
            TKey key;
            TValue value;
            for (int i = 0; i < table.Rows.Count; i++)
            {
                row = table.Rows[i];
                key = row.Field<TKey>(keyFieldName);
                value = row.Field<TValue>(valueFieldName);
                if (!result.ContainsKey(key)) result.Add(key, value);
            }
            return result;
        }

        public static Dictionary<TKey, List<TValue>> ToDictionaryList<TKey, TValue>(this DataTable table, string keyFieldName, string valueFieldName)
        {
            // AsEnumerable turns the rows into a sequence so the overload below does the work.
            return table.AsEnumerable().ToDictionaryList<TKey, TValue>(keyFieldName, valueFieldName);
        }

        /// <summary>
        /// Keeps the distinct values per key in first-seen order. Example: (1, a), (1, a), (1, b)
        /// give {1: [a, b]}. List.Contains scans linearly, so each add costs time in proportion to
        /// the list's length.
        /// </summary>
        public static Dictionary<TKey, List<TValue>> ToDictionaryList<TKey, TValue>(this EnumerableRowCollection rows, string keyFieldName, string valueFieldName)
        {
            Dictionary<TKey, List<TValue>> result = new Dictionary<TKey, List<TValue>>();
            List<TValue> values = null;
            TKey key;
            TValue value;
            foreach (DataRow row in rows)
            {
                key = row.Field<TKey>(keyFieldName);
                value = row.Field<TValue>(valueFieldName);

                if (!result.ContainsKey(key))
                {
                    values = new List<TValue>();
                    result.Add(key, values);
                }
                else
                {
                    values = result[key];
                }

                if (!values.Contains(value)) values.Add(value);
            }
            return result;
        }

        /// <summary>
        /// Two-level map in which the first value seen for a key pair wins. Example: (1, x, 5) then
        /// (1, x, 6) give {1: {x: 5}}.
        /// </summary>
        public static Dictionary<TKey, Dictionary<TSecondKey, TValue>> ToDictionary<TKey, TSecondKey, TValue>(this DataTable table, string keyFieldName, string secondKeyName, string valueFieldName)
        {
            Dictionary<TKey, Dictionary<TSecondKey, TValue>> result = new Dictionary<TKey, Dictionary<TSecondKey, TValue>>();
            Dictionary<TSecondKey, TValue> secondResult;
            for (int i = 0; i < table.Rows.Count; i++)
            {
                DataRow row = table.Rows[i];
                var keyValue = row.Field<TKey>(keyFieldName);
                var secondKeyValue = row.Field<TSecondKey>(secondKeyName);
                var fieldValue = row.Field<TValue>(valueFieldName);
                if (!result.ContainsKey(keyValue))
                {
                    secondResult = new Dictionary<TSecondKey, TValue>();
                    result.Add(keyValue, secondResult);
                }
                else
                {
                    secondResult = result[keyValue];
                }
                if (!secondResult.ContainsKey(secondKeyValue)) secondResult.Add(secondKeyValue, fieldValue);
            }
            return result;
        }



        /// <summary>
        /// Distinct values of one column in first-seen order; List.Contains makes the cost grow
        /// with the square of the number of distinct values.
        /// </summary>
        public static List<TField> ToList<TField>(this DataTable table, string fieldName)
        {
            List<TField> result = new List<TField>();
            DataRow row = null;
            for (int i = 0; i < table.Rows.Count; i++)
            {
                row = table.Rows[i];
                TField key = row.Field<TField>(fieldName);
                if (!result.Contains(key)) result.Add(key);
            }
            return result;
        }
        #endregion

        /// <summary>
        /// Collects the rows whose cell differs from columnValue. A null columnValue selects every
        /// row whose cell is not null. Otherwise cells are compared with Equals, and with
        /// ignoreCase a row whose ToString matches case-insensitively still counts as equal.
        /// Example: T string, value "ABC": "abc" is skipped and "abd" is collected.
        /// </summary>
        private static List<DataRow> TableFindRowsNotEqual<T>(DataTable table, string columnName, T columnValue, bool ignoreCase = true)
        {
            T temp;
            List<DataRow> result = new List<DataRow>();
            bool isNull = columnValue == null;
            string columnValueStr = "";
            // The value's text is computed once, before the loop, for the case-insensitive check.
            if (!isNull) columnValueStr = columnValue.ToString();

            foreach (DataRow row in table.Rows)
            {
                if (isNull)
                {
                    if (!row.IsNull(columnName))
                        result.Add(row);
                }
                else
                {
                    temp = row.Field<T>(columnName);
                    if (!temp.Equals(columnValue))
                    {
                        if (ignoreCase)
                        {
                            if (!temp.ToString().Equals(columnValueStr, StringComparison.OrdinalIgnoreCase)) result.Add(row);
                        }
                        else result.Add(row);
                    }
                }
            }

            return result;
        }

        public static void DeleteNotEqual<T>(this DataTable table, string columnName, T columnValue, bool ignoreCase = true)
        {
            // Rows are found first and removed afterwards, so the table is not changed while it is
            // scanned; Remove detaches rows rather than marking them Deleted.
            List<DataRow> rows = DataTableExtensionMethods.TableFindRowsNotEqual(table, columnName, columnValue, ignoreCase);

            foreach (DataRow row in rows)
                table.Rows.Remove(row);
        }

        public static void CopyNotEqual<T>(this DataTable table, DataTable tableSource, string columnName, T columnValue, bool ignoreCase = true)
        {
            // Rows are chosen from tableSource, not from this table. ImportRow copies each one
            // with its row state and values into this table, matching columns by name.
            List<DataRow> rows = DataTableExtensionMethods.TableFindRowsNotEqual(tableSource, columnName, columnValue, ignoreCase);
            foreach (DataRow row in rows)
                table.ImportRow(row);
        }
    }
}
