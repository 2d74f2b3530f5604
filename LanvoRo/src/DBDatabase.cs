using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Data;
using System.Data.SqlClient;
using System.Xml;
using NLog;

namespace LanvoRo
{
    /// <summary>
    /// DB Util class responsible to low level database operations
    /// </summary>
    public class DBDatabase : IDisposable
    {
        /// <summary>
        /// Set on both Dispose paths, so a second Dispose does nothing.
        /// </summary>
        private bool _isDisposed;

        /// <summary>
        /// Command execution type 
        /// </summary>
        public enum ExecutionTypeEnum
        {
            ExecuteNonQuery,
            ExecuteScalar,
            ExecuteDataTable,
            ExecuteDataTableWithSchema,
            ExecuteReader,
            ExecuteXmlReader,
            ExecuteDataSet,
            ExecuteDataSetWithSchema
        }

        /// <summary>
        /// Returned when the row was modified by someone else
        /// </summary>
        private const int LINE_MODIFIED_BY_SOMEONE_ELSE = -2;

        private NLog.Logger _AppLogger;



        private ExecutionTypeEnum _executionType;
        private string _infoEX;
        /// <summary>
        /// Holds at most one open transaction. BeginTransaction does nothing while it is set, and
        /// SetDatabaseParams enlists every command built here in it.
        /// </summary>
        private SqlTransaction _dbTransaction;
        private SqlConnection _dbConnection;
        private string _lastError;
        /// <summary>
        /// Zero unless assigned. SqlCommand.CommandTimeout reads zero as no limit.
        /// </summary>
        private int _QueryTimeout;
        private int _ConnectionTimeout;

        #region "Public Properties"

        /// <summary>
        /// Determines the Current Execution Type
        /// </summary>
        public ExecutionTypeEnum ExecutionType
        {
            get { return _executionType; }
            set { _executionType = value; }
        }

        /// <summary>
        /// Need to have it for compatibility reasons with AIS 2
        /// </summary>
        public string InfoEX
        {
            get { return _infoEX; }
            set { _infoEX = value; }
        }

        /// <summary>
        /// The Database on that Database object executes commands.
        /// </summary>
        public SqlTransaction DbTransaction
        {
            get { return _dbTransaction; }
            set { _dbTransaction = value; }
        }

        /// <summary>
        /// Database Connection
        /// </summary>
        public SqlConnection DBConnection
        {
            get { return _dbConnection; }
            set { _dbConnection = value; }
        }

        /// <summary>
        /// Database last error
        /// </summary>
        public string LastError
        {
            get { return _lastError; }
            set { _lastError = value; }
        }

        /// <summary>
        /// Application Logger
        /// </summary>
        public NLog.Logger AppLogger
        {
            get
            {
                // Falls back to a logger that discards output, so callers never get null here.
                if (_AppLogger == null)
                    _AppLogger = LogManager.CreateNullLogger();
                return _AppLogger;
            }
            set { _AppLogger = value; }
        }

        /// <summary>
        /// Command timeout in seconds. 
        /// </summary>
        public int QueryTimeout
        {
            get { return _QueryTimeout; }
            set { _QueryTimeout = value; }
        }

        /// <summary>
        /// Connection timeout in seconds
        /// </summary>
        public int ConnectionTimeout
        {
            get { return _ConnectionTimeout; }
            set { _ConnectionTimeout = value; }
        }

        private string _connectionString = "";
        #endregion



        #region "Constructors"

        public DBDatabase()
        {
        }
        /// <summary>
        /// Opens the connection at once, so connection errors surface from the constructor before
        /// QueryTimeout is assigned. Commands read QueryTimeout only when they are configured, so
        /// this order does not affect them.
        /// </summary>
        public DBDatabase(DatabaseConfiguration config)
        {
            Open(config.connectionstring);
            QueryTimeout = config.query_timeout;
        }

        #endregion



        #region "DBDatabase connection support methods"
        /// <summary>
        /// Database ConnectionString
        /// </summary>
        public string ConnectionString
        {
            get
            {
                return _connectionString;
            }
        }

        /// <summary>
        /// Opens a Database connection.
        /// </summary>
        public void Open(string connectionString)
        {
            // Stored before Close, so ConnectionString already reports the new value. Close rolls
            // back and disposes any previous connection before the new one is opened.
            _connectionString = connectionString;

            Close();

            DBConnection = new System.Data.SqlClient.SqlConnection(this.ConnectionString);
            DBConnection.Open();
        }

        /// <summary>
        /// Closes a database connection.
        /// </summary>
        public void Close()
        {
            // A pending transaction is rolled back before the connection closes, so uncommitted
            // work is undone first. Any error while rolling back or closing is discarded.
            if (DBConnection != null)
                if (DBConnection.State != System.Data.ConnectionState.Closed)
                {
                    try
                    {
                        this.RollbackTransaction();
                        DBConnection.Close();
                        DBConnection.Dispose();
                        DBConnection = null; //in case we try to close one more time.
                    }
                    catch
                    {
                    }
                }
                else
                    DBConnection = null; //in case we try to close one more time.
        }

