using System.Data;

namespace LanvoRo
{
    /// <summary>
    /// Una columna de INFORMATION_SCHEMA.COLUMNS, con los tipos del parametro de insercion.
    /// </summary>
    public class MetaDataTableColumn
    {
        //Declaracion de getter y setter
        public int? CHARACTER_MAXIMUM_LENGTH { get; set; }
        public int? CHARACTER_OCTET_LENGTH { get; set; }
        public string CHARACTER_SET_NAME { get; set; }
        public string COLLATION_NAME { get; set; }
        public string COLUMN_NAME { get; set; }
        public string DATA_TYPE { get; set; }
        public string DOMAIN_NAME { get; set; }
        public bool IS_NULLABLE { get; set; }
        public byte? NUMERIC_PRECISION { get; set; }
        public short? NUMERIC_PRECISION_RADIX { get; set; }
        public byte? NUMERIC_SCALE { get; set; }
        public short ORDINAL_POSITION { get; set; }
        /// <summary>
        /// Column default without parentheses and quotes (HelperMetadata.ColumnDefaut).
        /// </summary>
        public string DEFAULT_VALUE { get; set; }
        public SqlDbType Sql_DbType { get; set; }
        public DbType Db_Type { get; set; }
    }
}
