using System.Collections.Generic;
using System.Data;

namespace LanvoRo
{
    /// <summary>
    /// Changes of a DataSet, by table name (DataSetExtensionMethods.PridalinGetChanges).
    /// </summary>
    public class DataSetChanges
    {
        public DataSet DataSet { get; set; }
        public Dictionary<string, DataTableChanges> Tables { get; set; }
    }

    /// <summary>
    /// Changed rows of a table.
    /// </summary>
    public class DataTableChanges
    {
        public DataTable Table { get; set; }
        public List<DataRowChanges> Rows { get; set; }
    }

    /// <summary>
    /// A changed row, with its changed columns by name (filled for Modified rows only).
    /// </summary>
    public class DataRowChanges
    {
        public DataRow Row { get; set; }
        public Dictionary<string, DataColumnChanges> Columns { get; set; }
        public DataRowState RowState { get; set; }
    }

    /// <summary>
    /// Old and new value of a changed column.
    /// </summary>
    public class DataColumnChanges
    {
        public string Name { get; set; }
        public object NewValue { get; set; }
        public object OldValue { get; set; }
    }
}