        #endregion

        #region "Transactional methods"
        /// <summary>
        /// Begin a Database transaction
        /// </summary>
        public void BeginTransaction()
        {
            // A second call while a transaction is open keeps the existing one. Nested callers
            // therefore share one transaction, and the first Commit ends it for all of them.
            if (this.DbTransaction == null)
                DbTransaction = this.DBConnection.BeginTransaction();
        }

        /// <summary>
        /// Same rule as above. The isolation level is ignored when a transaction is already open.
        /// </summary>
        public void BeginTransaction(IsolationLevel iso)
        {
            if (this.DbTransaction == null)
                DbTransaction = this.DBConnection.BeginTransaction(iso);
        }

        /// <summary>
        /// Commits a local database transaction.
        /// If the commit succeeds, the transaction is committed.
        /// </summary>
        public void CommitTransaction()
        {
            // The reference is cleared only after a successful Commit. If Commit throws, the
            // transaction stays set, so RollbackTransaction or Close can still undo it.
            if (this.DbTransaction != null)
            {
                this.DbTransaction.Commit();
                this.DbTransaction = null;
            }
        }

        /// <summary>
        /// Rolls back a local database transaction.
        /// If the Rollback succeeds, the transaction is Rollbacked.
        /// </summary>
        public void RollbackTransaction()
        {
            if (this.DbTransaction != null)
            {
                // A failed rollback is ignored and DbTransaction is cleared either way, so
                // BeginTransaction can start a new one.
                try
                {
                    this.DbTransaction.Rollback();
                    this.DbTransaction = null;
                }
                catch
                {
                    this.DbTransaction = null;
                }
            }
        }
        #endregion




        #region "Generic CRUD Operations Using DataRow and Information Schema"

        /// <summary>
        /// (CRUD) To Insert a DataRow
        /// </summary>
        /// <param name="sourceRow"></param>
        /// <param name="destinationTablename"></param>
        public int InsertDataRow(DataRow sourceRow, string destinationTablename)
        {
            // Returns the new identity value when the table has an identity column, otherwise the
            // number of inserted rows.
            return CrudDataRow(CrudOperationEnum.Add, sourceRow, destinationTablename);
        }
        /// <summary>
        /// (CRUD) To Update a DataRow
        /// </summary>
        /// <param name="sourceRow"></param>
        /// <param name="destinationTablename"></param>
        public int UpdateDataRow(DataRow sourceRow, string destinationTablename)
        {
            // Returns the number of rows updated, or 0 when the row is gone or no column is
            // updatable. Throws when the stored rowversion differs from the row's.
            return CrudDataRow(CrudOperationEnum.Edit, sourceRow, destinationTablename);
        }

        /// <summary>
        /// (CRUD) To Delete a DataRow
        /// </summary>
        /// <param name="sourceRow"></param>
        /// <param name="destinationTablename"></param>
        public int DeleteDataRow(DataRow sourceRow, string destinationTablename)
        {
            // Returns the number of rows deleted. The row is located by primary key only, with no
            // rowversion check.
            return CrudDataRow(CrudOperationEnum.Delete, sourceRow, destinationTablename);
        }
        /// <summary>
        /// Crud Operation Type: Add, Edit or Delete
        /// </summary>
        public enum CrudOperationEnum
        {
            Add,
            Edit,
            Delete
        }

        /// <summary>
        /// Builds the statement from cached table metadata, fills each parameter from the row and
        /// runs it on the current connection and transaction. When no column qualifies, nothing is
        /// sent and 0 is returned.
        /// </summary>
        private int CrudDataRow(CrudOperationEnum crudOperation, DataRow sourceRow, string destinationTablename)
        {
            int rowsAffected = 0;

            bool commandHasFieldsToUpdate = true;
            using (var command = CreateTableCrudCommand(crudOperation, destinationTablename, sourceRow, ref commandHasFieldsToUpdate))
            {
                if (commandHasFieldsToUpdate)
                { //some fields might not be updatable
                    //we need to position default values
                    sourceRow.SetPridalinDefaultValuesIfNull();

                    // Defaults were set just above, so the values read here include them. Every
                    // parameter, key and rowversion ones too, reads this same row version through
                    // its SourceColumn.
                    var rowversion = sourceRow.ActualRowVersion();
                    foreach (System.Data.SqlClient.SqlParameter par in command.Parameters)
                    {
                        par.Value = sourceRow[par.SourceColumn, rowversion];
                    }

                    // The command is built without a connection; this attaches the connection, the
                    // current transaction and the timeout.
                    command.SetDatabaseParams(this);
                    // Insert and update statements end with a select, so ExecuteScalar yields
                    // scope_identity(), @@ROWCOUNT or -2. A delete returns its count directly.
                    if (crudOperation == CrudOperationEnum.Add || crudOperation == CrudOperationEnum.Edit)
                        //get identity or the line
                        rowsAffected = Convert.ToInt32(command.ExecuteScalar());
                    else
                        rowsAffected = command.ExecuteNonQuery();
                }
            }

            // Only the update statement can produce -2, meaning the key matched but the stored
            // rowversion differed.
            if (crudOperation == CrudOperationEnum.Edit && rowsAffected == LINE_MODIFIED_BY_SOMEONE_ELSE)
                throw new PridalinException(LanvoRoErrorTypesEnum.BUSINESS, "ERR_LINE_MODIFIED_BY_SOMEONE_ELSE", "Table: " + destinationTablename + ", this line was modified by someone else!");

            return rowsAffected;
        }

