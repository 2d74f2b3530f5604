/*
 * Turns edited field-metadata rows for one table into SQL Server ALTER TABLE statements and then
 * runs them. Execute takes the table name from the first row, loads that table's current column
 * metadata, and loads the md_types type dictionary into _domains. It then handles each row by its
 * RowState through the GetSql* builders, which append statements to a shared list in the order
 * they must run. Type, size, nullability and default text come from GetSqlDataType and the default
 * helpers, which need _domains loaded first. If asked, the metadata rows are saved, and only then
 * is each non-empty statement executed separately with fixed SET options prepended.
 */
using System.Data;
using LanvoRo;
using System.Collections.Generic;
using System;

namespace DrariNo
{
    /// <summary>
    /// Keeps the type dictionary from the latest Execute call in _domains. The private builders
    /// read it, so they map domain types only after Execute has loaded it.
    /// </summary>
    public class ComplementsUpdate
    {
        public ComplementsUpdate()
        {

        }

        /// <summary>
        /// Schema prefix placed before table names in most templates. The copy template writes dbo.
        /// itself, and the rename template uses the bare table name.
        /// </summary>
        private const string SQL_DEFAULT_SCHEMA = "dbo.";
        /// <summary>
        /// The placeholders are schema, table, column, type, size such as (50), NULL or NOT NULL,
        /// and an optional inline default constraint. Empty parts only leave extra spaces.
        /// </summary>
        private const string SQL_ADD_COLUMN = " ALTER TABLE {0}[{1}] ADD {2} {3} {4} {5} {6}";
        /// <summary>
        /// Same as the add template but without a default constraint, so defaults are dropped and
        /// added by separate statements.
        /// </summary>
        private const string SQL_ALTER_COLUMN = " ALTER TABLE {0}[{1}] ALTER COLUMN {2} {3} {4} {5}";
        private const string SQL_DROP_COLUMN = " ALTER TABLE {0}[{1}] DROP COLUMN {2}";
        private const string SQL_DROP_CONSTRAINT = " ALTER TABLE {0}[{1}] DROP CONSTRAINT {2}";
        private const string SQL_ADD_DEFAULT_CONSTRAINT = "ALTER TABLE {0}{1} ADD CONSTRAINT {2} DEFAULT {3} FOR {4}";
        /// <summary>
        /// The COLUMN object type makes sp_rename treat the first argument as table.column and
        /// rename that column to the third argument.
        /// </summary>
        private const string SQL_RENAME_COLUMN = " exec sp_rename '{0}.{1}', '{2}' , 'COLUMN'";
        /// <summary>
        /// Fills the new column from the old one and puts the default literal in place of NULLs;
        /// {3} is a SQL literal or the word null.
        /// </summary>
        private const string SQL_COPY_COLUMN = " update dbo.[{0}] set {1} = case when {2} is null then {3} else {2} end";
        private const string SQL_DEFAULT_CONSTRAINT = " CONSTRAINT {0} DEFAULT {1} ";
        /// <summary>
        /// Prepended to each executed statement so that every batch runs with the same session
        /// options.
        /// </summary>
        private const string SQL_SET_CONSTANTS = @"
                                            SET QUOTED_IDENTIFIER ON
                                            SET ARITHABORT ON
                                            SET NUMERIC_ROUNDABORT OFF
                                            SET ANSI_NULLS ON
                                            SET ANSI_PADDING ON
                                            SET ANSI_WARNINGS ON";

        // Для оптимизации выберем типы данных в словарь.
        private DataStorage _domains = null;

