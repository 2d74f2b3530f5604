using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Data;
using System.Data.SqlClient;

namespace LanvoRo
{
    /// <summary>
    /// Process-wide caches of SQL commands, parameter sets and column metadata, shared by all
    /// threads. Stored commands and parameters are clones detached from any connection, and reads
    /// of them return fresh clones, so callers can bind and change them freely.
    /// </summary>
    internal class CacheSql
    {
        /// <summary>
        /// Private constructor because the class is used only through its static members.
        /// </summary>
        private CacheSql()
        {
        }

        /// <summary>
        /// TableUpdateKey
        /// </summary>
        /// <param name="tableName">table name</param>
        /// <param name="fieldsNames">fields names</param>
        /// <returns>table update key</returns>
        private static string TableUpdateKey(string tableName, string fieldsNames)
        {
            // The key is the table name plus the comma-joined column list, so the same table read
            // with another column set gets its own commands. For example, "policies" with
            // "id,name" gives "policies_id,name".
            return tableName + "_" + fieldsNames;
        }

        /// <summary>
        /// Check for the table in the cache memory
        /// </summary>
        /// <param name="tableName">Table name</param>
        /// <param name="fieldsNames">Fields names</param>
        /// <returns>True if the table exists, False in the otherwise case.</returns>
        public static bool IsTableUpdateCached(string tableName, string fieldsNames)
        {
            return _tablesUpdateCommands.ContainsKey(TableUpdateKey(tableName, fieldsNames));
        }

        /// <summary>
        /// Get a cached sql commands for the requested table or create a new one and chache it for the future use.
        /// </summary>
        /// <param name="Database">Database to operate</param>
        /// <param name="table">The table to map</param>
        /// <returns>Sql Commands cached for a specified table</returns>
        public static TableUpdateCommands GetCachedTableUpdateCommands(DBDatabase Database, DataTable table)
        {
            // Column order is part of the key, so the same columns in another order build and
            // cache a second set of commands.
            string columnsNames = string.Join(",", table.ColumnsNames());
            return GetCachedTableUpdateCommands(Database, table.TableName, columnsNames);
        }

        /// <summary>
        /// Get a cached sql commands for the requested table or create a new one and chache it for the future use.
        /// </summary>
        /// <param name="Database">Database to operate</param>
        /// <param name="tableName">The table to map</param>
        /// <param name="fieldsNames">Fields names</param>
        /// <returns>Sql Commands cached for a specified table</returns>
        public static TableUpdateCommands GetCachedTableUpdateCommands(DBDatabase Database, string tableName, string fieldsNames)
        {
            TableUpdateCommands tableCommands = null;
            string key = TableUpdateKey(tableName, fieldsNames);

            // The check and the add are separate steps, so two threads can both build commands for
            // one key. TryAdd keeps the first set, and the other caller returns the set it built
            // itself.
            if (_tablesUpdateCommands.ContainsKey(key))
            {
                tableCommands = _tablesUpdateCommands[key];
            }
            else
            {
                // Create the table update commands
                string selectCommand = string.Format("select {0} from {1} where 1 = 2", fieldsNames, tableName);
                tableCommands = new TableUpdateCommands();

                // The where 1 = 2 select returns no rows. It only gives SqlCommandBuilder the
                // schema it needs to generate the insert, update and delete commands.
                using (SqlCommand command = new SqlCommand(selectCommand, Database.DBConnection))
                {
                    command.SetDatabaseParams(Database, false);
                    command.UpdatedRowSource = UpdateRowSource.None;
                    using (SqlDataAdapter adapter = new SqlDataAdapter(command))
                    {
                        using (SqlCommandBuilder builder = new SqlCommandBuilder(adapter))
                        {
                            // Each command is cloned without connection or transaction before the
                            // builder and adapter are disposed. The cached set outlives them, and
                            // callers must bind a connection before running it.
                            tableCommands.SelectCommand = CloneCommand(command);
                            tableCommands.InsertCommand = CloneCommand(builder.GetInsertCommand());
                            tableCommands.UpdateCommand = CloneCommand(builder.GetUpdateCommand());
                            tableCommands.DeleteCommand = CloneCommand(builder.GetDeleteCommand());
                        }
                    }
                }

                // Cache the sql commands
                _tablesUpdateCommands.TryAdd(key, tableCommands);
            }

            return CloneTableUpdateCommands(tableCommands);
        }

