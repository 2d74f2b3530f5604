/*
 * Builds a DataTable shaped as a named table type from one value, an array or any sequence,
 * writing each value into column 0 of its own new row.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;

namespace LanvoRo
{
    public class UserDefinedTableType
    {
        /// <summary>
        /// Puts a single value into a DataTable of the given table type.
        /// </summary>
        public static DataTable FromScalar<t>(UserDefinedTableTypes type, t value)
        {
            return FromArray(type, new t[]{value});
        }
        public static DataTable FromArray<t>(UserDefinedTableTypes type, t[] values)
        {
            // The enum member's name, not its number, picks the table type to look up.
            DataTable ret = DBC.GetTableTypeInstance(type.ToString());
            // An empty array returns the table with no rows added.
            foreach (t val in values)
            {
                DataRow row = ret.AddEmptyRow(true);
                // Only the first column is set; any others keep what the new row held.
                row[0] = val;
            }
            return ret;
        }
        public static DataTable FromIEnumerable<T>(UserDefinedTableTypes type, IEnumerable<T> values)
        {
            DataTable ret = DBC.GetTableTypeInstance(type.ToString());
            foreach (T val in values)
            {
                DataRow row = ret.AddEmptyRow(true);
                row[0] = val;
            }
            return ret;
        }
    }
}