        /// <summary>
        /// All rows are treated as belonging to one table, because only the first row's table name
        /// is read. With zero rows, Rows[0] throws.
        /// </summary>
        public void Execute(DataTable modifiedFields, DBDatabase Database, bool updateMdFields)
        {
            string ComposeFieldPrefix = "";
            int RowsAffected = 0;
            string CurrentTable = "";
            List<string> sqlAlterTableCollection = new List<string>();

            // Reading current values of a deleted row throws, so its table name comes from the
            // Original version.
            if(modifiedFields.Rows[0].RowState != DataRowState.Deleted)
                CurrentTable = modifiedFields.Rows[0]["fld_table_name"].ToString();
            else
                CurrentTable = modifiedFields.Rows[0]["fld_table_name", DataRowVersion.Original].ToString();

            // Current column metadata keyed by column name. It is looked up later by the prefixed
            // SQL column name, not by fld_field_name.
            DataStorage MDFields = HelperMetadata.GetMetadataTableAsDataStorage(Database, CurrentTable);

            //Если это луч-зона, то есть признак 
            foreach (string key in MDFields.Keys)
            {
                DataStorage ds = MDFields.AsDataStorage(key);
                if (ds.AsBoolean("COMPOSE_PRIMARY_KEY"))
                {
                    // The first column flagged COMPOSE_PRIMARY_KEY with an underscore after
                    // position 0 sets the prefix. For the key "ris_id", p is 3 and the prefix is
                    // "ris_". Without such a column the prefix stays empty.
                    int p = key.IndexOf("_");
                    if (p > 0)
                    {
                        ComposeFieldPrefix = key.Substring(0, p)+"_";
                        break;
                    }
                }
            }

            //Словарь типов данных из MDFields
            string sql = "select * from " + "md_types";
            // Type rows from md_types keyed by typ_type_name. GetSqlDataType maps fld_type through
            // them to typ_sql and sizes, so they must be loaded before any builder runs.
            _domains = HelperDataStorage.GetAllRowsData(Database, sql, (string[])null, (object[])null, new string[] { "typ_type_name" }, CommandType.Text);


            DataStorage fld; string fldName, sqlFldName, keyFixedField;bool isFixedField;
            foreach (DataRow Row in modifiedFields.Rows)
            {
                
                // A snapshot of the row as name/value pairs; deleted rows give their Original
                // values.
                fld = DataRowToDataStorage(modifiedFields.Columns, Row);
                fldName = fld.AsString("fld_field_name");
                // With the prefix "ris_" and the field "zone", the column becomes "ris_zone".
                sqlFldName = ComposeFieldPrefix + fldName;
                switch (Row.RowState)
                {
                    case DataRowState.Added:

                        // Fixed-field keys use the bare field name, not the prefixed one.
                        keyFixedField = ComplementsFields.Key(CurrentTable, fldName);
                        isFixedField = ComplementsFields.FixedFields.Contains(keyFixedField);
                        if(!isFixedField// это фиксированное системой поле - пропускаем						
                            )
                        {
                            GetSqlAddColumn(CurrentTable, sqlFldName, fld, ref sqlAlterTableCollection);
                        }
                        break;
                    // A deleted field emits drop statements only if its column exists in the
                    // database; otherwise nothing is added.
                    case DataRowState.Deleted:
                        if (MDFields.ContainsKey(sqlFldName))
                        {
                            DataStorage fieldCurrent = MDFields.AsDataStorage(sqlFldName);
                            GetSqlDropColumn(CurrentTable, sqlFldName, fieldCurrent, ref sqlAlterTableCollection);
                        }

                        break;
                    case DataRowState.Modified:
                        // An existing column is compared with its current metadata, and nothing is
                        // emitted when type, length and default already match.
                        if (MDFields.ContainsKey(sqlFldName))
                        {
                            DataStorage fieldCurrent = MDFields.AsDataStorage(sqlFldName);
                            GetSqlAlterColumn(CurrentTable, sqlFldName, fld, fieldCurrent,  ref sqlAlterTableCollection);
                        }
                        else //Если поля не существует, мы его добавляем
                        {
                            GetSqlAddColumn(CurrentTable, sqlFldName, fld, ref   sqlAlterTableCollection);
                        }
                        break;
                }
            }

            foreach (DataRow Row in modifiedFields.Rows)
            {
                // Добавляем признак того, что поле допустит пустое значение чтобы получится добавить поле в табл.
                if (Row.RowState == DataRowState.Added)
                {
                    // This changes only the metadata row that may be saved below; the ADD
                    // statements were built earlier and do not read fld_nullable.
                    Row["fld_nullable"] = true;
                }
            }

            if (updateMdFields)
            {
                // Metadata rows are written before any ALTER statement runs.
                DataTable changes = modifiedFields.UpdateToServer(Database, false, true, true, true);
            }
            // Statements run one at a time in list order, which the rebuild steps depend on: add
            // the temporary column, copy, drop, rename. Empty entries, such as the drop-constraint
            // slot for a column without a default, are skipped.
            for (int i = 0; i < sqlAlterTableCollection.Count; i++)
            {
                if (!string.IsNullOrEmpty(sqlAlterTableCollection[i]))
                    RowsAffected = HelperDataStorage.ExecuteCommandNonQuery(Database, SQL_SET_CONSTANTS + "\r\n" + sqlAlterTableCollection[i]);
            }
        }