        /// <summary>
        /// Dispatches by operation. Each builder sets commandHasFieldsToUpdate to tell the caller
        /// whether there is anything to run.
        /// </summary>
        private System.Data.SqlClient.SqlCommand CreateTableCrudCommand(CrudOperationEnum crudOperation, string tableName, System.Data.DataRow row, ref bool commandHasFieldsToUpdate)
        {
            System.Data.SqlClient.SqlCommand command = null;

            switch (crudOperation)
            {
                case CrudOperationEnum.Add:
                    command = CreateTableCrudInsertCommand(tableName, row, ref commandHasFieldsToUpdate);
                    break;

                case CrudOperationEnum.Edit:
                    command = CreateTableCrudUpdateCommand(tableName, row, ref commandHasFieldsToUpdate);
                    break;
                case CrudOperationEnum.Delete:
                    command = CreateTableCrudDeleteCommand(tableName, row, ref commandHasFieldsToUpdate);
                    break;
            }

            return command;
        }
        private System.Data.SqlClient.SqlCommand GetCrudCachedCommand(string tableName, System.Data.DataRow row, CrudOperationEnum crudOperation, string commaSeparatedFieldsNames = null)
        {
            if (string.IsNullOrEmpty(commaSeparatedFieldsNames))
                commaSeparatedFieldsNames = string.Join(",", row.Table.ColumnsNames());

            var sql = string.Format("select {0} from {1}", commaSeparatedFieldsNames, tableName);

            var command = commaSeparatedFieldsNames;

            var cacheCode = _connectionString + ":" + tableName + ":" + crudOperation.ToString() + ":" + command;
            if (!CacheSql.IsCommandCached(cacheCode))
            {
                System.Data.SqlClient.SqlCommand c = null;
                using (var cmd = new System.Data.SqlClient.SqlCommand(sql, DBConnection))
                {
                    cmd.SetDatabaseParams(this);
                    using (var da = new System.Data.SqlClient.SqlDataAdapter(cmd))
                    {
                        using (var builder = new System.Data.SqlClient.SqlCommandBuilder(da))
                        {
                            switch (crudOperation)
                            {
                                case CrudOperationEnum.Add:
                                    c = builder.GetInsertCommand();
                                    break;
                                case CrudOperationEnum.Edit:
                                    c = builder.GetUpdateCommand(true);
                                    break;
                                case CrudOperationEnum.Delete:
                                    c = builder.GetDeleteCommand();
                                    break;
                            }
                        }
                    }
                }
                CacheSql.CacheCommand(c, cacheCode);
            }
            return CacheSql.GetCachedCommand(cacheCode);
        }


        private void GetPrimaryKeySqlAndParams(TableInfo info, System.Data.SqlClient.SqlCommand command, ref string wherePrimaryKey)
        {
            var params_pk = new List<string>();

            DataStorage field;
            System.Data.SqlClient.SqlParameter p;
            foreach (string pkName in info.PrimaryKey)
            {
                field = info.Fields.AsDataStorage(pkName);
                p = CreateSqlParameter(pkName, field, "pk_");
                params_pk.Add("[" + pkName + "] = " + p.ParameterName);
                command.Parameters.Add(p);
            }
            wherePrimaryKey = string.Join(" and ", params_pk.ToArray());
        }

