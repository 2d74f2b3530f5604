using System.Collections.Generic;
using System.Data;

namespace LanvoRo
{
    /// <summary>
    /// Rows by key (DataTableExtensionMethods.ToDataRowDictByKey).
    /// </summary>
    public class DataRowDictByKey<T> : Dictionary<T, DataRow>
    {
    }

    /// <summary>
    /// Lists of rows by key (DataTableExtensionMethods.ToDataRowDictListByKey).
    /// </summary>
    public class DataRowDictListByKey<T> : Dictionary<T, List<DataRow>>
    {
    }

    /// <summary>
    /// Rows by key, then by sub key (DataTableExtensionMethods.ToDataRowDictByKeySubKey).
    /// </summary>
    public class DataRowDictByKeySubKey<TKey, TSubKey> : Dictionary<TKey, DataRowDictByKey<TSubKey>>
    {
    }

    /// <summary>
    /// Rows by key, sub key and sub sub key (DataTableExtensionMethods.ToDataRowDictByKeySubKeySubSubKey).
    /// </summary>
    public class DataRowDictByKeySubKeySubSubKey<TKey, TSubKey, TSubSubKey> : Dictionary<TKey, DataRowDictByKeySubKey<TSubKey, TSubSubKey>>
    {
    }

    /// <summary>
    /// Lists of rows by key, then by sub key (DataTableExtensionMethods.ToDataRowDictListByKeySubKey).
    /// </summary>
    public class DataRowDictListByKeySubKey<TKey, TSubKey> : Dictionary<TKey, DataRowDictListByKey<TSubKey>>
    {
    }
}