        /// <summary>
        /// Copies each column value under its column name. Deleted rows use the Original version
        /// because their current values can't be read.
        /// </summary>
        private DataStorage DataRowToDataStorage(DataColumnCollection colCollection, DataRow Row)
        {
            DataStorage result = new DataStorage();
            foreach (DataColumn col in colCollection)
                result.Add(col.ColumnName, Row.RowState != DataRowState.Deleted ? Row[col.ColumnName] : Row[col.ColumnName, DataRowVersion.Original]);
            return result;
        }
        
        /// <summary>
        /// Удаление столбца из таблицы.
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="sqlFieldName"></param>
        /// <param name="fieldCurrent"></param>
        /// <param name="sqlAlterTableCollection"></param>
        private void GetSqlDropColumn(string tableName, string sqlFieldName, DataStorage  fieldCurrent, ref List<string> sqlAlterTableCollection)
        {
            string sqlDropDefaultConstraint = "";
            string sqlDropColumn = "";
            // SQL Server refuses to drop a column that a default constraint depends on, so that
            // constraint is dropped first when metadata names one.
            string defaulsConstraintName = fieldCurrent.AsString("default_constraint_name");
            if (!string.IsNullOrEmpty(defaulsConstraintName))
                sqlDropDefaultConstraint = string.Format(SQL_DROP_CONSTRAINT, SQL_DEFAULT_SCHEMA, tableName, defaulsConstraintName);

            sqlDropColumn = string.Format(SQL_DROP_COLUMN, SQL_DEFAULT_SCHEMA, tableName, sqlFieldName);

            // The drop-constraint text is added even when empty, so every drop yields two entries;
            // Execute skips the empty one.
            sqlAlterTableCollection.Add(sqlDropDefaultConstraint);
            sqlAlterTableCollection.Add(sqlDropColumn);
        }

