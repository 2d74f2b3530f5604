/*
 * Wraps one stored procedure in a reusable command bound to a DBDatabase and fills its parameters
 * by name before running it through that database. The parameter list is derived from the server
 * the first time and kept in CacheSql, keyed by the command's connection string and text, so later
 * instances for the same procedure copy clones from there instead of asking the server again. Each
 * Execute overload that takes names and values first reloads the parameter list, then assigns
 * values with type-specific conversion, then hands the command to DBDatabase.ExecuteCommand with
 * the matching execution type. The parameterless overloads run with whatever parameters the
 * command already holds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

namespace LanvoRo
{
    //========================================================
    public class CacheStoredProcedure
    {
        /// <summary>
        /// CacheStoredProcedure
        /// </summary>
        /// <param name="database">Database</param>
        /// <param name="procedureName">Procedure name</param>
        public CacheStoredProcedure(DBDatabase database, string procedureName)
        {
            // The database is kept for every later execution, and its connection and transaction
            // are put back on the command after parameters are derived.
            _dbDatabase = database;
            _sqlCommand = _dbDatabase.CreateCommand(CommandType.StoredProcedure, procedureName);
            _sqlCommand.SetDatabaseParams(_dbDatabase, false);
        }

        /// <param name="paramsNames">Params names</param>
        /// <param name="paramsValues">Params values</param>
        //----------------------------------------------------------------
        private void FillParameters(string[] paramsNames, object[] paramsValues)
        {
            bool bFoundName = false;
            // Every call reloads the full parameter list, from the cache or the server, so values
            // set by an earlier call are discarded before the new ones are assigned.
            GetCommandParameters();

            // With null or empty names the parameters are loaded, but none gets a value and no
            // missing-parameter check is made.
            if(paramsNames != null && paramsNames.Length > 0)
            {
                // Matching runs over the procedure's parameters rather than over the given names.
                // A given name the procedure does not declare is ignored, while a declared input
                // with no given name raises ERR_MISSING_PARAMETERS.
                foreach(SqlParameter p1 in _sqlCommand.Parameters)
                {
                    bFoundName = false;
                    string name1 = p1.ParameterName;
                    // Both sides get an @ prefix and are compared without case, so "id", "@ID" and
                    // "@id" all match the same parameter.
                    if(!name1.StartsWith("@")) name1 = "@" + name1;

                    // Only pure Output parameters are skipped; InputOutput parameters must be
                    // given a value just like inputs.
                    if(p1.Direction != System.Data.ParameterDirection.Output)
                    {
                        // paramsValues is read at the same index as the matched name, so it must
                        // have an entry at every index where a match occurs. With duplicate names,
                        // the first one wins because of the break below.
                        for(int i = 0; i < paramsNames.Length; i++)
                        {
                            string name2 = paramsNames[i];
                            if(!name2.StartsWith("@")) name2 = "@" + name2;

                            if(name1.Equals(name2, StringComparison.InvariantCultureIgnoreCase))
                            {
                                switch(p1.SqlDbType)
                                {
                                    // Integer types map null and DBNull to DBNull and the string
                                    // "%" to 0. For example, a value "%" for an Int parameter is
                                    // sent as 0; any other value is passed through unconverted.
                                    case SqlDbType.BigInt:
                                    case SqlDbType.Int:
                                    case SqlDbType.SmallInt:
                                    case SqlDbType.TinyInt:
                                        p1.Value = DBNull.Value;
                                        if(paramsValues[i] != null && paramsValues[i] != DBNull.Value)
                                        {
                                            if(paramsValues[i].ToString().Equals("%"))
                                            {
                                                p1.Value = 0;
                                            }
                                            else
                                            {
                                                p1.Value = paramsValues[i];
                                            }
                                        }
                                        break;
                                    case SqlDbType.Date:
                                    case SqlDbType.DateTime:
                                    case SqlDbType.DateTime2:
                                        // Convert.ToString yields an empty string for both null
                                        // and DBNull, so both become DBNull. Any other value must
                                        // be convertible by Convert.ToDateTime, or the call
                                        // throws.
                                        if(string.IsNullOrEmpty(Convert.ToString(paramsValues[i])))
                                            p1.Value = DBNull.Value;
                                        else
                                            p1.Value = Convert.ToDateTime(paramsValues[i]);
                                        break;

                                    case SqlDbType.Bit:
                                        p1.Value = DBNull.Value;
                                        if(paramsValues[i] != null && paramsValues[i] != DBNull.Value)
                                        {
                                            bool outVal = false;
                                            // bool.TryParse accepts "true" and "false" in any
                                            // case. Other text falls through to the list below,
                                            // where "vrai", "1" and "-1" give true and anything
                                            // else, such as "0" or "yes", gives false.
                                            if(bool.TryParse(paramsValues[i].ToString(), out outVal))
                                            {
                                                p1.Value = outVal;
                                            }
                                            else
                                            {
                                                switch(paramsValues[i].ToString().ToLower())
                                                {
                                                    case "true":
                                                    case "vrai":
                                                    case "1":
                                                    case "-1":
                                                        p1.Value = true;
                                                        break;
                                                    default:
                                                        p1.Value = false;
                                                        break;
                                                }
                                            }
                                        }
                                        break;

                                    // Other types, including strings and table-valued parameters,
                                    // receive the value exactly as given.
                                    default:
                                        p1.Value = paramsValues[i];
                                        break;
                                }
                                bFoundName = true;
                                break;
                            }
                        }
                        // Manque de paramètre
                        if(!bFoundName && !name1.Equals("@RETURN_VALUE", StringComparison.InvariantCultureIgnoreCase))
                            throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, "ERR_MISSING_PARAMETERS", name1);
                    }
                }
            }
        }

        private void GetCommandParameters()
        {
            GetCommandParameters(_sqlCommand);
        }

        private void GetCommandParameters(SqlCommand command)
        {
            // The cache key combines the command's connection string and text, so the same
            // procedure reached through a different connection string is derived again.
            if(CacheSql.IsParametersCached(command))
            {
                GetParametersFromCache(command);
            }
            else
            {
                try
                {
                    // Better performance if we do a new connection
                    using(DBDatabase db = new DBDatabase())
                    {
                        // DeriveParameters needs an open connection, so a separate connection on
                        // the same connection string is opened, and the command is pointed at it
                        // with no transaction.
                        db.Open(_dbDatabase.ConnectionString);
                        command.Connection = db.DBConnection;
                        command.Transaction = null;

                        // DeriveParameters asks the server for the procedure's parameters and
                        // replaces the command's collection with them. This includes the
                        // @RETURN_VALUE entry that FillParameters exempts from the
                        // missing-parameter check.
                        SqlCommandBuilder.DeriveParameters(command);
                        db.Close();
                    }

                    // The command is pointed back at the main connection and transaction before
                    // caching, which also makes the cache key use the main connection string.
                    command.Connection = _dbDatabase.DBConnection;
                    command.Transaction = _dbDatabase.DbTransaction;

                    foreach(SqlParameter p1 in command.Parameters)
                    {
                        // Only table-valued parameters carry a TypeName that is adjusted here.
                        if(p1.SqlDbType != SqlDbType.Structured)
                            continue;
                        string typeName = p1.TypeName;

                        int index = typeName.IndexOf(".");
                        // if the type name is pts.pol_situations_job_evt_type, DeriveParameters
                        // returns the type equal to the stored procedure name: cot_situation_infos_job_evt_type 
                        // Below we delete this because we use the local type name instead.
                        // Stored procedure used to see this issue, even in the backup db:
                        // pts.cot_situation_infos_job_events_maintain
                        if(index == -1)
                        {
                            continue;
                        }
                        // The part before the first dot is dropped, and the rest is kept only if
                        // it still contains a dot. So "a.b.c" becomes "b.c" and is assigned, while
                        // "b.c" leaves "c", which has no dot, and TypeName stays "b.c".
                        typeName = typeName.Substring(index + 1);

                        if(typeName.Contains("."))
                        {
                            p1.TypeName = typeName;
                        }
                    }

                    // CacheParameters stores clones, so later value changes on this command's
                    // parameters do not reach the cache.
                    CacheSql.CacheParameters(command);
                }
                catch
                {
                    // On failure the command is restored to the main connection and transaction
                    // before the exception is rethrown. This keeps it from being left on the
                    // derivation connection, which the using block has already disposed.
                    command.Connection = _dbDatabase.DBConnection;
                    command.Transaction = _dbDatabase.DbTransaction;
                    throw;
                }
            }
        }

        /// <param name="command">Command</param>
        private void GetParametersFromCache(SqlCommand command)
        {
            // GetCachedParameters hands back fresh clones, so each command gets its own parameter
            // objects, and values set on them never reach other commands.
            IDataParameter[] spParameters = CacheSql.GetCachedParameters(command);
            command.Parameters.Clear();
            for(int i = 0, j = spParameters.Length; i < j; i++)
            {
                // The parameters replace whatever the command already held.
                command.Parameters.Add(spParameters[i]);
            }
        }

        /// <summary>
        /// Exposes the live collection, so callers can set values directly before calling a
        /// parameterless Execute method.
        /// </summary>
        public SqlParameterCollection Parameters
        {
            get { return _sqlCommand.Parameters; }
        }

        /// <summary>
        /// Store Procedure Specific
        /// </summary>
        public void ResetParameters()
        {
            // After clearing, the command has no parameters until the next FillParameters call
            // reloads them from the cache.
            _sqlCommand.Parameters.Clear();
        }

        //----------------------------------------------------------------
        /// <summary>
        /// The wait time in seconds before a command execution times out.
        /// </summary>
        //----------------------------------------------------------------
        public int CommandTimeout
        {
            set { _sqlCommand.CommandTimeout = value; }
            get { return _sqlCommand.CommandTimeout; }
        }

        private bool _fillSchema = false;

        /// <summary>
        /// When set, only the DataTable and DataSet executions switch to their WithSchema execution
        /// types; the other executions ignore it.
        /// </summary>
        public bool FillSchema
        {
            set
            {
                _fillSchema = value;
            }
            get
            {
                return _fillSchema;
            }
        }

        /// <returns>DataTable</returns>
        public DataTable ExecuteDataTable()
        {
            DBDatabase.ExecutionTypeEnum executionType;
            if(_fillSchema)
                executionType = DBDatabase.ExecutionTypeEnum.ExecuteDataTableWithSchema;
            else
                executionType = DBDatabase.ExecutionTypeEnum.ExecuteDataTable;

            // Runs with the parameters currently on the command; nothing is reloaded or refilled
            // on this path.
            return (DataTable)_dbDatabase.ExecuteCommand(executionType, _sqlCommand);
        }

        /// <param name="paramsNames">Params names</param>
        /// <param name="paramsValues">Params values</param>
        /// <returns>DataTable</returns>
        public DataTable ExecuteDataTable(string[] paramsNames, object[] paramsValues)
        {
            FillParameters(paramsNames, paramsValues);

            return ExecuteDataTable();
        }

        /// <returns>DataSet</returns>
        public DataSet ExecuteDataSet()
        {
            DBDatabase.ExecutionTypeEnum executionType;
            if(_fillSchema)
                executionType = DBDatabase.ExecutionTypeEnum.ExecuteDataSetWithSchema;
            else
                executionType = DBDatabase.ExecutionTypeEnum.ExecuteDataSet;

            return (DataSet)_dbDatabase.ExecuteCommand(executionType, _sqlCommand);
        }

        /// <param name="paramsNames">Params names</param>
        /// <param name="paramsValues">Params values</param>
        public DataSet ExecuteDataSet(string[] paramsNames, object[] paramsValues)
        {
            FillParameters(paramsNames, paramsValues);

            return ExecuteDataSet();
        }

        public int ExecuteNonQuery()
        {
            return (int)_dbDatabase.ExecuteCommand(DBDatabase.ExecutionTypeEnum.ExecuteNonQuery, _sqlCommand);
        }

        /// <param name="paramsNames">Params names</param>
        /// <param name="paramsValues">Params values</param>
        public int ExecuteNonQuery(string[] paramsNames, object[] paramsValues)
        {
            FillParameters(paramsNames, paramsValues);

            return (int)_dbDatabase.ExecuteCommand(DBDatabase.ExecutionTypeEnum.ExecuteNonQuery, _sqlCommand);
        }

        /// <param name="paramsNames">Params names</param>
        /// <param name="paramsValues">Params values</param>
        public Dictionary<string, object> ExecuteOutputParams(string[] paramsNames, object[] paramsValues)
        {
            // Returns Output and InputOutput values keyed by lowercase name without the @, so
            // @NewId comes back under "newid". The ExecuteNonQuery result is added under
            // "__return_value".
            Dictionary<string, object> outputParameters = new Dictionary<string, object>();

            FillParameters(paramsNames, paramsValues);

            int outputReturnValue = (int)_dbDatabase.ExecuteCommand(DBDatabase.ExecutionTypeEnum.ExecuteNonQuery, _sqlCommand);

            foreach(SqlParameter param in _sqlCommand.Parameters)
            {
                switch(param.Direction)
                {
                    case ParameterDirection.Output:
                    case ParameterDirection.InputOutput:
                        if(param.ParameterName.StartsWith("@"))
                            outputParameters.Add(param.ParameterName.Substring(1).ToLower(), param.Value);
                        else
                            outputParameters.Add(param.ParameterName.ToLower(), param.Value);
                        break;
                }
            }
            // This entry holds the value ExecuteCommand returned for ExecuteNonQuery. It is not a
            // ReturnValue-direction parameter, which the switch above leaves out.
            outputParameters.Add("__return_value", outputReturnValue);
            return outputParameters;
        }

        public SqlDataReader ExecuteReader()
        {
            return (SqlDataReader)_dbDatabase.ExecuteCommand(DBDatabase.ExecutionTypeEnum.ExecuteReader, _sqlCommand);
        }

        /// <param name="paramsNames">Params names</param>
        /// <param name="paramsValues">Params values</param>
        public SqlDataReader ExecuteReader(string[] paramsNames, object[] paramsValues)
        {
            FillParameters(paramsNames, paramsValues);

            return (SqlDataReader)_dbDatabase.ExecuteCommand(DBDatabase.ExecutionTypeEnum.ExecuteReader, _sqlCommand);
        }

        public object ExecuteScalar()
        {
            return _dbDatabase.ExecuteCommand(DBDatabase.ExecutionTypeEnum.ExecuteScalar, _sqlCommand);
        }

        /// <param name="paramsNames">Params names</param>
        /// <param name="paramsValues">Params values</param>
        public object ExecuteScalar(string[] paramsNames, object[] paramsValues)
        {
            FillParameters(paramsNames, paramsValues);

            return _dbDatabase.ExecuteCommand(DBDatabase.ExecutionTypeEnum.ExecuteScalar, _sqlCommand);
        }

        public XmlReader ExecuteXmlReader()
        {
            return (XmlReader)_dbDatabase.ExecuteCommand(DBDatabase.ExecutionTypeEnum.ExecuteXmlReader, _sqlCommand);
        }

        /// <param name="paramsNames">Params names</param>
        /// <param name="paramsValues">Params values</param>
        public XmlReader ExecuteXmlReader(string[] paramsNames, object[] paramsValues)
        {
            FillParameters(paramsNames, paramsValues);

            return (XmlReader)_dbDatabase.ExecuteCommand(DBDatabase.ExecutionTypeEnum.ExecuteXmlReader, _sqlCommand);
        }

        //========================================================
        // Variables membres
        //========================================================
        private SqlCommand _sqlCommand;
        /// <summary>
        /// Both fields are set once in the constructor, and the same command is reused across
        /// executions. Parameter values therefore persist between calls that do not refill them.
        /// </summary>
        private DBDatabase _dbDatabase;
    }
}