        /// <summary>
        /// Requires a primary key, because the WHERE condition is built only from its columns. Row
        /// values other than the key are not used.
        /// </summary>
        private System.Data.SqlClient.SqlCommand CreateTableCrudDeleteCommand(string tableName, DataRow row, ref bool commandHasFieldsToUpdate)
        {
            var info = CacheSql.GetCachedTableInfo(this, tableName);

            var command = new System.Data.SqlClient.SqlCommand();

            string wherePrimaryKey = "";
            GetPrimaryKeySqlAndParams(info, command, ref wherePrimaryKey);

            string updateSql = "delete from [{0}] where {1}";
            updateSql = string.Format(updateSql, tableName, wherePrimaryKey);

            command.CommandText = updateSql;
            commandHasFieldsToUpdate = true;

            return command;
        }
        /// <summary>
        /// SET takes only columns present in both the row and the table. It leaves out computed,
        /// identity, rowversion and key columns, so the key itself cannot be changed here.
        /// </summary>
        private System.Data.SqlClient.SqlCommand CreateTableCrudUpdateCommand(string tableName, DataRow row, ref bool commandHasFieldsToUpdate)
        {
            var info = CacheSql.GetCachedTableInfo(this, tableName);

            var params_fields = new List<string>();

            var command = new System.Data.SqlClient.SqlCommand();

            DataStorage field;
            System.Data.SqlClient.SqlParameter p;
            foreach (DataColumn column in row.Table.Columns)
            {
                if (info.Fields.ContainsKey(column.ColumnName))
                {
                    field = info.Fields.AsDataStorage(column.ColumnName);
                    if ((!field.AsBoolean("IS_COMPUTED"))
                       && (!column.ColumnName.Equals(info.IdentityField, StringComparison.InvariantCultureIgnoreCase))
                       && (!column.ColumnName.Equals(info.TimestampField, StringComparison.InvariantCultureIgnoreCase))
                       && (!info.PrimaryKey.Contains(column.ColumnName)))
                    {
                        p = CreateSqlParameter(column.ColumnName, field);
                        command.Parameters.Add(p);
                        params_fields.Add("[" + column.ColumnName + "] = " + p.ParameterName);
                    }
                }
            }

            // With no such column nothing is generated, and the caller skips execution.
            if (params_fields.Count > 0)
            {
                string sql_param_fields = "";
                string sql_param_fields_values = string.Join(", ", params_fields.ToArray());

                string wherePrimaryKey = "";
                GetPrimaryKeySqlAndParams(info, command, ref wherePrimaryKey);

                // The optimistic check applies only when the row carries the rowversion column.
                // Otherwise the update overwrites the row unconditionally.
                if (!string.IsNullOrEmpty(info.TimestampField) && row.Table.Columns.Contains(info.TimestampField))
                {
                    //http://stackoverflow.com/questions/5260296/how-does-the-rowversion-timestamp-data-type-in-sql-server-work
                    //http://blogs.msdn.com/b/wenlong/archive/2007/10/23/optimistic-concurrency-with-datatable-and-sql-server-timestamp-column.aspx
                    var pTimestamp = CreateSqlParameter(info.TimestampField, info.Fields.AsDataStorage(info.TimestampField));
                    command.Parameters.Add(pTimestamp);

                    // Matches the row when its stored rowversion differs from the value taken from
                    // the DataRow.
                    string timecondition = string.Format(" {0} != {1} ", info.TimestampField, pTimestamp.ParameterName);

                    // The else covers only the update, so select @@ROWCOUNT runs in both branches.
                    // ExecuteScalar reads only the first result set, so it sees -2 from the first
                    // branch and the update count from the second. A row deleted meanwhile fails
                    // the exists test and yields 0, not -2.
                    string tempSql = @"
							if exists(select 1 from [{0}] where {1})
								select {4}
							else
								update [{0}]
								set {2}
								where {3}; 
								select @@ROWCOUNT
						";
                    // With key ID and rowversion RV this gives " [ID] = @pk_ID and  RV != @RV ".
                    var cond = string.Format(" {0} and {1}", wherePrimaryKey, timecondition);
                    sql_param_fields = string.Format(tempSql, tableName, cond, sql_param_fields_values, wherePrimaryKey, LINE_MODIFIED_BY_SOMEONE_ELSE);
                }
                else
                {
                    var tempSql = "update {0} set {1} where {2}; select @@ROWCOUNT";
                    sql_param_fields = string.Format(tempSql, tableName, sql_param_fields_values, wherePrimaryKey);
                }

                command.CommandText = sql_param_fields;
                commandHasFieldsToUpdate = true;
            }
            else
                commandHasFieldsToUpdate = false;

            return command;
        }



        /// <summary>
        /// Uses every table column the row has except computed, identity and rowversion ones. Key
        /// columns are kept, since a non-identity key must be supplied.
        /// </summary>
        private System.Data.SqlClient.SqlCommand CreateTableCrudInsertCommand(string tableName, DataRow row, ref bool commandHasFieldsToUpdate)
        {
            var info = CacheSql.GetCachedTableInfo(this, tableName);


            List<string> params_fields_name = new List<string>();
            List<string> params_fields = new List<string>();

            var command = new System.Data.SqlClient.SqlCommand();

            DataStorage field;
            System.Data.SqlClient.SqlParameter p;
            foreach (DataColumn column in row.Table.Columns)
            {
                if (info.Fields.ContainsKey(column.ColumnName))
                {
                    field = info.Fields.AsDataStorage(column.ColumnName);
                    if ((!field.AsBoolean("IS_COMPUTED"))
                       && (!column.ColumnName.Equals(info.IdentityField, StringComparison.InvariantCultureIgnoreCase))
                       && (!column.ColumnName.Equals(info.TimestampField, StringComparison.InvariantCultureIgnoreCase)))
                    {
                        p = CreateSqlParameter(column.ColumnName, field);
                        command.Parameters.Add(p);

                        params_fields_name.Add("[" + column.ColumnName + "]");
                        params_fields.Add(p.ParameterName);
                    }
                }
            }

            if (params_fields_name.Count > 0)
            {
                string sql_param_fields_name = string.Join(", ", params_fields_name.ToArray());
                string sql_param_fields = string.Join(", ", params_fields.ToArray());

                string tempSql = "insert into [{0}] ({1}) values ({2})";
                tempSql = string.Format(tempSql, tableName, sql_param_fields_name, sql_param_fields);
                // scope_identity() returns the identity created in this scope, so inserts made by
                // triggers do not affect it. Without an identity column the row count, normally 1,
                // is returned instead.
                if (!string.IsNullOrEmpty(info.IdentityField))
                    tempSql += " ; select scope_identity();";
                else
                    tempSql += " ; select @@ROWCOUNT;";

                command.CommandText = tempSql;
                commandHasFieldsToUpdate = true;
            }
            else
                commandHasFieldsToUpdate = false;
            return command;
        }