        /// <summary>
        /// Clone the given table update commands
        /// </summary>
        /// <param name="source">Commands to be cloned</param>
        /// <returns>The cloned commands</returns>
        private static TableUpdateCommands CloneTableUpdateCommands(TableUpdateCommands source)
        {
            TableUpdateCommands target = new TableUpdateCommands();
            target.SelectCommand = CloneCommand(source.SelectCommand);
            target.InsertCommand = CloneCommand(source.InsertCommand);
            target.UpdateCommand = CloneCommand(source.UpdateCommand);
            target.DeleteCommand = CloneCommand(source.DeleteCommand);
            return target;
        }

        /// <summary>
        /// Check internal for the parameters
        /// </summary>
        /// <param name="command">SqlCommand</param>
        /// <param name="otherKey">An alternative key when more than one signature is defined</param>
        /// <returns>True if the parameters exists, False in the otherwise case.</returns>
        public static bool IsParametersCached(SqlCommand command, string otherKey = "")
        {
            string key = GetCommandKey(command, otherKey);
            return _hashTableParams.Contains(key);
        }

        /// <summary>
        /// Check for the command in the cache memory
        /// </summary>
        /// <param name="commandKey">Command Key</param>
        /// <returns>True if the command exists, False in the otherwise case.</returns>
        public static bool IsCommandCached(string commandKey)
        {
            return _hashTableCommands.Contains(commandKey);
        }

        /// <summary>
        /// Check for the TableInfo in the cache memory
        /// </summary>
        /// <param name="tableName">Table name</param>
        /// <returns>True if the command exists, False in the otherwise case.</returns>
        private static bool IsTableInfoCached(string tableName)
        {
            return _hashTableInfo.Contains(tableName);
        }

        /// <summary>
        /// Put a CacheEntry into memory
        /// </summary>
        /// <param name="command">SqlCommand</param>
        /// <param name="otherKey">An alternative key when more than one signature is defined</param>
        public static void CacheParameters(SqlCommand command, string otherKey = "")
        {
            // The parameters are copied and then cloned, so the cache never shares parameter
            // objects with the live command whose values the caller goes on to set.
            IDataParameter[] tmpParameters = new IDataParameter[command.Parameters.Count];
            command.Parameters.CopyTo(tmpParameters, 0);
            IDataParameter[] parameters = CloneParameters(tmpParameters);
            string key = GetCommandKey(command, otherKey);
            // Any entry already stored under this key is replaced.
            _hashTableParams[key] = parameters;
        }

        /// <summary>
        /// Put a CacheEntry into memory
        /// </summary>
        /// <param name="command">SqlCommand</param>
        /// <param name="commandKey">Command key</param>
        public static void CacheCommand(SqlCommand command, string commandKey)
        {
            // The clone is made even when the key is already cached. An existing entry is kept and
            // the new clone is dropped.
            SqlCommand clone = CloneCommand(command);
            if (!IsCommandCached(commandKey))
                _hashTableCommands[commandKey] = clone;
        }

        /// <summary>
        /// Put a CacheEntry into memory
        /// </summary>
        /// <param name="Database">Database to operate</param>
        /// <param name="tableName">Table Name</param>
        public static void CacheTableInfo(DBDatabase Database, string tableName)
        {
            DataStorage fields = HelperDataStorage.GetAllRowsData(Database, HelperMetadata.GetSQLMetadataTable(), new string[] { "table_name" }, new object[] { tableName }, new string[] { "COLUMN_NAME" });
            // A table with no metadata rows is not cached, so each later lookup queries the
            // metadata again.
            if (fields != null && fields.Count > 0)
            {
                TableInfo info = new TableInfo();
                info.Fields = fields;
                if (!IsTableInfoCached(tableName))
                    _hashTableInfo[tableName] = info;
            }
        }