        /// <summary>
        /// Добавление столбца в таблицу.
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="sqlFieldName"></param>
        /// <param name="fieldNew"></param>
        /// <param name="sqlAlterTableCollection"></param>
        private void GetSqlAddColumn(string tableName, string sqlFieldName, DataStorage fieldNew, ref List<string> sqlAlterTableCollection)
        {
            string dataType = "";
            string dataSize = "";
            // If fld_type is a domain, its type and size come from md_types. For example, a
            // varchar domain with typ_len 100 and fld_size 50 gives "(50)".
            GetSqlDataType(fieldNew, out dataType, out dataSize);
            string sqlDefaultConstraint = GetSqlDefaultConstraint(tableName, sqlFieldName, fieldNew);
            // A bit column, or any column with a default, becomes NOT NULL; otherwise it is NULL.
            string sqlNullable = GetSqlAcceptNull(dataType, fieldNew);

            // For table t, column ris_a and type bit this yields " ALTER TABLE dbo.[t] ADD ris_a
            // bit  NOT NULL  CONSTRAINT DF_t_ris_a DEFAULT 0 ".
            string sqlAddColumn = string.Format(SQL_ADD_COLUMN, SQL_DEFAULT_SCHEMA, tableName, sqlFieldName, dataType, dataSize, sqlNullable, sqlDefaultConstraint);

            sqlAlterTableCollection.Add(sqlAddColumn);
        }
        /// <summary>
        /// Изменение столбца.
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="sqlFieldName"></param>
        /// <param name="fieldNew"></param>
        /// <param name="fieldCurrent"></param>
        /// <param name="sqlAlterTableCollection"></param>
        private void GetSqlAlterColumn(string tableName,string  sqlFieldName, DataStorage fieldNew, DataStorage fieldCurrent, ref List<string> sqlAlterTableCollection)
        {
            bool needReplaceDefaultValue = false;//требуется ли замена значения по умолчанию в БД
            bool needAlterFieldType = false;//требуется ли изменение типа
            // Set only when the SQL type name changes. The column is then rebuilt through a
            // temporary column instead of being altered in place.
            bool needReCreatecolumn = false;

            string sqlDataTypeName = "";
            string sqlDataTypeSize = "";
            GetSqlDataType(fieldNew, out sqlDataTypeName, out sqlDataTypeSize);

            string sqlDefaultConstraint = GetSqlDefaultConstraint(tableName, sqlFieldName, fieldNew);
            // The literal the new default would have: quoted for text types, as written for
            // others, and 0 for bit. It is compared below with the database's COLUMN_DEFAULT.
            string sqlDefaultConstraintValue = GetSqlDefaultConstraintValue(tableName, sqlFieldName, fieldNew);
            string DefaultValue = fieldCurrent.AsString("COLUMN_DEFAULT");
            string DefaultConstraintName = fieldCurrent.AsString("DEFAULT_CONSTRAINT_NAME");
            string sqlNullable = GetSqlAcceptNull(sqlDataTypeName, fieldNew);

            //Проверяем тип данных недоображается на этом этапе он уже изменен
            if (!sqlDataTypeName.Equals(fieldCurrent.AsString("DATA_TYPE"), StringComparison.InvariantCultureIgnoreCase))
            {
                // A type change also counts as a type alteration, so the rebuild branch below is
                // always reached in that case.
                needReCreatecolumn = true;
                needAlterFieldType = true;
            }
            //Изменяем размерность для строковых полей
            if (IsStringDataType(sqlDataTypeName))
                if (fieldNew.AsInteger("fld_size") != fieldCurrent.AsInteger("CHARACTER_MAXIMUM_LENGTH"))
                    needAlterFieldType = true;

            //Требуется ли изменение значения конструктора.
            if (!string.IsNullOrEmpty(DefaultValue))
            {
                // The database has a default but none is wanted now, so the old one must go.
                if (string.IsNullOrEmpty(sqlDefaultConstraintValue))
                    needReplaceDefaultValue = true;
                else
                {
                    // The stored default is compared wrapped in parentheses, so a new text default
                    // 'abc' matches a COLUMN_DEFAULT of "('abc')" and causes no replacement.
                    if (string.Compare("(" + sqlDefaultConstraintValue + ")", DefaultValue, true) != 0)
                        needReplaceDefaultValue = true;
                }
            }
            else
            {
                // There is no default in the database but one is wanted, so it must be added.
                if (!string.IsNullOrEmpty(sqlDefaultConstraintValue))
                    needReplaceDefaultValue = true;
            }


            // Nothing is emitted when type, string length and default all match.
            if (needAlterFieldType || needReplaceDefaultValue)
            {
                string sqlDropDefaultConstraint = "";
                string sqlAlterColumn = "";
                if (needReCreatecolumn)
                {
                    // A GUID without dashes makes the temporary name unique, for example "ris_a"
                    // followed by 32 hex digits.
                    string tempFieldName = sqlFieldName + Guid.NewGuid().ToString().Replace("-", "");
                    //создадим новую колонку с необходимыми параметрами и именем
                    GetSqlAddColumn(tableName, tempFieldName, fieldNew, ref sqlAlterTableCollection);
                    //переместим данные из удаляемой колонки в новую
                    if (string.IsNullOrEmpty(sqlDefaultConstraintValue))
                        sqlDefaultConstraintValue = "null";

                    // When there is no default, the copy keeps NULLs, because the literal null is
                    // substituted for {3}.
                    string sqlCopyColumnValue = string.Format(SQL_COPY_COLUMN, tableName, tempFieldName, sqlFieldName, sqlDefaultConstraintValue);
                    sqlAlterTableCollection.Add(sqlCopyColumnValue);

                    //Убираем колонку
                    GetSqlDropColumn(tableName, sqlFieldName, fieldCurrent, ref sqlAlterTableCollection);

                    //Переименовываем временную колонку
                    string sqlRename = string.Format(SQL_RENAME_COLUMN, tableName, tempFieldName, sqlFieldName);
                    // The rename runs after the drop so the original name is free. The default
                    // constraint keeps the DF_ name built for the temporary column.
                    sqlAlterTableCollection.Add(sqlRename);
                }
                else
                {
                    // In this branch the existing default is always dropped, even for a
                    // length-only change, and it is added again below when a default value
                    // remains.
                    if (!string.IsNullOrEmpty(DefaultConstraintName))
                    {
                        sqlDropDefaultConstraint = string.Format(SQL_DROP_CONSTRAINT, SQL_DEFAULT_SCHEMA, tableName, DefaultConstraintName);
                        sqlAlterTableCollection.Add(sqlDropDefaultConstraint);
                    }


                    if (needAlterFieldType)
                    {
                        sqlAlterColumn = string.Format(SQL_ALTER_COLUMN, SQL_DEFAULT_SCHEMA, tableName, sqlFieldName, sqlDataTypeName, sqlDataTypeSize, sqlNullable);
                        sqlAlterTableCollection.Add(sqlAlterColumn);
                    }

                    if (!string.IsNullOrEmpty(sqlDefaultConstraintValue))
                    {
                        // The new constraint always gets the DF_table_column name, for example
                        // DF_t_ris_a, whatever the old constraint was called.
                        DefaultConstraintName = GetDefaultConstraintName(tableName, sqlFieldName);

                        string sqlAddConstraintDefaultValue = string.Format(SQL_ADD_DEFAULT_CONSTRAINT, SQL_DEFAULT_SCHEMA, tableName,
                            DefaultConstraintName, sqlDefaultConstraintValue, sqlFieldName);
                        sqlAlterTableCollection.Add(sqlAddConstraintDefaultValue);
                    }
                }

            }
        }