        private System.Data.SqlClient.SqlParameter CreateSqlParameter(string sourceColumn, DataStorage infoField, string prefix = "")
        {
            //http://www.connectionstrings.com/sqlconnection
            var tipo = infoField.AsString("DATA_TYPE").ToLower();

            var sParam = new System.Data.SqlClient.SqlParameter("@" + prefix + sourceColumn, HelperMetadata.DbTypeList[tipo]);
            sParam.SourceColumn = sourceColumn;

            switch (tipo)
            {
                case "nvarchar":
                case "varchar":
                case "nchar":
                case "char":
                    // Only character types get a size; for example, nvarchar(50) gives 50. (max)
                    // columns report -1, which SqlClient also reads as max.
                    sParam.Size = infoField.AsInteger("CHARACTER_MAXIMUM_LENGTH");
                    break;
            }
            return sParam;
        }
        #endregion


        public List<string> GetPrimaryKey(string tableName)
        {
            var info = CacheSql.GetCachedTableInfo(this, tableName);
            return info.PrimaryKey;
        }


        #region Create Command and Execute Command Methods
        /// <summary>
        /// Create a new Database specific Command.
        /// </summary>
        /// <param name="commandType">Type of command.</param>
        /// <param name="commandText">Command text.</param>
        /// <returns>New IDbCommand element.</returns>
        internal System.Data.SqlClient.SqlCommand CreateCommand(CommandType commandType, string commandText)
        {
            // The command gets the connection, transaction and timeout at creation, and
            // ExecuteCommand applies them again before running.
            var command = new System.Data.SqlClient.SqlCommand(commandText);
            command.CommandType = commandType;

            command.SetDatabaseParams(this);

            return command;
        }

        /// <summary>
        /// Executes a database command 
        /// </summary>
        /// <param name="command">Database command to execute.</param>
        /// <param name="executionType">Execution type of the command.</param>
        /// <returns>Data object returned by command execute.</returns>
        internal object ExecuteCommand(ExecutionTypeEnum executionType, SqlCommand command)
        {

            object returnValue = null;

            // Reapplied so that a command created earlier still runs on the current connection and
            // transaction.
            command.SetDatabaseParams(this);

            switch (executionType)
            {
                case ExecutionTypeEnum.ExecuteNonQuery:
                    returnValue = command.ExecuteNonQuery();
                    break;
                case ExecutionTypeEnum.ExecuteDataTable:
                case ExecutionTypeEnum.ExecuteDataTableWithSchema:
                    using (var da = new SqlDataAdapter(command))
                    {
                        var dt = new DataTable();
                        // Schema is loaded first, so keys, column types and constraints come from
                        // the source instead of being inferred from the data.
                        if (executionType == ExecutionTypeEnum.ExecuteDataTableWithSchema)
                            da.FillSchema(dt, SchemaType.Source);

                        // Suspends notifications, index maintenance and constraints during the
                        // load. EndLoadData checks the constraints once at the end.
                        dt.BeginLoadData();
                        da.Fill(dt);
                        dt.EndLoadData();

                        RenameTablesNamesBasedOnFirstColumn(dt);

                        returnValue = dt;
                    }
                    break;
                case ExecutionTypeEnum.ExecuteDataSet:
                case ExecutionTypeEnum.ExecuteDataSetWithSchema:
                    using (var da = new SqlDataAdapter(command))
                    {
                        var dt = new DataSet();
                        if (executionType == ExecutionTypeEnum.ExecuteDataSetWithSchema)
                            da.FillSchema(dt, SchemaType.Source);

                        da.Fill(dt);

                        RenameTablesNamesBasedOnFirstColumn(dt);

                        returnValue = dt;
                    }
                    break;
                case ExecutionTypeEnum.ExecuteReader:
                    // The returned reader keeps the connection busy. The caller must close it
                    // before running another command on this connection, unless Multiple Active
                    // Result Sets is enabled.
                    returnValue = command.ExecuteReader();
                    break;
                case ExecutionTypeEnum.ExecuteScalar:
                    returnValue = command.ExecuteScalar();
                    break;
                case ExecutionTypeEnum.ExecuteXmlReader:
                    returnValue = command.ExecuteXmlReader();
                    break;
            }

            return returnValue;
        }

        #endregion

