using System;
using System.Globalization;

namespace LanvoRo
{
    public static class HelperFilter
    {
        /// <summary>
        /// DataTable.Select / DataView filter "[field] = value", with the value written as a
        /// literal of its type: strings quoted, dates between #, numbers in invariant culture.
        /// null and DBNull give "[field] IS NULL".
        /// </summary>
        public static string GetFilterExpression(string field, object value)
        {
            string column = "[" + field.Replace("\\", "\\\\").Replace("]", "\\]") + "]";

            if (value == null || value == DBNull.Value)
                return column + " IS NULL";

            string literal;
            if (value is string || value is char || value is Guid)
                literal = "'" + value.ToString().Replace("'", "''") + "'";
            else if (value is DateTime)
                literal = "#" + ((DateTime)value).ToString("MM/dd/yyyy HH:mm:ss.fff", CultureInfo.InvariantCulture) + "#";
            else if (value is bool)
                literal = (bool)value ? "true" : "false";
            else
                literal = Convert.ToString(value, CultureInfo.InvariantCulture);

            return column + " = " + literal;
        }
    }
}
