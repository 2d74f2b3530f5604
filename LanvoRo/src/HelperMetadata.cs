/*
 * Reads SQL Server column metadata for a table and caches it per lowercased table name.
 * GetMetadataTable returns a cached MetadataTable unless forceReload is set; otherwise it calls
 * LoadMetadataTable. LoadMetadataTable runs three queries on the caller's connection and
 * transaction: an empty select whose generated insert command supplies each column's parameter
 * types, the INFORMATION_SCHEMA query from GetSQLMetadataTable for per-column details, and a
 * primary-key query. Columns without an insert parameter take their type from DbTypeList, a lazily
 * built map of SQL type names, and ColumnDefaut strips default text down to a bare value. The
 * static cache and type map are shared by every caller in the process.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;

namespace LanvoRo
{
    public static class HelperMetadata
    {
        /// <summary>
        /// Cache keyed by the lowercased table name; entries are added or replaced only when a load
        /// returns a table.
        /// </summary>
        private static Dictionary<string, MetadataTable> _MetadataTables = new Dictionary<string, MetadataTable>();
        /// <summary>
        /// Stays null until DbTypeList is first read, then holds the map for the life of the
        /// process.
        /// </summary>
        private static Dictionary<string, SqlDbType> _dbTypeList = null;


        #region metodos privados
        /// <summary>
        /// Runs the GetSQLMetadataTable query through HelperDataStorage.GetAllRowsData, binding
        /// tableName to the table_name parameter, instead of building a MetadataTable.
        /// </summary>
        public static DataStorage GetMetadataTableAsDataStorage(DBDatabase Database, string tableName)
        {
            //Recupero el texto SQL que me devuelve información acerca de los campos de la tabla
            string sql = GetSQLMetadataTable();
            return HelperDataStorage.GetAllRowsData(Database, sql, new string[] {"table_name"}, new object[] {tableName}, new string[] {"COLUMN_NAME"}, CommandType.Text);
        }


        //
        //  Load the information of table
        //
        public static MetadataTable LoadMetadataTable(DBDatabase Database, string tableName, bool forceReload)
        {
            // Builds a MetadataTable from three queries that must run in this order: the parameter
            // dictionary is filled before the column loop reads it, and the primary-key query runs
            // only when the column query returned rows. The result is null when the table has no
            // rows in INFORMATION_SCHEMA.COLUMNS; forceReload is not read here.
            MetadataTable rc = null;
            SqlParameter param = null;
            bool rco = false;
            string sql = "";
            Dictionary<string, SqlParameter> dictParms = new Dictionary<string, SqlParameter>();

            //
            // Create a Command and Parameters to Insert into the Source Table
            //
            sql = "select * from [" + tableName.Replace("]", "]]") + "] where 1 = 2";
            // The bracketed name with ] doubled and the never-true where 1 = 2 give a select that
            // returns schema but no rows, which is enough for SqlCommandBuilder to derive an
            // INSERT; for example, table a]b becomes [a]]b].
            using (SqlCommand selectCommand = new SqlCommand(sql, Database.DBConnection, Database.DbTransaction))
            {
                using (SqlDataAdapter da = new SqlDataAdapter(selectCommand))
                {
                    using (SqlCommandBuilder scb = new SqlCommandBuilder(da))
                    {
                        // The generated INSERT carries one parameter per column it can insert,
                        // with SourceColumn naming that column.
                        SqlCommand insertCommand = scb.GetInsertCommand();
                        // Detaches the command from the connection; after this point, only its
                        // parameters are read.
                        insertCommand.Connection = null;

                        //LIST PARAMETRS OF COMMAND AND ADD INTO DICTONARY FOR LATTER USE
                        foreach (SqlParameter p in insertCommand.Parameters)
                        {
                            // Keys are lowercased so that the later lookup by
                            // COLUMN_NAME.ToLower() matches whatever case the schema reports.
                            dictParms.Add(p.SourceColumn.ToLower(), p);
                        }
                    }
                }
            }

            //DICCIONARIO ESTA LISTO AHORA TENGO QUE RECORRER EL COMANDO Y IR ACTUALIZANDO EL DICCIONARIO

            //Recupero el texto SQL que me devuelve información acerca de los campos de la tabla
            sql = GetSQLMetadataTable();


            //Creo un command para poder lanzar la sentencia SQL
            using (SqlCommand cmd = new SqlCommand(sql, Database.DBConnection, Database.DbTransaction))
            {
                //Creo un parametro para poder enviar el nombre de la tabla
                param = new SqlParameter("@TABLE_NAME", System.Data.SqlDbType.NVarChar, 128);
                // Bound as NVarChar(128), the width of a SQL Server identifier.
                param.Value = tableName;
                cmd.Parameters.Add(param);

                // Ejecuto la sentencia
                using (NullableDataReader dr = new NullableDataReader(cmd.ExecuteReader(), true))
                {

                    //recorro el resultado
                    bool first = true;
                    // Each row describes one column in ORDINAL_POSITION order. The MetadataTable
                    // is created on the first row, so a table with no columns leaves rc null and
                    // rco false.
                    while (dr.Read())
                    {
                        if (first)
                        {
                            rco = true;
                            rc = new MetadataTable();
                            first = false;
                        }

                        //creo la clase que va a mapear los datos
                        MetaDataTableColumn bdc = new MetaDataTableColumn();

                        //asigno los datos
                        bdc.CHARACTER_MAXIMUM_LENGTH = dr.GetNullableInt32("CHARACTER_MAXIMUM_LENGTH");
                        bdc.CHARACTER_OCTET_LENGTH = dr.GetNullableInt32("CHARACTER_OCTET_LENGTH");
                        // Text columns read with GetString are wrapped in isnull(...,'') by the
                        // query, so they arrive as empty strings rather than nulls; the numeric
                        // columns that may be null use the GetNullable readers.
                        bdc.CHARACTER_SET_NAME = dr.GetString("CHARACTER_SET_NAME");
                        bdc.COLLATION_NAME = dr.GetString("COLLATION_NAME");
                        bdc.COLUMN_NAME = dr.GetString("COLUMN_NAME");
                        bdc.DATA_TYPE = dr.GetString("DATA_TYPE");
                        bdc.DOMAIN_NAME = dr.GetString("DOMAIN_NAME");
                        // IS_NULLABLE arrives as a bit: 1 for 'YES', 0 otherwise.
                        bdc.IS_NULLABLE = dr.GetBoolean("IS_NULLABLE");
                        bdc.NUMERIC_PRECISION = dr.GetNullableByte("NUMERIC_PRECISION");
                        bdc.NUMERIC_PRECISION_RADIX = dr.GetNullableInt16("NUMERIC_PRECISION_RADIX");
                        // NUMERIC_SCALE is read as a nullable Int32 and narrowed to a nullable
                        // byte; a null scale stays null.
                        bdc.NUMERIC_SCALE = (Byte?)dr.GetNullableInt32("NUMERIC_SCALE");
                        bdc.ORDINAL_POSITION = dr.GetInt16("ORDINAL_POSITION");
                        // IS_IDENTITY comes from COLUMNPROPERTY IsIdentity; the flagged column's
                        // name is stored as the table's identity field.
                        if (dr.GetBoolean("IS_IDENTITY"))
                            rc.IdentityField = bdc.COLUMN_NAME;

                        // A column without a default gives an empty string here, since the query
                        // maps a null COLUMN_DEFAULT to ''.
                        bdc.DEFAULT_VALUE = ColumnDefaut(dr.GetString("COLUMN_DEFAULT"));

                        //Lo añado a la lista de columnas
                        rc.Columns.Add(bdc.COLUMN_NAME.ToLower(), bdc);

                        //Get SQLParamter created with insert command 
                        if (dictParms.ContainsKey(bdc.COLUMN_NAME.ToLower()))
                        {
                            // The insert parameter's types take precedence when present, so the
                            // column carries the same types SqlCommandBuilder would send for it.
                            SqlParameter p = dictParms[bdc.COLUMN_NAME.ToLower()];
                            bdc.Sql_DbType = p.SqlDbType;
                            bdc.Db_Type = p.DbType;
                        }
                        else if (DbTypeList.ContainsKey(bdc.DATA_TYPE.ToLower()))
                        {
                            // Identity, computed and timestamp columns have no insert parameter;
                            // their types come from the metadata DATA_TYPE instead.
                            SqlParameter p = new SqlParameter();
                            // Setting SqlDbType on a fresh SqlParameter makes it derive the
                            // matching DbType, so no second mapping table is needed; for example,
                            // int gives SqlDbType.Int and DbType.Int32.
                            p.SqlDbType = DbTypeList[bdc.DATA_TYPE.ToLower()];
                            bdc.Sql_DbType = p.SqlDbType;
                            bdc.Db_Type = p.DbType;
                        }
                        else
                        {
                            // When a column has neither an insert parameter nor a known type,
                            // loading fails as a whole and nothing is cached.
                            throw new Exception(string.Format("Param {0} does not have SQLParam", bdc.COLUMN_NAME));
                        }
                    }
                }

            }
            // The parameter dictionary has served its purpose once every column has its types.
            dictParms.Clear();
            if (rco)
            {
                // Lists the columns of the table's PRIMARY KEY constraint; a composite key returns
                // one row per column, all with the same constraint name.
                sql = "  select \t\r\n" +
                         "                                        ccu.CONSTRAINT_NAME,\r\n" +
                         "\t                                    ccu.COLUMN_NAME \r\n" +
                         "                                    from INFORMATION_SCHEMA.TABLE_CONSTRAINTS tc\r\n" +
                         "\t                                    inner join INFORMATION_SCHEMA.CONSTRAINT_COLUMN_USAGE ccu on tc.TABLE_NAME = ccu.TABLE_NAME and tc.CONSTRAINT_NAME = ccu.CONSTRAINT_NAME  \r\n" +
                         "                                    where ccu.TABLE_NAME = @TABLE_NAME and CONSTRAINT_TYPE = 'PRIMARY KEY'\r\n" +
                         "                                ";

                using (SqlCommand cmd = new SqlCommand(sql, Database.DBConnection, Database.DbTransaction))
                {
                    //Creo un parametro para poder enviar el nombre de la tabla
                    param = new SqlParameter("@TABLE_NAME", System.Data.SqlDbType.NVarChar, 128);
                    param.Value = tableName;
                    cmd.Parameters.Add(param);

                    // Ejecuto la sentencia
                    using (SqlDataReader dr = cmd.ExecuteReader())
                    {

                        //recorro el resultado
                        while (dr.Read())
                        {
                            // Each row writes the same constraint name again and appends its
                            // column, lowercased like the Columns keys; for example, a key on Id
                            // and Code adds id and code.
                            rc.PrimaryKeyConstraintName = dr.GetString(0);
                            rc.PrimaryKeys.Add(dr.GetString(1).ToLower());
                        }
                    }
                }
            }


            // Null when the table returned no column rows, in which case no key query was run.
            return rc;
        }
        #endregion



        #region Metodos publicos

        //Devuelve los metadatos de la tabla
        public static MetadataTable GetMetadataTable(DBDatabase Database, string tableName, bool forceReload)
        {
            // The name is lowercased before both the cache lookup and the load, so Orders and
            // orders share one entry, and the lowercased name is the value bound to the metadata
            // queries.
            MetadataTable metadataTable = null;
            tableName = tableName.ToLower();
            // forceReload skips the cached entry but still stores the fresh result, replacing the
            // old one.
            if (!forceReload && _MetadataTables.ContainsKey(tableName))
                metadataTable = _MetadataTables[tableName];
            else
            {
                metadataTable = LoadMetadataTable(Database, tableName, forceReload);
                // A null result is not cached, so a later call for the same table queries the
                // database again.
                if (metadataTable != null)
                    _MetadataTables[tableName] = metadataTable;
            }
            return metadataTable;
        }


        #endregion


        /// <summary>
        /// Solo se cumple en defaults normales, donde se pone un valor cualquiera. Por ejemplo, por eso no me vale para el 
        /// default observacion_revisada de la tabla pedido_transporte
        /// </summary>
        /// <param name="def"></param>
        /// <returns></returns>
        private static string ColumnDefaut(string def)
        {
            // An empty default is returned unchanged. Otherwise every parenthesis, single quote
            // and line break is removed, including those inside the value; for example, ((0))
            // becomes 0, ('N') becomes N, and (getdate()) becomes getdate.
            if (def.Length > 0)
            {
                // Defaults bound from a CREATE DEFAULT object carry that statement's text. The
                // keyword is matched case-insensitively, but '] as ' is matched exactly, and the
                // value is whatever follows it; for example, create default [dbo].[df] as 0 yields
                // 0.
                int start = def.IndexOf("create default", StringComparison.InvariantCultureIgnoreCase);
                if (start >= 0)
                {
                    def = def.Substring(start + "create default".Length);

                    start = def.IndexOf("] as ");
                    if (start > 0)
                    {
                        def = def.Substring(start + "] as ".Length);
                    }
                    else
                    {
                        // CREATE DEFAULT text with no bracketed name followed by '] as ' stops the
                        // whole metadata load with this exception.
                        throw new Exception("Unknown create default token");
                    }

                }
                def = def.Replace("(", "");
                def = def.Replace(")", "");
                def = def.Replace("'", "");
                def = def.Replace("\r\n", "");
                def = def.Replace("\n", "");
                def = def.Replace("\r", "");
            }
            return def;
        }


        /// <summary>
        /// Devuelve el texto SQL para obtener Metadatos. 
        /// </summary>
        /// <returns></returns>
        public static string GetSQLMetadataTable()
        {
            // Returns one row per column of @table_name in ordinal order. Null text fields become
            // '' and flag columns become bits, which is what LoadMetadataTable's readers expect.
            // Default and primary-key constraint names come from two left joins, so columns
            // without either still appear.
            string sql = @"
                        select	CHARACTER_MAXIMUM_LENGTH,
	                        CHARACTER_OCTET_LENGTH,
	                        CHARACTER_SET_NAME = isnull(CHARACTER_SET_NAME,''), 
	                        COLLATION_NAME = isnull(COLLATION_NAME,''),
	                        COLUMN_NAME = isnull(COLUMN_NAME, ''),
	                        DATA_TYPE = isnull(DATA_TYPE, ''), 
	                        DOMAIN_NAME = isnull(DOMAIN_NAME,''),
	                        IS_NULLABLE = case IS_NULLABLE when 'YES' then convert(bit,1) else convert(bit,0) end, 
	                        NUMERIC_PRECISION,
	                        NUMERIC_PRECISION_RADIX,
	                        NUMERIC_SCALE,
	                        ORDINAL_POSITION = isnull(ORDINAL_POSITION,0),
    	                    IS_IDENTITY = case isnull(COLUMNPROPERTY(OBJECT_ID(TABLE_SCHEMA + '.' + TABLE_NAME), COLUMN_NAME, 'IsIdentity'),0) when '1' then convert(bit,1) else convert(bit,0) end,
    	                    COLUMN_DEFAULT = isnull(COLUMN_DEFAULT,''),
	                        DEFAULT_CONSTRAINT_NAME = isnull(cdef.cdef_constraint_name,''),
	                        PRIMARY_KEY_CONSTRAINT_NAME = isnull(cpri.cpri_constraint_name,''),
	                        COMPOSE_PRIMARY_KEY = case when isnull(cpri_column_name,'') = '' then convert(bit,0) else convert(bit,1) end,
							IS_COMPUTED = case isnull(COLUMNPROPERTY(OBJECT_ID(TABLE_SCHEMA + '.' + TABLE_NAME), COLUMN_NAME, 'IsComputed'),0) when '1' then convert(bit,1) else convert(bit,0) end,
							IS_SPARSE = case isnull(COLUMNPROPERTY(OBJECT_ID(TABLE_SCHEMA + '.' + TABLE_NAME), COLUMN_NAME, 'IsSparse'),0) when '1' then convert(bit,1) else convert(bit,0) end,
							IS_ROWGUIDCOL = case isnull(COLUMNPROPERTY(OBJECT_ID(TABLE_SCHEMA + '.' + TABLE_NAME), COLUMN_NAME, 'IsRowGuidCol'),0) when '1' then convert(bit,1) else convert(bit,0) end,
							IS_COLUMNSET = case isnull(COLUMNPROPERTY(OBJECT_ID(TABLE_SCHEMA + '.' + TABLE_NAME), COLUMN_NAME, 'IsColumnSet'),0) when '1' then convert(bit,1) else convert(bit,0) end,
							IS_DETERMINISTIC = case isnull(COLUMNPROPERTY(OBJECT_ID(TABLE_SCHEMA + '.' + TABLE_NAME), COLUMN_NAME, 'IsDeterministic'),0) when '1' then convert(bit,1) else convert(bit,0) end,
    	                    COLUMN_ID = COLUMNPROPERTY(OBJECT_ID(TABLE_SCHEMA + '.' + TABLE_NAME), COLUMN_NAME, 'ColumnId')
                        from INFORMATION_SCHEMA.COLUMNS c
	                        left join	(
				                        SELECT c.name as cdef_constraint_name,t.name as cdef_table_name,cl.name as cdef_column_name
                               	                        FROM sysconstraints cn
                                                                INNER JOIN sysobjects c on cn.constid = c.id
                                                                INNER JOIN sysobjects t on cn.id = t.id
                                                                INNER JOIN syscolumns cl on t.id = cl.id and cn.colid = cl.colid
                               	                        WHERE c.xtype = 'D' and t.name = @table_name 
			                        ) as cdef on c.TABLE_NAME = cdef_table_name and c.COLUMN_NAME = cdef_column_name
	                        left join	(
				                        select 	ccu.TABLE_NAME as cpri_table_name,
					                        ccu.CONSTRAINT_NAME as cpri_constraint_name,
				    	                        ccu.COLUMN_NAME as cpri_column_name 
				                        from INFORMATION_SCHEMA.TABLE_CONSTRAINTS tc
				                            inner join INFORMATION_SCHEMA.CONSTRAINT_COLUMN_USAGE ccu on tc.TABLE_NAME = ccu.TABLE_NAME and tc.CONSTRAINT_NAME = ccu.CONSTRAINT_NAME  
				                        where ccu.TABLE_NAME = @table_name and CONSTRAINT_TYPE = 'PRIMARY KEY'
			                        ) as cpri on c.TABLE_NAME = cpri_table_name and c.COLUMN_NAME = cpri_column_name
                        where TABLE_NAME = @table_name
                        order by ORDINAL_POSITION asc";
            return sql;
        }


        /// <summary>
        /// Lookup keys are the lowercase type names that INFORMATION_SCHEMA reports; numeric shares
        /// SqlDbType.Decimal with decimal, and sysname maps to VarChar. The map is built on first
        /// read and the same instance is returned afterwards, so any change made to it is seen by
        /// all callers.
        /// </summary>
        public static Dictionary<string, SqlDbType> DbTypeList
        {
            get {
                if (_dbTypeList == null) {
                    _dbTypeList = new Dictionary<string, SqlDbType>();
                    _dbTypeList.Add("bigint", SqlDbType.BigInt);
                    _dbTypeList.Add("binary", SqlDbType.Binary);
                    _dbTypeList.Add("bit", SqlDbType.Bit);
                    _dbTypeList.Add("char", SqlDbType.Char);
                    _dbTypeList.Add("date", SqlDbType.Date);
                    _dbTypeList.Add("datetime", SqlDbType.DateTime);
                    _dbTypeList.Add("datetime2", SqlDbType.DateTime2);
                    _dbTypeList.Add("datetimeoffset", SqlDbType.DateTimeOffset);
                    _dbTypeList.Add("decimal", SqlDbType.Decimal);
                    _dbTypeList.Add("float", SqlDbType.Float);
                    _dbTypeList.Add("image", SqlDbType.Image);
                    _dbTypeList.Add("int", SqlDbType.Int);
                    _dbTypeList.Add("money", SqlDbType.Money);
                    _dbTypeList.Add("nchar", SqlDbType.NChar);
                    _dbTypeList.Add("ntext", SqlDbType.NText);
                    _dbTypeList.Add("numeric", SqlDbType.Decimal);
                    _dbTypeList.Add("nvarchar", SqlDbType.NVarChar);
                    _dbTypeList.Add("real", SqlDbType.Real);
                    _dbTypeList.Add("smalldatetime", SqlDbType.SmallDateTime);
                    _dbTypeList.Add("smallint", SqlDbType.SmallInt);
                    _dbTypeList.Add("smallmoney", SqlDbType.SmallMoney);
                    _dbTypeList.Add("sql_variant", SqlDbType.Variant);
                    _dbTypeList.Add("sysname", SqlDbType.VarChar);
                    _dbTypeList.Add("text", SqlDbType.Text);
                    _dbTypeList.Add("time", SqlDbType.Time);
                    _dbTypeList.Add("timestamp", SqlDbType.Timestamp);
                    _dbTypeList.Add("tinyint", SqlDbType.TinyInt);
                    _dbTypeList.Add("uniqueidentifier", SqlDbType.UniqueIdentifier);
                    _dbTypeList.Add("varbinary", SqlDbType.VarBinary);
                    _dbTypeList.Add("varchar", SqlDbType.VarChar);
                    _dbTypeList.Add("xml", SqlDbType.Xml);
                }
                return _dbTypeList;
            }
        }
    }//HelperMetadata
}