        #region IDisposable Support
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        //IDisposable
        private void Dispose(bool disposing)
        {
            if (!this._isDisposed)
            {
                // Only an explicit Dispose closes the connection. The finalizer leaves the
                // connection, a managed object, alone.
                if (disposing)
                {
                    Close();
                }
            }
            this._isDisposed = true;
        }

        ~DBDatabase()
        {
            Dispose(false);
        }
        #endregion 		 



        #region Provider Methods overloads
        /// <summary>
        /// Creates a DataTable and execute the specified non-query SQL command 
        /// on the database connection and returns a object with the results.
        /// </summary>
        /// <param name="commandText"></param>
        /// <returns>Return the abject created by the adapter</returns>
        public System.Data.DataTable ExecuteDataTable(string commandText)
        {
            var c = CreateCommand(CommandType.Text, commandText);
            return (DataTable)ExecuteCommand(ExecutionTypeEnum.ExecuteDataTable, c);
        }

        /// <summary>
        /// Creates a DataTable and execute the specified non-query SQL command 
        /// on the database connection and returns a object with the results.
        /// </summary>
        /// <param name="procedureName">SQL command to execute.</param>
        /// <param name="paramsNames">List of strings with parms names that will be send to the database.</param>
        /// <param name="paramsValues">List of object with params values that will be send to the database.</param>
        /// <returns>Return the abject created by the Adapter</returns>
        public DataTable ExecuteDataTableStoredProcedure(string procedureName, string[] paramsNames, object[] paramsValues)
        {
            var cachedSP = new CacheStoredProcedure(this, procedureName);
            return cachedSP.ExecuteDataTable(paramsNames, paramsValues);
        }
        /// <summary>
        /// Creates a Dataset and execute the specified non-query SQL command 
        /// on the database connection and returns a object with the results.
        /// </summary>
        /// <param name="procedureName"></param>
        /// <param name="paramsNames"></param>
        /// <param name="paramsValues"></param>
        /// <returns></returns>
        public DataSet ExecuteDataSetStoredProcedure(string procedureName, string[] paramsNames, object[] paramsValues)
        {
            var cachedSP = new CacheStoredProcedure(this, procedureName);
            return cachedSP.ExecuteDataSet(paramsNames, paramsValues);
        }

        /// <summary>
        /// Creates a DataTable and execute the specified non-query SQL command 
        /// on the database connection and returns a object with the results.
        /// </summary>
        /// <param name="commandText"></param>
        /// <param name="fillSchema">If true fill the schema of the datatable</param>
        /// <returns>Return the abject created by the adapter</returns>
        public System.Data.DataTable ExecuteDataTable(string commandText, bool fillSchema)
        {
            var c = CreateCommand(CommandType.Text, commandText);
            return (System.Data.DataTable)ExecuteCommand(fillSchema ? ExecutionTypeEnum.ExecuteDataTableWithSchema : ExecutionTypeEnum.ExecuteDataTable, c);
        }

        /// <summary>
        /// Creates a DataTable and execute the specified non-query SQL command 
        /// on the database connection and returns a object with the results.
        /// </summary>
        /// <param name="commandText"></param>
        /// <param name="commandType"></param>
        /// <param name="paramsNames"></param>
        /// <param name="paramsValues"></param>
        /// <returns></returns>
        public System.Data.DataTable ExecuteDataTable(string commandText, string[] paramsNames, object[] paramsValues, CommandType commandType)
        {
            // paramsValues needs at least as many items as paramsNames. A null paramsNames sends
            // no parameters.
            var command = new System.Data.SqlClient.SqlCommand(commandText);
            command.SetDatabaseParams(this);

            command.CommandType = commandType;
            if (paramsNames != null)
            {
                for (int i = 0; i < paramsNames.Length; i++)
                {
                    var parameter = new SqlParameter(paramsNames[i], paramsValues[i]);
                    // A DataTable value makes SqlParameter infer Structured. The table's TableName
                    // then becomes the type name of the table-valued parameter, so it must match a
                    // user-defined table type.
                    if (parameter.SqlDbType == SqlDbType.Structured)
                    {
                        if (paramsValues[i] is System.Data.DataTable)
                        {
                            parameter.TypeName = ((System.Data.DataTable)paramsValues[i]).TableName;
                            if (!parameter.TypeName.StartsWith(""))
                                parameter.TypeName = parameter.TypeName ?? "";
                        }
                    }
                    command.Parameters.Add(parameter);
                }
            }

            return (System.Data.DataTable)ExecuteCommand(ExecutionTypeEnum.ExecuteDataTable, command);
        }


