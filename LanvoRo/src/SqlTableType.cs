using System.Collections.Generic;

namespace LanvoRo
{
    /// <summary>
    /// Structure representing a SQL Server table type : useful for any CRUD operations using a stored procedure
    /// </summary>
    internal class SqlTableType
    {
        #region Accessors

        /// <summary>
        /// Name of the type
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// List of available columns for this table type
        /// </summary>
        public Dictionary<string, SqlTableTypeColumn> Columns { get; set; }

        #endregion
    }
}