        /// <summary>
        /// Получение значения по умолчанию для конструктора.
        /// </summary>
        private string GetSqlDefaultConstraintValue(string tableName, string sqlFieldName, DataStorage fieldNew)
        {
            string strDefaultConstraintValue = "";
            string dataType = "";
            string dataSize = "";
            GetSqlDataType(fieldNew, out dataType, out dataSize);

            //Для Boolean выставляем значение по умолчанию False
            if (IsBooleanDataType(dataType))
            {
                // Every bit column gets the default 0, and fld_default is ignored.
                strDefaultConstraintValue = "0";
            }
            else
            {
                // Text defaults are quoted with single quotes doubled, so O'Neil becomes
                // 'O''Neil'. Other types insert fld_default exactly as written.
                if (!string.IsNullOrEmpty(fieldNew.AsString("fld_default")))
                {
                    if (IsStringDataType(dataType))
                        strDefaultConstraintValue = string.Format("'{0}'", fieldNew.AsString("fld_default").Replace("'", "''"));
                    else
                        strDefaultConstraintValue = string.Format("{0}", fieldNew.AsString("fld_default")); //для числовых
                }
            }
            return strDefaultConstraintValue;
        }

        private string GetDefaultConstraintName(string tableName, string sqlFieldName)
        {
            // For table t and column ris_a this gives DF_t_ris_a.
            return "DF_" + tableName + "_" + sqlFieldName;
        }