        /// <summary>
        /// Creates a Dataset and execute the specified non-query SQL command 
        /// on the database connection and returns a object with the results.
        /// </summary>
        /// <param name="commandText"></param>
        /// <param name="fillSchema"></param>
        /// <returns></returns>
        public System.Data.DataSet ExecuteDataSet(string commandText, bool fillSchema)
        {
            var c = CreateCommand(CommandType.Text, commandText);
            return (DataSet)ExecuteCommand(fillSchema ? ExecutionTypeEnum.ExecuteDataSetWithSchema : ExecutionTypeEnum.ExecuteDataSet, c);
        }
        /// <summary>
        /// Creates a DataTable and execute the specified  procedureName 
        /// on the database connection and returns a DataTable with the results.
        /// </summary>
        /// <param name="procedureName"></param>
        /// <param name="fillSchema"></param>
        /// <param name="paramsNames"></param>
        /// <param name="paramsValues"></param>
        /// <returns></returns>
        public DataTable ExecuteDataTableStoredProcedure(string procedureName, bool fillSchema, string[] paramsNames, object[] paramsValues)
        {
            return new CacheStoredProcedure(this, procedureName) { FillSchema = fillSchema }.ExecuteDataTable(paramsNames, paramsValues);
        }
        /// <summary>
        /// Creates a Dataset and execute the specified  procedureName 
        /// on the database connection and returns a DataSet with the results.
        /// </summary>
        /// <param name="procedureName"></param>
        /// <param name="fillSchema"></param>
        /// <param name="paramsNames"></param>
        /// <param name="paramsValues"></param>
        /// <returns></returns>
        public DataSet ExecuteDataSetStoredProcedure(string procedureName, bool fillSchema, string[] paramsNames, object[] paramsValues)
        {
            return new CacheStoredProcedure(this, procedureName) { FillSchema = fillSchema }.ExecuteDataSet(paramsNames, paramsValues);
        }

        /// <summary>
        /// Executes the specified non-query SQL command on the current transaction.
        /// </summary>
        /// <param name="commandText"></param>
        /// <returns></returns>
        public int ExecuteNonQuery(string commandText)
        {
            System.Data.SqlClient.SqlCommand command = CreateCommand(CommandType.Text, commandText);
            return (int)ExecuteCommand(ExecutionTypeEnum.ExecuteNonQuery, command);
        }

        /// <summary>
        /// Executes the specified non-query SQL command/procedure on the current transaction.
        /// </summary>
        /// <param name="commandText"></param>
        /// <param name="paramsNames"></param>
        /// <param name="paramsValues"></param>
        /// <param name="commandType"></param>
        /// <returns></returns>
        public int ExecuteNonQuery(string commandText, string[] paramsNames, object[] paramsValues, CommandType commandType = CommandType.Text)
        {
            System.Data.SqlClient.SqlCommand command = CreateCommand(commandType, commandText);

            // Same parameter rules as ExecuteDataTable with parameters, including the DataTable
            // name used as the table type.
            if (paramsNames != null)
            {
                for (int i = 0; i < paramsNames.Length; i++)
                {
                    var parameter = new SqlParameter(paramsNames[i], paramsValues[i]);
                    if (parameter.SqlDbType == SqlDbType.Structured)
                    {
                        if (paramsValues[i] is System.Data.DataTable)
                        {
                            parameter.TypeName = ((System.Data.DataTable)paramsValues[i]).TableName;
                            if (!parameter.TypeName.StartsWith(""))
                                parameter.TypeName = parameter.TypeName ?? "";
                        }
                    }
                    command.Parameters.Add(parameter);
                }
            }

            return (int)ExecuteCommand(ExecutionTypeEnum.ExecuteNonQuery, command);
        }

        /// <summary>
        /// Executes the specified non-query SQL command on the current transaction.
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public int ExecuteNonQuery(System.Data.SqlClient.SqlCommand command)
        {
            command.SetDatabaseParams(this);
            return (int)ExecuteCommand(ExecutionTypeEnum.ExecuteNonQuery, command);
        }

        /// <summary>
        /// Executes the specified non-query SQL command/procedure on the current transaction.
        /// </summary>
        /// <param name="procedureName"></param>
        /// <param name="paramsNames"></param>
        /// <param name="paramsValues"></param>
        /// <returns></returns>
        public int ExecuteNonQueryStoredProcedure(string procedureName, string[] paramsNames, object[] paramsValues)
        {
            var cachedSP = new CacheStoredProcedure(this, procedureName);
            return cachedSP.ExecuteNonQuery(paramsNames, paramsValues);
        }

        /// <summary>
        /// Executes the specified non-query SQL command on the current transaction.
        /// </summary>
        /// <param name="commandText"></param>
        /// <returns></returns>
        public SqlDataReader ExecuteReader(string commandText)
        {
            var c = CreateCommand(CommandType.Text, commandText);
            return (SqlDataReader)ExecuteCommand(ExecutionTypeEnum.ExecuteReader, c);
        }

        /// <summary>
        /// Executes the specified non-query SQL command/procedure on the current transaction.
        /// </summary>
        /// <param name="procedureName"></param>
        /// <param name="paramsNames"></param>
        /// <param name="paramsValues"></param>
        /// <returns></returns>
        public SqlDataReader ExecuteReaderStoredProcedure(string procedureName, string[] paramsNames, object[] paramsValues)
        {
            var cachedSP = new CacheStoredProcedure(this, procedureName);
            return cachedSP.ExecuteReader(paramsNames, paramsValues);
        }