        /// <summary>
        /// Get a CacheEntry from memory
        /// </summary>
        /// <param name="command">SqlCommand</param>
        /// <param name="otherKey">An alternative key when more than one signature is defined</param>
        /// <returns>The parameters</returns>
        public static IDataParameter[] GetCachedParameters(SqlCommand command, string otherKey = "")
        {
            string key = GetCommandKey(command, otherKey);
            // The key must already be cached. A missing entry casts to null, and CloneParameters
            // then fails on its Length.
            IDataParameter[] parameters = (IDataParameter[])_hashTableParams[key];
            return CloneParameters(parameters);
        }

        /// <summary>
        /// Get CacheEntry from memory
        /// </summary>
        /// <param name="commandKey">Command key</param>
        /// <returns>The command</returns>
        public static SqlCommand GetCachedCommand(string commandKey)
        {
            // A missing key gives null here and CloneCommand then fails, so check IsCommandCached
            // first.
            return CloneCommand((SqlCommand)_hashTableCommands[commandKey]);
        }

        /// <summary>
        /// Get CacheEntry from memory
        /// </summary>
        /// <param name="Database">Database to operate</param>
        /// <param name="tableName">Table Name</param>
        /// <returns>The table info</returns>
        public static TableInfo GetCachedTableInfo(DBDatabase Database, string tableName)
        {
            if (!IsTableInfoCached(tableName))
                CacheTableInfo(Database, tableName);

            // This second check separates a table that was just cached from one with no metadata
            // rows, which returns null.
            if (IsTableInfoCached(tableName))
                return (TableInfo)_hashTableInfo[tableName];
            else
                return null;
        }

        //======================COMMANDS============================
        private static readonly Hashtable _hashTableParams = Hashtable.Synchronized(new Hashtable());   // For caching sql parameters
        /// <summary>
        /// The synchronized wrappers make each single call thread-safe. A Contains check followed
        /// by a write is still two separate calls.
        /// </summary>
        private static readonly Hashtable _hashTableCommands = Hashtable.Synchronized(new Hashtable());   // For caching sql commands
        private static readonly Hashtable _hashTableInfo = Hashtable.Synchronized(new Hashtable());      // For caching table info

        /// <summary>
        /// Clone the given parameters
        /// </summary>
        /// <param name="originalParameters">The parameters to be cloned</param>
        /// <returns>The cloned parameters</returns>
        private static IDataParameter[] CloneParameters(IDataParameter[] originalParameters)
        {
            IDataParameter[] clonedParameters = new IDataParameter[originalParameters.Length];

            // Every element must implement ICloneable, otherwise the cast throws
            // InvalidCastException.
            for (int i = 0, j = originalParameters.Length; i < j; i++)
                clonedParameters[i] = (IDataParameter)((ICloneable)originalParameters[i]).Clone();

            return clonedParameters;
        }

        /// <summary>
        /// Construct a key for parameters or command caching 
        /// </summary>
        /// <param name="command">Sql Command</param>
        /// <param name="otherKey">An alternative key when more than one signature is defined</param>
        /// <returns>A key information's of a given command object</returns>
        private static string GetCommandKey(SqlCommand command, string otherKey = "")
        {
            // The connection string is part of the key, so the same procedure on another server,
            // database or login is cached separately. The command must have a connection. Example:
            // "Server=s;Database=d:pts.proc:alt".
            string key = command.Connection.ConnectionString + ":" + command.CommandText + (string.IsNullOrEmpty(otherKey) ? "" : ":" + otherKey);
            return key;
        }

        /// <summary>
        /// Clone the given command
        /// </summary>
        /// <param name="source">Command to be cloned</param>
        /// <returns>The cloned command</returns>
        private static SqlCommand CloneCommand(SqlCommand source)
        {
            // Clearing connection and transaction means no cached command keeps a link to a
            // caller's session.
            SqlCommand target = source.Clone();
            target.Connection = null;
            target.Transaction = null;
            return target;
        }

        //COMMANDS==END===========================================
        //-------------------------------------------------------------
        private static readonly ConcurrentDictionary<string, TableUpdateCommands> _tablesUpdateCommands = new ConcurrentDictionary<string, TableUpdateCommands>();
    }
}
