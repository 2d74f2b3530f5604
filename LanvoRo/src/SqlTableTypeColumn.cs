namespace LanvoRo
{
    /// <summary>
    /// Encapsulate a SQL row column, with basic informations : its name, its .Net MVVM data type.
    /// </summary>
    internal class SqlTableTypeColumn
    {
        #region Accessors

        /// <summary>
        /// Name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The MVVM type name
        /// </summary>
        public string TypeName { get; set; }

        #endregion
    }
}