        /// <summary>
        /// Executes the specified non-query SQL command on the current transaction.
        /// </summary>
        /// <param name="commandText"></param>
        /// <returns></returns>
        public XmlReader ExecuteXmlReader(string commandText)
        {
            var c = CreateCommand(CommandType.Text, commandText);
            return (XmlReader)ExecuteCommand(ExecutionTypeEnum.ExecuteXmlReader, c);
        }

        /// <summary>
        /// Executes the specified non-query SQL command/procedure on the current transaction.
        /// </summary>
        /// <param name="procedureName"></param>
        /// <param name="paramsNames"></param>
        /// <param name="paramsValues"></param>
        /// <returns></returns>
        public XmlReader ExecuteXmlReaderStoredProcedure(string procedureName, string[] paramsNames, object[] paramsValues)
        {
            var cachedSP = new CacheStoredProcedure(this, procedureName);
            return cachedSP.ExecuteXmlReader(paramsNames, paramsValues);
        }
        /// <summary>
        /// Executes the specified non-query SQL command on the current transaction.
        /// </summary>
        /// <param name="commandText"></param>
        /// <returns></returns>
        public Object ExecuteScalar(string commandText)
        {
            var c = CreateCommand(CommandType.Text, commandText);
            return ExecuteCommand(ExecutionTypeEnum.ExecuteScalar, c);
        }

        /// <summary>
        /// Executes the specified non-query SQL command/procedure on the current transaction.
        /// </summary>
        /// <param name="procedureName"></param>
        /// <param name="paramsNames"></param>
        /// <param name="paramsValues"></param>
        /// <returns></returns>
        public Object ExecuteScalarStoredProcedure(string procedureName, string[] paramsNames, object[] paramsValues)
        {
            var cachedSP = new CacheStoredProcedure(this, procedureName);
            return cachedSP.ExecuteScalar(paramsNames, paramsValues);
        }


        /// <summary>
        /// Executes the specified non-query SQL command on the current transaction.
        /// </summary>
        /// <param name="procedureName"></param>
        /// <param name="paramsNames"></param>
        /// <param name="paramsValues"></param>
        /// <returns></returns>
        public Dictionary<string, object> ExecuteOutputParamsStoredProcedure(string procedureName, string[] paramsNames, object[] paramsValues)
        {
            var cachedSP = new CacheStoredProcedure(this, procedureName);
            return cachedSP.ExecuteOutputParams(paramsNames, paramsValues);
        }

        /// <summary>
        /// Executes the specified non-query SQL command on the current transaction.
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public Object ExecuteScalar(SqlCommand command)
        {
            command.SetDatabaseParams(this);
            return ExecuteCommand(ExecutionTypeEnum.ExecuteScalar, command);
        }

        /// <summary>
        /// Rename tables names based on the first Column. 
        /// </summary>
        /// <param name="tbl"></param>
        private void RenameTablesNamesBasedOnFirstColumn(DataTable tbl)
        {
            string firstColumnPrefix;
            string tempTableName = "";
            string tablePrefix = "";
            int indexDup = 1;
            // The first column's prefix picks the table name. A first column "ABC_ID" gives key
            // "ABC_", and a column name without '_' gives the whole name plus "_". Tables with no
            // columns or no matching key keep their name.
            if (!tbl.ExtendedProperties.ContainsKey("RenamedBasedOnFirstColumn") && tbl.Columns.Count > 0)
            {
                firstColumnPrefix = (tbl.Columns[0].ColumnName.Split('_'))[0] + "_";
                if (DBC.TablesPrefixes.ContainsKey(firstColumnPrefix))
                {
                    tablePrefix = DBC.TablesPrefixes[firstColumnPrefix];
                    tempTableName = tablePrefix;
                    if (tbl.DataSet != null)
                    {
                        var ds = tbl.DataSet;

                        // Inside a DataSet, a name held by another table gets a counter: if N and
                        // N_1 are taken, this table becomes N_2. A table that already holds the
                        // name keeps it.
                        while (ds.Tables.Contains(tempTableName))
                        {
                            DataTable letable = ds.Tables[tempTableName];
                            if (!tbl.Equals(letable))
                                tempTableName = tablePrefix + "_" + indexDup++;
                            else
                                break;
                        }
                    }

                    //atualiza o nome da tabela
                    tbl.TableName = tempTableName;
                    // The marker stops a later call from renaming the same table again.
                    tbl.ExtendedProperties.Add("RenamedBasedOnFirstColumn", true);
                }
            }
        }

        /// <summary>
        /// A null set is ignored. Tables are renamed in order, so earlier tables claim the plain
        /// name.
        /// </summary>
        private void RenameTablesNamesBasedOnFirstColumn(DataSet ds)
        {
            //para cada tabela
            if (ds != null)
            {
                foreach (DataTable tbl in ds.Tables)
                    RenameTablesNamesBasedOnFirstColumn(tbl);
            }
        }

        #endregion

    }
}