        /// <summary>
        /// Получение конструктора значение по умолчанию.
        /// </summary>
        private string GetSqlDefaultConstraint(string tableName, string sqlFieldName, DataStorage fieldNew)
        {
            string strDefaultConstraint = "";

            string strDefaultConstraintValue = GetSqlDefaultConstraintValue(tableName, sqlFieldName, fieldNew);

            string dataType = "";
            string dataSize = "";
            GetSqlDataType(fieldNew, out dataType, out dataSize);

            if (IsBooleanDataType(dataType))
            {
                // The constraint name here is built the same way as in GetDefaultConstraintName,
                // and its value is 0.
                strDefaultConstraint = string.Format(SQL_DEFAULT_CONSTRAINT, "DF_" + tableName + "_" + sqlFieldName, 0);
            }
            else
            {
                // For non-bit types with an empty fld_default the result stays empty, so callers
                // add no constraint clause.
                if (!string.IsNullOrEmpty(fieldNew.AsString("fld_default")))
                    strDefaultConstraint = string.Format(SQL_DEFAULT_CONSTRAINT, GetDefaultConstraintName(tableName, sqlFieldName), strDefaultConstraintValue);

            }
            return strDefaultConstraint;
        }

        /// <summary>
        /// Получение признака Null.
        /// </summary>
        private string GetSqlAcceptNull(string sqlDataTypeName, DataStorage fieldNew)
        {
            // Only whether the constraint text is empty matters here, so blank table and column
            // names are passed.
            if (IsBooleanDataType(sqlDataTypeName) || GetSqlDefaultConstraint("", "", fieldNew).Length > 0)
                return "NOT NULL";
            else
                return "NULL";
        }

        /// <summary>
        /// Both outputs start empty, so a type that is neither string nor decimal gets no size.
        /// </summary>
        private void GetSqlDataType(DataStorage fieldNew, out string sqlDataTypeName, out string sqlDataTypeSize)
        {
            sqlDataTypeName = "";
            sqlDataTypeSize = "";

            string fld_type = fieldNew.AsString("fld_type");
            // While _domains is unset, every fld_type is treated as a plain SQL type.
            if (_domains != null && _domains.ContainsKey(fld_type))
            {
                //Описатель домена пользователя.
                DataStorage DomainDataType = _domains.AsDataStorage(fld_type);
                sqlDataTypeName = DomainDataType.AsString("typ_sql");
                if (IsStringDataType(sqlDataTypeName))
                {
                    // The domain length is the fallback, and a positive numeric fld_size overrides
                    // it. With typ_len 255, an fld_size of 40 gives "(40)", and 0 or blank gives
                    // "(255)".
                    sqlDataTypeSize = "(" + DomainDataType.AsString("typ_len") + ")";
                    int i = 0;
                    if (int.TryParse(fieldNew.AsString("fld_size"), out i))
                    {
                        if (i > 0)
                            sqlDataTypeSize = "(" + i.ToString() + ")";
                    }
                }
                else
                {
                    if (IsDecimalDataType(sqlDataTypeName))
                    {
                        // Decimal precision and scale come only from the domain, for example
                        // "(18,2)".
                        sqlDataTypeSize = "(" + DomainDataType.AsString("typ_numeric_precision") + "," + DomainDataType.AsString("typ_numeric_scale") + ")";
                    }
                }
            }
            else
            {//Для обычных типов данных.
                // Plain types pass through as given, and string types take fld_size unchanged as
                // their length.
                sqlDataTypeName = fld_type;
                if (IsStringDataType(sqlDataTypeName))
                    sqlDataTypeSize = "(" + fieldNew.AsString("fld_size") + ")";
            }
        }

        private bool IsDecimalDataType(string sqlDataTypeName)
        {
            // The check ignores case through ToLower, and only the name decimal counts.
            switch (sqlDataTypeName.ToLower())
            {
                case "decimal": return true;
            }
            return false;
        }

        private bool IsStringDataType(string sqlDataTypeName)
        {
            //NVarChar,VarChar,Char
            switch (sqlDataTypeName.ToLower())
            {
                case "varchar":
                case "nvarchar":
                case "char": return true;
            }
            return false;
        }

        private bool IsBooleanDataType(string sqlDataTypeName)
        {
            if (sqlDataTypeName.Equals("bit", StringComparison.InvariantCultureIgnoreCase))
                return true;
            else
                return false;
        }

    }
}
