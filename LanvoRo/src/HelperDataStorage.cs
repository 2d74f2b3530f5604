/*
 * Moves data between SQL Server and DataStorage key/value containers using SqlClient commands.
 * Most helpers build a SqlCommand on Database.DBConnection, raise its timeout through
 * SetCommandTimeout, and join Database.DbTransaction when one is set. They add parameters by
 * pairing paramNames and paramValues by index, then turn each result row into a DataStorage with
 * ConvertDataStorageToMemoryRow. Two static caches keep table definitions for the life of the
 * process. One holds placeholder rows from "where 1 = 2" selects, which InsertRow and UpdateRow
 * use to find which keys are real columns. The other holds INFORMATION_SCHEMA.COLUMNS rows, which
 * TruncateChampValues uses. The Value* helpers turn null or DBNull into type defaults.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Collections;

namespace LanvoRo
{
    /// <summary>
    /// Every member is static, so both caches below are shared by all callers in the process. An
    /// entry is refreshed only when a caller passes forceReload or removes the entry.
    /// </summary>
    public static class HelperDataStorage
    {
        /// <summary>
        /// Cache keyed by table name. Each value is the GetAllRowsData result for
        /// INFORMATION_SCHEMA.COLUMNS, with one nested row per column keyed by COLUMN_NAME. The
        /// 4-argument GetTableDefinition fills it and TruncateChampValues reads it.
        /// </summary>
        private static DataStorage _TablesInformationSchema = new DataStorage();

        /// <summary>
        /// Returns the field itself, so a caller that removes or adds entries through this property
        /// changes what later lookups in GetTableDefinition see.
        /// </summary>
        public static DataStorage TablesInformationSchema
        {
            get
            {
                return _TablesInformationSchema;
            }
        }

        /// <summary>
        /// Cache keyed by table name. Each value is the placeholder row built by
        /// GetRowDefinitionEx, with one key per column. It is read and written only by the
        /// 3-argument GetTableDefinition.
        /// </summary>
        private static DataStorage _TablesDefinition = new DataStorage();

        /// <summary>
        /// Private, so the placeholder-row cache can only be reached through
        /// GetTableDefinition(Database, TableName, forceReload).
        /// </summary>
        private static DataStorage TablesDefinition
        {
            get
            {
                return _TablesDefinition;
            }
        }

        /// <summary>
        /// Same as the two-argument overload with NullDateStoreMinDate set to true, so NULL dates
        /// become DateTime.MinValue.
        /// </summary>
        public static DataStorage ConvertDataStorageToMemoryRow(SqlDataReader Reader)
        {
            return ConvertDataStorageToMemoryRow(Reader, true);
        }

        /// <summary>
        /// Copies the reader's current row into a new DataStorage keyed by column name. The caller
        /// must already have called Read() and got true; otherwise the typed getters have no row to
        /// read. The reader is left where it is, so GetAllRowsData can call this once per row
        /// inside its own Read loop.
        /// </summary>
        public static DataStorage ConvertDataStorageToMemoryRow(SqlDataReader Reader, bool NullDateStoreMinDate)
        {
            int count = Reader.FieldCount;
            int i;
            string Name;

            DataStorage Row = new DataStorage();

            for (i = 0; i < count; i++)
            {
                Name = Reader.GetName(i);

                // When two columns share a name, only the first one is kept. For example, in
                // "select a.Id, b.Id" the second Id is skipped, and Add is never called twice with
                // the same key.
                if (Row.ContainsKey(Name))
                {
                    continue;
                }
                
                // GetDataTypeName gives the SQL Server type name, such as "int" or "nvarchar". It
                // is matched against these lower-case strings, and any type not listed, such as
                // uniqueidentifier or varbinary, goes to the default branch.
                switch (Reader.GetDataTypeName(i))
                {
                    // Entier
                    case "int":
                        // NULL is replaced by a zero of the same CLR type as a non-null value,
                        // such as (int)0 here and (long)0 for bigint. Callers that cast the stored
                        // object therefore get the same type either way.
                        if (Reader.IsDBNull(i))
                            Row.Add(Name, (int)0);
                        else
                            Row.Add(Name, Reader.GetInt32(i));
                        break;
                    // Caractere
                    case "char":
                    case "nvarchar":
                    case "nchar":
                    case "varchar":
                        // NULL text columns become an empty string, so callers can tell NULL and
                        // '' apart only by using another query.
                        if (Reader.IsDBNull(i))
                            Row.Add(Name, "");
                        else
                            Row.Add(Name, Reader.GetString(i));
                        break;
                    // Entier
                    case "bigint":
                        if (Reader.IsDBNull(i))
                            Row.Add(Name, (long)0);
                        else
                            Row.Add(Name, Reader.GetInt64(i));
                        break;
                    // Entier
                    case "smallint":
                        if (Reader.IsDBNull(i))
                            Row.Add(Name, (short)0);
                        else
                            Row.Add(Name, Reader.GetInt16(i));
                        break;
                    // Entier
                    case "tinyint":
                        if (Reader.IsDBNull(i))
                            Row.Add(Name, (byte)0);
                        else
                            Row.Add(Name, Reader.GetByte(i));
                        break;
                    // Bit
                    case "bit":
                        if (Reader.IsDBNull(i))
                            Row.Add(Name, false);
                        else
                            Row.Add(Name, Reader.GetBoolean(i));
                        break;
                    // date
                    case "date":
                    case "datetime":
                    case "smalldatetime":
                        // NULL dates depend on the flag. True, the default, stores
                        // DateTime.MinValue, which matches what ValueDatetime returns for null.
                        // False stores a real null.
                        if (Reader.IsDBNull(i))
                        {
                            if (NullDateStoreMinDate)
                                Row.Add(Name, DateTime.MinValue);
                            else
                                Row.Add(Name, null);
                        }
                        else
                            Row.Add(Name, Reader.GetDateTime(i));
                        break;

                    // decimal avec decimal
                    case "decimal":
                    case "money":
                    case "numeric":
                    case "smallmoney":
                        if (Reader.IsDBNull(i))
                            Row.Add(Name, (decimal)0);
                        else
                            Row.Add(Name, Reader.GetDecimal(i));
                        break;

                    // decimal avec float
                    case "float":
                    case "real":
                        if (Reader.IsDBNull(i))
                            Row.Add(Name, (double)0);
                        else
                            Row.Add(Name, Reader.GetDouble(i));
                        break;

                    // autre
                    default:
                        // For unlisted types the value is stored exactly as GetValue returns it,
                        // so a SQL NULL shows up here as DBNull.Value rather than being replaced.
                        Row.Add(Name, Reader.GetValue(i));
                        break;
                }
            }

            return Row;
        }

        /// <summary>
        /// Runs SQLRow, which is usually a "where 1 = 2" select, and adds one placeholder entry to
        /// Row per result column, using only the reader's column metadata. Row is filled in place,
        /// so the caller supplies the empty storage, as GetTableDefinition and
        /// GetTableRowDefinition do.
        /// </summary>
        static public void GetRowDefinitionEx(DBDatabase Database, string SQLRow, DataStorage Row)
        {
            SqlCommand command = null;
            SqlDataReader Reader = null;

            try
            {
                command = new SqlCommand(SQLRow, Database.DBConnection);
                SetCommandTimeout(Database, command);
                if (Database.DbTransaction != null)
                    command.Transaction = Database.DbTransaction;
                
                // No Read() call follows: FieldCount, GetName and GetDataTypeName work from the
                // result schema even when the query returns no rows.
                Reader = command.ExecuteReader();

                int count = Reader.FieldCount;
                int i;
                string Name;
                for (i = 0; i < count; i++)
                {
                    Name = Reader.GetName(i);
                    // The placeholders are null for most types, false for bit, (decimal)0 for the
                    // decimal family and (double)0 for float and real. A definition row therefore
                    // already holds non-null defaults for those columns.
                    switch (Reader.GetDataTypeName(i))
                    {
                        // Entier
                        case "int":
                            Row.Add(Name, null);
                            break;
                        // Caractere
                        case "char":
                        case "nvarchar":
                        case "nchar":
                        case "varchar":
                            Row.Add(Name, null);
                            break;
                        // Entier
                        case "bigint":
                            Row.Add(Name, null);
                            break;
                        // Entier
                        case "smallint":
                            Row.Add(Name, null);
                            break;
                        // Entier
                        case "tinyint":
                            Row.Add(Name, null);
                            break;
                        // Bit
                        case "bit":
                            Row.Add(Name, false);
                            break;
                        // date
                        case "date":
                        case "datetime":
                        case "smalldatetime":
                            Row.Add(Name, null);
                            break;

                        // decimal avec decimal
                        case "decimal":
                        case "money":
                        case "numeric":
                        case "smallmoney":
                            Row.Add(Name, (decimal)0);
                            break;

                        // decimal avec float
                        case "float":
                        case "real":
                            Row.Add(Name, (double)0);
                            break;

                        // autre
                        default:
                            Row.Add(Name, null);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
               // On failure the reader is closed and the command disposed before the exception is
               // rethrown. The finally block then runs again, and the IsClosed check stops a
               // second Close on the reader.
               if (Reader != null && !Reader.IsClosed) Reader.Close();
                if (command != null) command.Dispose();
                throw ex;
            }
            finally
            {
                if(Reader != null && !Reader.IsClosed) Reader.Close();
                if (command != null) command.Dispose();
            }
        }


        /// <summary>
        /// Same as the five-argument overload with NullDateStoreMinDate set to true.
        /// </summary>
        static public DataStorage GetRowData(DBDatabase Database, string selectSql, string[] paramNames, object[] paramValues)
        {
            return GetRowData(Database, selectSql, paramNames, paramValues, true);
        }

        /// <summary>
        /// Runs a parameterised text query and returns its first row as a DataStorage. If there are
        /// no rows, the empty storage created at the start is returned.
        /// </summary>
        static public DataStorage GetRowData(DBDatabase Database,string selectSql, string[] paramNames, object[] paramValues, bool NullDateStoreMinDate)
        {
            DataStorage Storage = new DataStorage();
            
            SqlCommand command = null;
            SqlDataReader Reader = null;
            try
            {
                command = new SqlCommand(selectSql, Database.DBConnection);
                SetCommandTimeout(Database, command);
                if (Database.DbTransaction != null)
                    command.Transaction = Database.DbTransaction;

                // paramNames must not be null here. Each name is paired with paramValues at the
                // same index, so paramValues needs at least as many entries.
                for (int i = 0; i < paramNames.Length; i++)
                {
                    command.Parameters.Add(new SqlParameter(paramNames[i], paramValues[i]));
                }

                Reader = command.ExecuteReader();
                // Only the first row is read; any further rows are ignored when the reader is
                // closed.
                if (Reader.Read())
                {
                    Storage = ConvertDataStorageToMemoryRow(Reader, NullDateStoreMinDate);
                }
            }
            catch (Exception ex)
            {
                if (Reader != null && !Reader.IsClosed) Reader.Close();
                if (command != null) command.Dispose();
                throw ex;
            }
            finally
            {
                if (Reader != null && !Reader.IsClosed) Reader.Close();
                if (command != null) command.Dispose();
            }

            return Storage;
        }


        /// <summary>
        /// Fills Row with default values taken from a settings query. selectSql must return one
        /// record per column: its name in the column called NameField and its default as text in
        /// the column called NameFieldWithDefaultValues. The text is then converted to each
        /// column's real type in TableName. Row is changed in place and nothing is returned.
        /// </summary>
        static public void SetDefaultValues(DBDatabase Database, string selectSql, string[] paramNames, object[] paramValues, DataStorage Row, string NameField, string NameFieldWithDefaultValues, string TableName)
        {
            string ColName;
            // Both ordinals stay at -1 until the matching column is found in the settings result.
            // If either one is still -1, the method returns without touching Row.
            int fieldNoWDV = -1;
            int fieldNo = -1;
            string fieldsList = "";

            // Si la ligne est vide, inutile de recuperer les champs par défaut
            if (Row == null || Row.Count == 0 || NameFieldWithDefaultValues.Length == 0 || NameField.Length == 0)
            {
                return;
            }

            DataStorage DefaultValues = new DataStorage();

            SqlCommand command = null;
            SqlDataReader Reader = null;
            try
            {
                command = new SqlCommand(selectSql, Database.DBConnection);
                SetCommandTimeout(Database, command);
                if (Database.DbTransaction != null)
                    command.Transaction = Database.DbTransaction;

                for (int i = 0; i < paramNames.Length; i++)
                {
                    command.Parameters.Add(new SqlParameter(paramNames[i], paramValues[i]));
                }

                Reader = command.ExecuteReader();

                // recupere les positions des champs pour les valeurs par défaut
                int count = Reader.FieldCount;
                // Column names are compared after ToLower on both sides, so "FieldName" matches
                // "fieldname". If both parameters name the same column, both ordinals point to it.
                for (int i = 0; i < count; i++)
                {
                    ColName = Reader.GetName(i).ToLower();

                    if (ColName == NameFieldWithDefaultValues.ToLower())
                    {
                        fieldNoWDV = i;
                    }

                    if (ColName == NameField.ToLower())
                    {
                        fieldNo = i;
                    }
                }
                
                // si absence des champs, on abandonne
                if (fieldNoWDV == -1 || fieldNo == -1) return;

                // Each settings record adds one entry to DefaultValues, keyed by column name. A
                // NULL default becomes "", which the AsX converters below then receive.
                while (Reader.Read())
                {
                    ColName = Reader.GetString(fieldNo);
                    if(!Reader.IsDBNull(fieldNoWDV))
                        DefaultValues.Add(ColName, Reader.GetString(fieldNoWDV));
                    else
                        DefaultValues.Add(ColName, "");
                    // The list grows with a leading comma. For example, records for Qty and Label
                    // give ",Qty,Label", and the next steps strip that first comma.
                    fieldsList = fieldsList + "," + ColName;
                }
                // The first reader must be closed before the second ExecuteReader on the same
                // connection, because SqlClient allows only one open reader per connection unless
                // MARS is enabled.
                Reader.Close();

                // An empty settings result means there are no defaults to apply, so the method
                // returns before building a column list that would be empty.
                if (fieldsList.Length == 0) return;

                if (fieldsList.Substring(0, 1) == ",") fieldsList = fieldsList.Substring(1);
                // Gives a select such as "select Qty,Label from T where 1 = 2". It returns no
                // rows, but its schema gives the SQL type of each named column, and the type
                // decides which converter handles the default text.
                command = new SqlCommand("select " + fieldsList + " from " + TableName + " where 1 = 2", Database.DBConnection);
                SetCommandTimeout(Database, command);
                if (Database.DbTransaction != null)
                    command.Transaction = Database.DbTransaction;
                Reader = command.ExecuteReader();

                count = Reader.FieldCount;
                for (int i = 0; i < count; i++)
                {
                    ColName = Reader.GetName(i);
                    // Only columns already present in Row are overwritten. Columns whose type is
                    // not listed in the switch keep their current value in Row.
                    if (Row.ContainsKey(ColName))
                    {
                        switch (Reader.GetDataTypeName(i))
                        {
                            // Entier
                            case "int":
                                // The stored defaults are strings, so each branch asks
                                // DefaultValues for the value in the column's type. For example,
                                // an int column Qty with default text "5" goes through AsInteger.
                                Row.SetValue(ColName, DefaultValues.AsInteger(ColName));
                                break;
                            // Caractere
                            case "char":
                            case "nvarchar":
                            case "nchar":
                            case "varchar":
                                Row.SetValue(ColName, DefaultValues.AsString(ColName));
                                break;
                            // Entier
                            case "bigint":
                                Row.SetValue(ColName, DefaultValues.AsBigInteger(ColName));
                                break;
                            // Entier
                            case "smallint":
                                Row.SetValue(ColName, DefaultValues.AsShort(ColName));
                                break;
                            // Entier
                            case "tinyint":
                                Row.SetValue(ColName, DefaultValues.AsTinyInt(ColName));
                                break;
                            // Bit
                            case "bit":
                                // The bit branch uses the from-string variant because the default
                                // arrived as text rather than as a boolean value.
                                Row.SetValue(ColName, DefaultValues.AsBooleanFromString(ColName));
                                break;
                            // date
                            case "date":
                            case "datetime":
                            case "smalldatetime":
                                Row.SetValue(ColName, DefaultValues.AsDateTime(ColName));
                                break;

                            // decimal 
                            case "decimal":
                            case "money":
                            case "numeric":
                            case "smallmoney":
                                Row.SetValue(ColName, DefaultValues.AsDecimal(ColName));
                                break;

                            // decimal 
                            case "float":
                            case "real":
                                Row.SetValue(ColName, DefaultValues.AsDouble(ColName));
                                break;
                        }

                    }
                }
            }
            catch (Exception ex)
            {
               if (Reader != null && !Reader.IsClosed) Reader.Close();
                if (command != null) command.Dispose();
                throw ex;
            }
            finally
            {
                if (Reader != null && !Reader.IsClosed) Reader.Close();
                if (command != null) command.Dispose();
            }
        }

        /// <summary>
        /// Text-command overload of GetAllRowsData, which also stores NULL dates as
        /// DateTime.MinValue.
        /// </summary>
        static public DataStorage GetAllRowsData(DBDatabase Database, string selectSql, string[] paramNames, object[] paramValues, string[] keysNames)
        {
            return GetAllRowsData(Database, selectSql, paramNames, paramValues, keysNames, CommandType.Text);
        }


        /// <summary>
        /// Same as the full overload with NullDateStoreMinDate set to true.
        /// </summary>
        static public DataStorage GetSingleRow(DBDatabase Database, string selectSql, string[] paramNames, object[] paramValues, string[] keysNames, CommandType typeSQL)
        {
            return GetSingleRow(Database, selectSql, paramNames, paramValues, keysNames, typeSQL, true);
        }

        /// <summary>
        /// Runs selectSql with the given CommandType, so it can be plain text or a stored
        /// procedure. It returns the first row converted by ConvertDataStorageToMemoryRow, or an
        /// empty DataStorage when the result has no rows.
        /// </summary>
        static public DataStorage GetSingleRow(DBDatabase Database, string selectSql, string[] paramNames, object[] paramValues, string[] keysNames, CommandType typeSQL, bool NullDateStoreMinDate)
        {
            DataStorage storage = new DataStorage();

            SqlCommand command = null;
            SqlDataReader Reader = null;

            try
            {
                command = new SqlCommand(selectSql, Database.DBConnection);
                SetCommandTimeout(Database, command);
                if (Database.DbTransaction != null)
                    command.Transaction = Database.DbTransaction;
                command.CommandType = typeSQL;

                // paramNames must not be null. Values are taken from paramValues at the same
                // index.
                for (int i = 0; i < paramNames.Length; i++)
                {
                    command.Parameters.Add(new SqlParameter(paramNames[i], paramValues[i]));
                }

                Reader = command.ExecuteReader();
                if (Reader.Read())
                {
                    storage = ConvertDataStorageToMemoryRow(Reader, NullDateStoreMinDate);
                }
            }
            catch (Exception ex)
            {
               if (Reader != null && !Reader.IsClosed) Reader.Close();
                if (command != null) command.Dispose();
                throw ex;
            }
            finally
            {
                if (Reader != null && !Reader.IsClosed) Reader.Close();
                if (command != null) command.Dispose();
            }

            return storage;
        }


        /// <summary>
        /// Passes an empty key list to the six-argument overload for callers that do not supply
        /// keys.
        /// </summary>
        static public DataStorage GetSingleRow(DBDatabase Database, string selectSql, string[] paramNames, object[] paramValues, CommandType typeSQL)
        {
            return GetSingleRow(Database, selectSql, paramNames, paramValues, new string[0], typeSQL);
        }

        /// <summary>
        /// Same as above, but the caller chooses how NULL dates are stored.
        /// </summary>
        static public DataStorage GetSingleRow(DBDatabase Database, string selectSql, string[] paramNames, object[] paramValues, CommandType typeSQL, bool NullDateStoreMinDate)
        {
            return GetSingleRow(Database, selectSql, paramNames, paramValues, new string[0], typeSQL, NullDateStoreMinDate);
        }

        static public DataStorage GetAllRowsData(DBDatabase Database, string selectSql, string[] paramNames, object[] paramValues, string[] keysNames, CommandType typeSQL)
        {
            return GetAllRowsData(Database, selectSql, paramNames, paramValues, keysNames, typeSQL, true);
        }

        /// <summary>
        /// Reads every row of the result into one outer DataStorage whose values are the per-row
        /// DataStorage objects. The outer key is either a running counter or the concatenated
        /// values of keysNames.
        /// </summary>
        static public DataStorage GetAllRowsData(DBDatabase Database, string selectSql, string[] paramNames, object[] paramValues, string[] keysNames, CommandType typeSQL, bool NullDateStoreMinDate)
        {
            string key;
            SqlDataReader Reader = null;
            SqlCommand command = null;

            DataStorage Storage = new DataStorage();

            try
            {
                int autoInc = 1;
                bool autoKey = false;
                // With no key columns, rows are keyed "1", "2", "3" and so on, in the order the
                // reader returns them.
                if (keysNames == null || keysNames.Length == 0) autoKey = true;

                command = new SqlCommand(selectSql, Database.DBConnection);
                SetCommandTimeout(Database, command);
                if (Database.DbTransaction != null)
                    command.Transaction = Database.DbTransaction;
                command.CommandType = typeSQL;

                // Unlike GetSingleRow, this accepts null paramNames or paramValues and then adds
                // no parameters. This is how GetTableDefinition and the parameterless paths reach
                // it.
                if (paramNames != null && paramValues != null)
                {
                    for (int i = 0; i < paramNames.Length; i++)
                    {
                        command.Parameters.Add(new SqlParameter(paramNames[i], paramValues[i]));
                    }
                }

                Reader = command.ExecuteReader();

                while (Reader.Read())
                {
                    key = "";
                    if (autoKey)
                    {
                        key = autoInc.ToString();
                        autoInc++;
                    }
                    else
                    {
                        for (int i = 0; i < keysNames.Length; i++)
                        {
                            // Key values are concatenated with no separator. For example, key
                            // columns A=1 and B=23 give the key "123". GetOrdinal throws if a name
                            // in keysNames is not a result column, and a NULL key value adds an
                            // empty string.
                            key += Convert.ToString(Reader.GetValue(Reader.GetOrdinal(keysNames[i])));
                        }
                    }
                    // Each row gets its own DataStorage from ConvertDataStorageToMemoryRow. NULL
                    // handling for every column follows NullDateStoreMinDate and the type rules
                    // there.
                    Storage.Add(key, ConvertDataStorageToMemoryRow(Reader, NullDateStoreMinDate));
                }
            }
            catch (Exception ex)
            {
                if (Reader != null && !Reader.IsClosed) Reader.Close();
                if (command != null) command.Dispose();
                throw ex;
            }
            finally
            {
                if (Reader != null && !Reader.IsClosed) Reader.Close();
                if (command != null) command.Dispose();
            }

            return Storage;
        }

        /// <summary>
        /// Parameterless form; the null arrays are replaced with empty ones by the overload below.
        /// </summary>
        static public object GetSingleValue(DBDatabase Database, string selectSql, CommandType typeSQL)
        {
            return GetSingleValue(Database, selectSql, null, null, typeSQL);
        }

        /// <summary>
        /// Returns the first column of the first row, or null when the query returns no rows. A SQL
        /// NULL comes back as DBNull.Value, which ValueString, ValueInt and the other helpers
        /// accept.
        /// </summary>
        static public object GetSingleValue(DBDatabase Database, string selectSql, string[] paramNames, object[] paramValues, CommandType typeSQL)
        {
            object value = null;
            SqlCommand command = null;
            SqlDataReader Reader = null;

            try
            {
                // Null parameter arrays are turned into empty arrays so the loop below runs zero
                // times instead of failing on Length.
                if (paramNames == null) paramNames = new string[0];
                if (paramValues == null) paramValues = new object[0];
                command = new SqlCommand(selectSql, Database.DBConnection);
                SetCommandTimeout(Database, command);
                command.CommandType = typeSQL;
                if (Database.DbTransaction != null)
                    command.Transaction = Database.DbTransaction;

                for (int i = 0; i < paramNames.Length; i++)
                {
                    command.Parameters.Add(new SqlParameter(paramNames[i], paramValues[i]));
                }

                Reader = command.ExecuteReader();

                if (Reader.Read())
                {
                    value = Reader.GetValue(0);
                }
            }
            catch (Exception ex)
            {
                if (Reader != null && !Reader.IsClosed) Reader.Close();
                if (command != null) command.Dispose();
                throw ex;
            }
            finally
            {
                if (Reader != null && !Reader.IsClosed) Reader.Close();
                if (command != null) command.Dispose();
            }

            return value;
        }

        /// <summary>
        /// Collects the first column of every row, in reader order, into an ArrayList of boxed
        /// values. NULLs are kept as DBNull.Value entries rather than being skipped, and an empty
        /// result gives an empty list.
        /// </summary>
        static public ArrayList GetEntityValues(DBDatabase Database, string selectSql, string[] paramNames, object[] paramValues)
        {
            ArrayList string_list = new ArrayList();

            SqlCommand command = null;
            SqlDataReader Reader = null;

            try
            {
                command = new SqlCommand(selectSql, Database.DBConnection);
                SetCommandTimeout(Database, command);
                if (Database.DbTransaction != null)
                    command.Transaction = Database.DbTransaction;

                // paramNames must not be null here, unlike in GetSingleValue.
                for (int i = 0; i < paramNames.Length; i++)
                {
                    command.Parameters.Add(new SqlParameter(paramNames[i], paramValues[i]));
                }

                Reader = command.ExecuteReader();

                while (Reader.Read())
                {
                    string_list.Add(Reader[0]);
                }
            }
            catch (Exception ex)
            {
                if (Reader != null && !Reader.IsClosed) Reader.Close();
                if (command != null) command.Dispose();
                throw ex;
            }
            finally
            {
                if (Reader != null && !Reader.IsClosed) Reader.Close();
                if (command != null) command.Dispose();
            }

            return string_list;
        }

        /// <summary>
        /// null and DBNull.Value both give ""; any other value goes through Convert.ToString, so
        /// the number 5 gives "5".
        /// </summary>
        static public string ValueString(object val)
        {
            if (val == null || val == DBNull.Value)
                return "";
            else
                return Convert.ToString(val);
        }

        /// <summary>
        /// null and DBNull.Value give DateTime.MinValue, the same sentinel that
        /// ConvertDataStorageToMemoryRow stores for NULL dates by default.
        /// </summary>
        static public DateTime ValueDatetime(object val)
        {
            if (val == null || val == DBNull.Value)
                return DateTime.MinValue;
            else
                return Convert.ToDateTime(val);
        }

        /// <summary>
        /// null and DBNull.Value give 0. Other values go through Convert.ToInt32, which throws on
        /// strings that are not integers or numbers outside the int range.
        /// </summary>
        static public int ValueInt(object val)
        {
            if (val == null || val == DBNull.Value)
                return 0;
            else
                return Convert.ToInt32(val);
        }

        /// <summary>
        /// null and DBNull.Value give false; other values go through Convert.ToBoolean.
        /// </summary>
        static public bool ValueBool(object val)
        {
            if (val == null || val == DBNull.Value)
                return false;
            else
                return Convert.ToBoolean(val);
        }


        /// <summary>
        /// Turns text into a boolean. After ToUpper, "1", "VRAI" and "TRUE" give true, so "true"
        /// and "Vrai" also match. Every other text, including null, "0" and "yes", gives false.
        /// </summary>
        static public bool ExtractBoolValue(string val)
        {
            bool valBool = false;

            if (val != null)
            {

                switch (val.ToUpper())
                {
                    case "1":
                    case "VRAI":
                    case "TRUE":
                        valBool = true;
                        break;
                }

            }

            return valBool;
        }

        /// <summary>
        /// The value is converted to double first and then cast to float. Values outside the float
        /// range therefore become infinity instead of throwing.
        /// </summary>
        static public float ValueFloat(object val)
        {
            if (val == null || val == DBNull.Value)
                return 0F;
            else
                return (float)Convert.ToDouble(val);
        }

        /// <summary>
        /// null and DBNull.Value give 0m; other values go through Convert.ToDecimal.
        /// </summary>
        static public decimal ValueDecimal(object val)
        {
            if (val == null || val == DBNull.Value)
                return new decimal(0);
            else
                return Convert.ToDecimal(val);
        }


        /// <summary>
        /// Retourn le schema d'une table
        /// </summary>
        static public DataStorage GetTableDefinition(DBDatabase Database, string TableName, bool forceReload)
        {
            // Returns the placeholder row for TableName, which has one key per column. InsertRow
            // and UpdateRow use it to decide which DataStorage keys are real columns.
            DataStorage rowData = new DataStorage();

            // The placeholder row is rebuilt when forceReload is set or the table has not been
            // seen yet. Otherwise the cached row is used, so changes to the table's columns are
            // missed until a reload.
            if (forceReload || !TablesDefinition.ContainsKey(TableName))
            {
                // "where 1 = 2" returns no rows, so only the column list and types are fetched,
                // whatever the size of the table.
                string sqlRow = "select * from " + TableName + " where 1 = 2";
                HelperDataStorage.GetRowDefinitionEx(Database, sqlRow, rowData);

                // AddOrSet replaces an existing entry, which lets a forced reload overwrite the
                // stale definition.
                TablesDefinition.AddOrSet(TableName, rowData);
            }
            else
            {
                rowData = TablesDefinition.AsDataStorage(TableName);
            }

            // The flag is set on the returned storage on both paths, whether it was freshly built
            // or taken from the cache.
            rowData.LockedForWrite = true;
            return rowData;
        }

        /// <summary>
        /// Compares the keys of MemData with the columns in DatabaseData. For example, MemData {Id,
        /// Name, Extra} against table columns Id and Name gives fieldsCommun [Id, Name], allfields
        /// "Id,Name" and allFieldsFound false. The order follows MemData's keys.
        /// </summary>
        static public void FindCommonFields(ref DataStorage MemData, ref DataStorage DatabaseData, ref List<string> fieldsCommun, ref string allfields, ref bool allFieldsFound)
        {
            // All three output values are reset here, so a second call, as in InsertRow after a
            // reload, does not append to the first call's results.
            fieldsCommun = new List<string>();
            allfields = "";
            allFieldsFound = true;
            foreach (string curfield in MemData.Keys)
            {
                if (DatabaseData.ContainsKey(curfield))
                {
                    fieldsCommun.Add(curfield);
                    if (allfields.Length > 0) allfields = allfields + ",";
                    allfields = allfields + curfield;
                }
                else
                {
                    allFieldsFound = false;
                }
            }
        }

        /// <summary>
        /// Inserts the keys of Data that are real columns of TableName and returns the new identity
        /// value. It returns 0 when keyIdentity is empty. Keys of Data that are still not columns
        /// after a reload are left out of the insert.
        /// </summary>
        static public int InsertRow(DBDatabase Database, string TableName, string keyIdentity, DataStorage Data)
        {
            int insertId = 0;

            string sqlSelect = "";
            string allfields = "";
            bool allFieldsFound = true;
            List<string> fieldsCommun = new List<string>();

            DataStorage tableDef = GetTableDefinition(Database, TableName, false);
            FindCommonFields(ref Data, ref tableDef, ref fieldsCommun, ref allfields, ref allFieldsFound);

            // A key missing from the cached definition may belong to a column added since the
            // cache was filled. The definition is therefore reloaded once, and the common fields
            // are worked out again.
            if (!allFieldsFound)
            {
                tableDef = GetTableDefinition(Database, TableName, true);
                FindCommonFields(ref Data, ref tableDef, ref fieldsCommun, ref allfields, ref allFieldsFound);
            }

            // The select lists only the common columns and returns no rows. SqlCommandBuilder
            // derives an INSERT with one parameter per column from it.
            sqlSelect = "select " + allfields + " from " + TableName + " where 1 = 2";
            // This constructor binds the command to Database.DbTransaction directly, even when
            // that transaction is null.
            SqlCommand command = new SqlCommand(sqlSelect, Database.DBConnection, Database.DbTransaction);
            SetCommandTimeout(Database, command);

            // => code from : http://msdn.microsoft.com/en-us/library/a7h894hf(VS.80).aspx
            // use automatic command to insert

            SqlDataAdapter da = new SqlDataAdapter(command);
            SqlCommandBuilder builder = new SqlCommandBuilder(da);
            SqlCommand insertCommand = builder.GetInsertCommand();
            insertCommand.UpdatedRowSource = UpdateRowSource.Both;
            insertCommand.Connection = null;

            // The generated insert is copied into a new command on the same connection and
            // transaction. This is the command the adapter runs below, so the insert takes part in
            // the caller's transaction.
            SqlCommand transactionInsertCommand = new SqlCommand();
            SetCommandTimeout(Database, transactionInsertCommand);
            transactionInsertCommand.CommandText = insertCommand.CommandText;
            transactionInsertCommand.Connection = Database.DBConnection;
            transactionInsertCommand.Transaction = Database.DbTransaction;
            foreach (SqlParameter myParam in insertCommand.Parameters)
            {
                // Each parameter keeps its type, size, precision, scale and SourceColumn.
                // SourceColumn is what lets the adapter fill the value from the matching DataRow
                // column during Update.
                transactionInsertCommand.Parameters.Add(new SqlParameter(myParam.ParameterName, myParam.SqlDbType, myParam.Size, myParam.Direction, myParam.IsNullable, myParam.Precision, myParam.Scale, myParam.SourceColumn, myParam.SourceVersion, myParam.Value));
            }

            da.InsertCommand = transactionInsertCommand;

            // if the table got an auto-increment column, we add an instruction to the SQL
            if (!string.IsNullOrEmpty(keyIdentity))
            {
                // With keyIdentity "Id" and columns "Id,Name", this appends ";select Id,Name from
                // T where Id = scope_identity()". The adapter copies the returned row back into
                // the inserted DataRow, which is how dr["Id"] gets the new value.
                da.InsertCommand.CommandText = da.InsertCommand.CommandText + ";select " + allfields + " from " + TableName + " where " + keyIdentity + " = scope_identity()";
            }

            // Fill runs the "where 1 = 2" select, so dt gets the column structure and no rows.
            DataTable dt = new DataTable();
            // fill the dataTable to get the struture
            da.Fill(dt);

            // add a new row
            DataRow dr = dt.NewRow();
            // Only common fields are assigned. A null value becomes DBNull.Value because a DataRow
            // cannot hold a CLR null.
            foreach (string Key in fieldsCommun)
            {
                object Val = Data.AsObject(Key);
                if (Val == null)
                    dr[Key] = System.DBNull.Value;
                else
                    dr[Key] = Val;
            }
            // Update sends the single Added row through InsertCommand, and AcceptChanges then
            // marks it Unchanged.
            dt.Rows.Add(dr);

            // and update
            da.Update(dt);
            dt.AcceptChanges();

            if (!string.IsNullOrEmpty(keyIdentity))
            {
                // The unboxing cast needs the identity column to come back as int. The column must
                // also be one of the common fields, meaning a key of Data, for dr to have it.
                insertId = (int)dr[keyIdentity];
            }

            return insertId;
        }


        /// <summary>
        /// Builds and runs "update T set ... where ..." from the keys of Data that are columns of
        /// TableName. Key columns are left out of the SET list. It returns the number of rows
        /// affected, or 0 when there is nothing to set, in which case no statement is run.
        /// </summary>
        static public int UpdateRow(DBDatabase Database, string TableName, string[] keyNames, object[] keyValues, DataStorage Data)
        {
            SqlParameter Param = null;
            string sqlSelect = "";
            string sqlRow = "";
            string fieldKey = "";
            string setValues = "";
            string sqlUpdate = "";
            int result = 0;
            bool FieldIsaKey = false;
            string fieldName = "";
            object Val;
            bool allFieldsFound = true;

            List<string> fieldsCommun = new List<string>();
            List<string> FieldsNames = new List<string>();

            // clean keyNames
            for (int k = 0; k<keyNames.Length; k++ )
            {
                // When HelperString.Left gives "@" for the first character, it is dropped. This
                // changes the caller's keyNames array in place, so "@Id" becomes "Id" for the
                // caller too.
                if (HelperString.Left(keyNames[k], 1) == "@") keyNames[k] = keyNames[k].Substring(1);
            }

            for (int k = 0; k < keyNames.Length; k++)
            {
                if (k > 0) sqlRow += " and ";
                fieldKey = keyNames[k];

                // For keys Id and Code this builds "Id=@Id and Code=@Code". Every key is joined
                // with AND.
                sqlRow += fieldKey + "=@" + fieldKey;
            }

            // récuperation des définitions de la table
            DataStorage tableDef = GetTableDefinition(Database, TableName, false);
            // The same cached-then-reload lookup as InsertRow, finding which keys of Data are real
            // columns.
            FindCommonFields(ref Data, ref tableDef, ref fieldsCommun, ref sqlSelect, ref allFieldsFound);
            // si tous les champs ne sont pas der la table, on recharge une definition a jour
            if (!allFieldsFound)
            {
                tableDef = GetTableDefinition(Database, TableName, true);
                FindCommonFields(ref Data, ref tableDef, ref fieldsCommun, ref sqlSelect, ref allFieldsFound);
            }

            // recuperation des noms de colonnes
            foreach (string Key in fieldsCommun)
            {
                fieldName = Key;
                // si la colonne n'est pas une clé
                FieldIsaKey = false;
                // Key names are compared case-insensitively, so a Data key "ID" is treated as the
                // key "Id" and kept out of the SET list.
                for (int k = 0; k < keyNames.Length; k++)
                {
                    fieldKey = keyNames[k];
                    if (fieldKey.ToLower() == fieldName.ToLower())
                    {
                        FieldIsaKey = true;
                        break;
                    }
                }
                if (!FieldIsaKey)
                {
                    // on l'ajoute pour la mise à jour
                    FieldsNames.Add(fieldName);

                    if (setValues.Length > 0) setValues += ",";
                    setValues += fieldName + " = @" + fieldName;
                }
            }

            // pas de colonne a mettre à jour => on sort
            if (setValues.Length > 0)
            {
                // For example, Data {Id, Name, Qty} with keyNames ["@Id"] gives "update T set Name
                // = @Name,Qty = @Qty where Id=@Id".
                sqlUpdate = "update " + TableName + " set " + setValues + " where " + sqlRow;
                SqlCommand updater = new SqlCommand(sqlUpdate, Database.DBConnection, Database.DbTransaction);
                SetCommandTimeout(Database, updater);

                for (int i = 0; i < FieldsNames.Count; i++)
                {
                    fieldName = FieldsNames[i];
                    Val = Data.AsObject(fieldName);
                    // A null value is sent as DBNull.Value so the column is set to SQL NULL.
                    if (Val == null)
                        Val = System.DBNull.Value;

                    Param = new SqlParameter("@" + fieldName, Val);
                    updater.Parameters.Add(Param);
                }

                for (int k = 0; k < keyNames.Length; k++)
                {
                    // Key values are paired with keyNames by index, so keyValues needs at least as
                    // many entries as keyNames.
                    Param = new SqlParameter("@" + keyNames[k], keyValues[k]);
                    updater.Parameters.Add(Param);
                }

                result = updater.ExecuteNonQuery();
            }

            return result;
        }

        /// <summary>
        /// Only a CLR null is replaced; DBNull.Value is returned unchanged.
        /// </summary>
        static public object ValueIfNull(object val, object DefaultValue)
        {
            return (val != null ? val : DefaultValue);
        }

        /// <summary>
        /// Returns the name of the integer identity column of the named table, or "" when none is
        /// found. The match is on TABLE_NAME only, so when several schemas have a table with that
        /// name, the first row returned wins.
        /// </summary>
        public static string GetIdentityColumn(DBDatabase Database, string tableName)
        {
            // COLUMNPROPERTY with 'isIdentity' picks identity columns, and the DATA_TYPE filter
            // keeps only the four integer types. The table name goes in as the @name parameter.
            string sqlSelect = " SELECT	" +
                            "t.TABLE_NAME  AS TableName, " +
                            "c.COLUMN_NAME AS ColumnName " +
                            " FROM	INFORMATION_SCHEMA.COLUMNS AS c " +
                            "      INNER JOIN INFORMATION_SCHEMA.TABLES AS t ON c.TABLE_SCHEMA = t.TABLE_SCHEMA AND c.TABLE_NAME = t.TABLE_NAME " +
                            " WHERE	COLUMNPROPERTY(OBJECT_ID(t.TABLE_SCHEMA + '.' + t.TABLE_NAME), c.COLUMN_NAME, 'isIdentity') = 1 " +
                            " AND	c.DATA_TYPE IN ('bigint', 'int', 'smallint', 'tinyint') " +
                            " AND	t.TABLE_NAME = @name ";

            DataStorage row = GetSingleRow(Database, sqlSelect, new string[] { "@name" }, new object[] { tableName }, CommandType.Text);
            // GetSingleRow returns an empty storage when no row matches, so a Count of 0 means the
            // table has no such identity column.
            if (row.Count > 0)
            {
                return row.AsString("ColumnName");
            }
            return "";
        }


         /// <summary>
         /// The statement is built from the table name and run on the connection within the
         /// current transaction, if any.
         /// </summary>
         public static bool SetTableIdentityInsert(DBDatabase Database, string tableName, bool ON)
         {
             // For table Orders with ON true this runs "set identity_insert Orders ON". SQL Server
             // allows only one table per session to have IDENTITY_INSERT on at a time.
             string command = "set identity_insert " + tableName + " " + (ON ? "ON" : "OFF");
 
             using (SqlCommand cmd = new SqlCommand(command, Database.DBConnection))
             {
                 SetCommandTimeout(Database, cmd);
                 if (Database.DbTransaction != null)
                     cmd.Transaction = Database.DbTransaction;
                 cmd.ExecuteNonQuery();
               
             }
            
            // Always returns true on return; a failure surfaces as an exception from
            // ExecuteNonQuery.
            return true;
        }

        /// <summary>
        /// Replaces identityColumn with a plain int NOT NULL column of the same name that keeps the
        /// existing values. It does this in five statements run in a fixed order. An empty
        /// identityColumn returns true without running anything.
        /// </summary>
        public static bool RemoveTableIdentityColumn(DBDatabase Database, string tableName, string identityColumn)
        {
            string sql = "";
            string tmpColumn = "";
            string currentDatabase = "";

            if( string.IsNullOrEmpty(identityColumn))
            {
                return true;
            }

            currentDatabase = Database.DBConnection.Database;

            // For identityColumn "Id" the work column is "tmp_new_field_Id", which the last step
            // renames back to "Id".
            tmpColumn = "tmp_new_field_" + identityColumn;

            // A name containing "#" is treated as a temporary table, and the connection switches
            // to TEMPDB for the steps that follow.
            if( tableName.Contains("#"))
            {
                // change de database pour les tables temporaires
                Database.DBConnection.ChangeDatabase("TEMPDB");
            }


            // ajoute une colonne
            sql = "ALTER TABLE " + tableName + " ADD " + tmpColumn + " int NULL" + "\r\n";
            // ADD puts the new column at the end of the table, so the rebuilt column no longer
            // sits in its old position.
            ExecuteCommandNonQuery(Database , sql );

            // update la nouvelle colonne avec les valeurs de l'ancienne
            sql =  "UPDATE " + tableName + " SET " +tmpColumn+ " = " + identityColumn + "\r\n";
            ExecuteCommandNonQuery(Database, sql);

            // set NOT NULL sur la nouvelle colonne
            sql = "ALTER TABLE " + tableName + " ALTER COLUMN " + tmpColumn + " int NOT NULL " + "\r\n";
            // NOT NULL can only be set after the UPDATE has copied a value into every row; before
            // that the new column is all NULL.
            ExecuteCommandNonQuery(Database, sql);

            // supprime l'ancienne colonne
            sql =  "ALTER TABLE " + tableName + " DROP COLUMN " + identityColumn + "\r\n";
            // The old column is dropped only after its values are copied, and before the rename so
            // the name is free.
            ExecuteCommandNonQuery(Database, sql);

            // repasser un rename de la nouvelle colonne avec l'ancien nom
            sql = "EXEC sp_rename '" + tableName + "." + tmpColumn + "','" + identityColumn + "', 'COLUMN'" + "\r\n";
            // sp_rename takes the 'table.column' form for its first argument and the bare new name
            // for its second, with 'COLUMN' as the object type.
            ExecuteCommandNonQuery(Database, sql);
            
            // restaure la database s'il y a eu un changement
            if( string.Compare( currentDatabase, Database.DBConnection.Database,  true) != 0)
            {
                Database.DBConnection.ChangeDatabase(currentDatabase);
            }
            return true;
        }

        /// <summary>
        /// Runs one statement, joined to the current transaction if there is one. It returns
        /// ExecuteNonQuery's count, which is the rows affected by INSERT, UPDATE or DELETE and -1
        /// for statements such as ALTER TABLE.
        /// </summary>
        public static int ExecuteCommandNonQuery(DBDatabase Database, string sqlExecute)
        {
            int result = 0;
            using (SqlCommand command = new SqlCommand(sqlExecute, Database.DBConnection))
            {
                SetCommandTimeout(Database, command);
                if (Database.DbTransaction != null)
                    command.Transaction = Database.DbTransaction;

                result = command.ExecuteNonQuery();
             }
            return result;
        }

        /// <summary>
        /// Parameterised form. paramNames must not be null, and values come from paramValues at the
        /// same index.
        /// </summary>
        public static int ExecuteCommandNonQuery(DBDatabase Database, string sqlExecute, string[] paramNames, object[] paramValues, CommandType typeSQL)
        {
            int result = 0;
            using (SqlCommand command = new SqlCommand(sqlExecute, Database.DBConnection))
            {
                SetCommandTimeout(Database, command);
                if (Database.DbTransaction != null)
                    command.Transaction = Database.DbTransaction;
                command.CommandType = typeSQL;

                for (int i = 0; i < paramNames.Length; i++)
                {
                    command.Parameters.Add(new SqlParameter(paramNames[i], paramValues[i]));
                }
                result = command.ExecuteNonQuery();
            }
            return result;
        }

        public static SqlCommand GetPreparedCommand(DBDatabase Database, string sqlCommand, string[] paramNames, SqlDbType[] paramTypes, CommandType typeSQL)
        {
            return GetPreparedCommand(Database, sqlCommand, paramNames, paramTypes, null, typeSQL);
        }

        /// <summary>
        /// Returns a prepared command whose parameters have names and types but no values. The
        /// caller sets each Parameters[i].Value, executes the command, and owns and disposes it.
        /// </summary>
        public static SqlCommand GetPreparedCommand(DBDatabase Database, string sqlCommand, string[] paramNames, SqlDbType[] paramTypes, int[] paramSizes, CommandType typeSQL)
        {
            SqlCommand command = new SqlCommand(sqlCommand, Database.DBConnection);
            SetCommandTimeout(Database, command);
            if (Database.DbTransaction != null)
                command.Transaction = Database.DbTransaction;
            command.CommandType = typeSQL;

            for (int i = 0; i < paramNames.Length; i++)
            {
                // A size is applied only when paramSizes is given and the entry is above 0.
                // SqlClient's Prepare expects variable-length types such as nvarchar to have a
                // non-zero size.
                if (paramSizes != null && paramSizes[i] > 0)
                    command.Parameters.Add(new SqlParameter(paramNames[i], paramTypes[i], paramSizes[i]));
                else
                    command.Parameters.Add(new SqlParameter(paramNames[i], paramTypes[i]));
            }
            // Prepare sends the statement to the server once, so the same command can be run again
            // with new parameter values.
            command.Prepare();

            return command;
        }


        /// <param name="sqlInsert">must contains ;select id = scope_identity()\r\n if the id is used</param>
        public static int InsertRowGetIdentity(DBDatabase Database, string sqlInsert, string[] paramNames, object[] paramValues, CommandType typeSQL)
        {
            int result = 0;
            SqlDataReader reader = null;

            try
            {
                // The suffix is added when "scope_identity" is absent (-1) or begins the text (0).
                // For example, "insert into T(a) values(@a)" becomes "insert into T(a)
                // values(@a);select id = scope_identity();".
                if (sqlInsert.IndexOf("scope_identity", StringComparison.InvariantCultureIgnoreCase) < 1)
                    sqlInsert += ";select id = scope_identity();";
                using (SqlCommand command = new SqlCommand(sqlInsert, Database.DBConnection))
                {
                    SetCommandTimeout(Database, command);
                    if (Database.DbTransaction != null)
                        command.Transaction = Database.DbTransaction;
                    command.CommandType = typeSQL;

                    // ajoute les params
                    for (int i = 0; i < paramNames.Length; i++)
                    {
                        command.Parameters.Add(new SqlParameter(paramNames[i], paramValues[i]));
                    }
                    // et execute
                    reader = command.ExecuteReader();
                    // Reads the first column of the first result row, the scope_identity value.
                    // Convert.ToInt32 turns its numeric result into an int; with no rows the
                    // result stays 0.
                    if (reader.Read())
                        result = Convert.ToInt32(reader.GetValue(0));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The reader is closed here. The using block has already disposed the command.
                if (reader != null) reader.Close();
            }

            return result;
        }


        /// <summary>
        /// With no field list this gives "select * from T where 1 = 2"; with "a,b" it gives "select
        /// a,b from T where 1 = 2". Either way the query returns no rows, only the schema.
        /// </summary>
        private static string SQLRowDefinition(string TableName, string fieldsList)
        {
            return "select " + (string.IsNullOrEmpty(fieldsList) ? "*" : fieldsList) + " from " + TableName + " where 1 = 2";
        }

        /// <summary>
        /// Same as the overload below with an empty field list, so every column is included.
        /// </summary>
        public static DataStorage GetTableRowDefinition(DBDatabase Database, string TableName, string[] PrimaryKeys, string IdentityColumn)
        {
            return GetTableRowDefinition(Database, TableName, PrimaryKeys, IdentityColumn, "");
        }

        /// <summary>
        /// Builds a fresh placeholder row for the table on every call, without using either cache.
        /// </summary>
        public static DataStorage GetTableRowDefinition(DBDatabase Database, string TableName, string[] PrimaryKeys, string IdentityColumn, string fieldsList)
        {
            DataStorage tableDefinition = new DataStorage();
            GetRowDefinitionEx(Database, SQLRowDefinition(TableName, fieldsList), tableDefinition);
            return tableDefinition;
        }

        public static void SetCommandTimeout(DBDatabase Database, SqlCommand command)
        {
            // Only ever raises the timeout. For example, QueryTimeout 120 sets 120, while
            // QueryTimeout 10 leaves a new command at SqlCommand's default of 30 seconds.
            if (Database.QueryTimeout > command.CommandTimeout ) command.CommandTimeout = Database.QueryTimeout;
        }


        /// <summary>
        /// Tronque des valeurs trop longues
        /// </summary>
        public static void TruncateChampValues(DBDatabase Database, string tableName, ref DataStorage RowValues)
        {
            // Cuts char, varchar, nchar and nvarchar values in RowValues down to their column's
            // maximum length, changing RowValues in place. A null or empty RowValues is left as it
            // is.
            if (RowValues != null && RowValues.Count > 0)
            {
                // Reads the cached INFORMATION_SCHEMA definition, building it on first use. The
                // first argument true asks for caching and the second, false, means no reload.
                DataStorage schema = GetTableDefinition(Database, tableName, true, false);
                if (schema != null)
                {

                    object val = "";
                    DataStorage currentCol;
                    int maxLength;
                    string currentValue;

                    foreach (string colName in schema.Keys)
                    {
                        if (RowValues.ContainsKey(colName))
                        {
                            currentCol = schema.AsDataStorage(colName);

                            // DATA_TYPE is lowercased before matching, and only the four character
                            // types are checked. Every other column keeps its value.
                            switch (currentCol.AsString("DATA_TYPE").ToLower())
                            {
                                case "varchar":
                                case "nvarchar":
                                case "char":
                                case "nchar":
                                    val = RowValues.AsObject(colName);

                                    if (val != null && val != System.DBNull.Value)
                                    {
                                        maxLength = currentCol.AsInteger("CHARACTER_MAXIMUM_LENGTH");
                                        currentValue = Convert.ToString(val);

                                        // For varchar(10) holding "abcdefghijkl" (12 characters),
                                        // the value becomes "abcdefghij". Max types report a
                                        // CHARACTER_MAXIMUM_LENGTH of -1, so the check above skips
                                        // them.
                                        if (maxLength > 0 && currentValue.Length > maxLength)
                                        {
                                            currentValue = HelperString.Left(currentValue, maxLength);
                                            RowValues.SetValue(colName, currentValue);
                                        }
                                    }
                                    break;
                            }
                        }
                    }

                }
            }

        }


        /// <summary>
        /// Returns the INFORMATION_SCHEMA.COLUMNS rows for tableName, keyed by COLUMN_NAME, with
        /// each value holding that column's schema fields such as DATA_TYPE. They are taken from
        /// TablesInformationSchema when present and queried otherwise.
        /// </summary>
        static public DataStorage GetTableDefinition(DBDatabase Database, string tableName, bool cacheDefinitions, bool forceReload)
        {
            DataStorage rowData = null;

            // si on force le rechargement des définitions permet de rafraichir les metas de table sans avoir a redéemarer
            if (forceReload)
            {
                // Removing the entry first makes the lookup below miss, so the definition is read
                // again from the server.
                if (TablesInformationSchema.ContainsKey(tableName)) TablesInformationSchema.Remove(tableName);
            }
            // recherche dans le cache
            if (TablesInformationSchema.ContainsKey(tableName))
                rowData = TablesInformationSchema.AsDataStorage(tableName);
            else
            {
                string sql = " select *" +
                    " from INFORMATION_SCHEMA.COLUMNS" +
                    " where table_name = @table_name";

                // Keying the rows by COLUMN_NAME lets TruncateChampValues look up a column's
                // schema row by the same name it has in the data.
                rowData = HelperDataStorage.GetAllRowsData(Database, sql, new string[] { "@table_name" }, new object[] { tableName }, new string[] { "COLUMN_NAME" });

                // The result is stored only when cacheDefinitions is true. A table with no
                // matching columns is cached as an empty storage, and later calls return it until
                // forceReload is used.
                if (rowData != null && cacheDefinitions) TablesInformationSchema.Add(tableName, rowData);
            }

            return rowData;
        }

        /// <summary>
        /// Converts the fields collection into a DataStorage with f as the key and v_object as the
        /// value. A null or empty collection returns null rather than an empty storage.
        /// </summary>
        public static DataStorage ConvertLanvoRoFieldsToDataStorage(LanvoRo_Fields fields)
        {
            DataStorage storage = null;
            if (fields != null && fields.Count > 0)
            {
                storage = new DataStorage();
                for (int i = 0; i < fields.Count; i++)
                {
                    string fieldName = fields[i].f;
                    // Entries with a null or empty f are skipped. When f repeats, the first
                    // entry's v_object is kept and the rest are ignored.
                    if(!string.IsNullOrEmpty(fieldName) && !storage.ContainsKey(fieldName))
                        storage.Add(fieldName, fields[i].v_object);
                }
            }

            return storage;
        }
    }
}
