using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace LanvoRo
{
    /// <summary>
    /// DataRowExtensionMethods : Class DataRowExtensionMethods
    /// </summary>
    public static class DataRowExtensionMethods
    {
        #region Public Methods

        /// <summary>
        /// Objectses the are equal.
        /// </summary>
        /// <param name="a">a.</param>
        /// <param name="b">The b.</param>
        /// <returns></returns>
        internal static bool ObjectsAreEqual(object a, object b)
        {
            if (object.ReferenceEquals(a, b))
            {
                return true;
            }

            // DBNull is never equal to a value that is not the same reference. Two DBNull values
            // already returned true above, because DBNull.Value is a single instance.
            if (object.ReferenceEquals(a, null) ||
                object.ReferenceEquals(a, System.DBNull.Value) ||
                object.ReferenceEquals(b, null) ||
                object.ReferenceEquals(b, System.DBNull.Value))
            {
                return false;
            }

            if (a.Equals(b))
                return true;

            // Any pair of arrays is cast to byte[]. Arrays of any other element type make the cast
            // throw InvalidCastException.
            if (a.GetType().IsArray && b.GetType().IsArray)
            {
                byte[] aBytes = (byte[])a;
                byte[] bBytes = (byte[])b;
                return aBytes.SequenceEqual(bBytes);
            }

            return false;
        }

        /// <summary>
        /// Clones the specified old row.
        /// </summary>
        /// <param name="oldRow">The old row.</param>
        /// <returns></returns>
        public static DataRow Clone(this DataRow oldRow)
        {
            // Only Added and Unchanged rows can be cloned; every other state throws before
            // anything is added to the table.
            switch (oldRow.RowState)
            {
                case DataRowState.Detached:
                case DataRowState.Deleted:
                case DataRowState.Modified:
                    throw new Exception(string.Format("RowState: {0} not implemented for Clone", oldRow.RowState.ToString()));
            }


            DataTable table = oldRow.Table;
            DataRow newRow = table.NewRow();
            newRow.ItemArray = oldRow.ItemArray;

            // The copy is added to the same table, so it can break a primary or unique key and
            // throw ConstraintException if those columns are not changed first.
            table.Rows.Add(newRow);

            switch (oldRow.RowState)
            {
                case DataRowState.Added:
                    break;
                case DataRowState.Unchanged:
                    // AcceptChanges makes the copy of an Unchanged row Unchanged as well, so it is
                    // not later saved as an insert.
                    newRow.AcceptChanges();
                    break;
            }

            return newRow;
        }

        /// <summary>
        /// Haves the same data.
        /// </summary>
        /// <param name="sourceRow">The source row.</param>
        /// <param name="otherRow">The other row.</param>
        /// <returns></returns>
        public static bool HasSameData(this DataRow sourceRow, DataRow otherRow, List<string> columnsNamesToIgnore)
        {
            DataColumnCollection sourceRowColumns  = sourceRow.Table.Columns;
            DataColumnCollection otherRowColumns = otherRow.Table.Columns;
            // Tables with different column counts never match, even when the differing columns are
            // in the ignore list.
            if (sourceRowColumns.Count != otherRowColumns.Count)
                return false;

            foreach (DataColumn col in sourceRowColumns)
            {
                if (!columnsNamesToIgnore.Contains(col.ColumnName))
                {
                    // Columns are looked up by name in the other row, so that table must contain
                    // every compared column or the indexer throws.
                    if (!ObjectsAreEqual(sourceRow[col.ColumnName], otherRow[col.ColumnName]))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Haves the same data in colum.
        /// </summary>
        /// <param name="sourceRow">The source row.</param>
        /// <param name="otherRow">The other row.</param>
        /// <param name="columnsToTest">The columns names to test.</param>
        /// <returns></returns>
        public static bool HasSameDataInCols(this DataRow sourceRow, DataRow otherRow, List<string> columnsToTest)
        {
            foreach (string colName in columnsToTest)
            {
                if (!ObjectsAreEqual(sourceRow[colName], otherRow[colName]))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Haves the same data.
        /// </summary>
        /// <param name="thisRow">This row.</param>
        /// <param name="compareTo">The compare to.</param>
        /// <returns></returns>
        public static bool HasSameData(this DataRow thisRow, DataRow compareTo)
        {
            bool isTheSame = ObjectExtensionMethods.HasSameNullValue(thisRow, compareTo);
            if (isTheSame && thisRow != null)
            {
                var thisRowItems = thisRow.ItemArray;
                var compareToItems = compareTo.ItemArray;
                // SequenceEqual uses object.Equals for each item, so byte[] columns match only
                // when they are the same array instance.
                isTheSame = thisRowItems.SequenceEqual(compareToItems);
            }

            return isTheSame;
        }

        /// <summary>
        /// Values the state of the row.
        /// </summary>
        /// <param name="row">The row.</param>
        /// <returns></returns>
        public static DataRowVersion ActualRowVersion(this DataRow row)
        {
            DataRowVersion vRetVal;
            switch (row.RowState)
            {
                // A deleted row has no Current version and a detached row has only a Proposed one,
                // so reading with Current would throw in both cases.
                case DataRowState.Deleted:
                    vRetVal = DataRowVersion.Original;
                    break;
                case DataRowState.Detached:
                    vRetVal = DataRowVersion.Proposed;
                    break;
                default:
                    vRetVal = DataRowVersion.Current;
                    break;
            }
            return vRetVal;
        }

        /// <summary>
        /// Copies the fields values.
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="fromRow">From row.</param>
        /// <param name="fieldNames">The field names.</param>
        public static void CopyFieldsValues(this DataRow row, DataRow fromRow, string[] fieldNames)
        {
            if (fromRow == null)
                return;

            if (fieldNames == null)
                return;

            foreach (string fieldName in fieldNames)
            {
                row[fieldName] = fromRow[fieldName];
            }
        }

        /// <summary>
        /// Copies the fields values test read only.
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="fromRow">From row.</param>
        /// <param name="fieldNames">The field names.</param>
        public static void CopyFieldsValuesTestReadOnly(this DataRow row, DataRow fromRow, string[] fieldNames)
        {
            if (fromRow == null)
                return;

            if (fieldNames == null)
                return;

            foreach (string fieldName in fieldNames)
            {
                // Read-only destination columns are skipped instead of throwing on assignment. A
                // name missing from the table gives null here and throws NullReferenceException.
                if (!row.Table.Columns[fieldName].ReadOnly)
                    row[fieldName] = fromRow[fieldName];
            }
        }

        /// <summary>
        /// Copies the fields values.
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="fromRow">From row.</param>
        /// <param name="fieldNamesDst">The field names DST.</param>
        /// <param name="fieldNamesSrc">The field names source.</param>
        /// <exception cref="System.ArgumentException">
        /// fieldNamesDst or fieldNamesSrc NULL !
        /// or
        /// length(fieldNamesDst) != Length(fieldNamesSrc) !
        /// </exception>
        public static void CopyFieldsValues(this DataRow row, DataRow fromRow, string[] fieldNamesDst, string[] fieldNamesSrc)
        {
            if (fromRow == null)
                return;

            if (fieldNamesDst == null || fieldNamesSrc == null)
                throw new ArgumentException("fieldNamesDst or fieldNamesSrc NULL !");

            if (fieldNamesDst.Length != fieldNamesSrc.Length)
                throw new ArgumentException("length(fieldNamesDst) != Length(fieldNamesSrc) !");

            for (int i = 0; i < fieldNamesDst.Length; i++)
            {
                string dst = fieldNamesDst[i];
                string src = fieldNamesSrc[i];

                if (!row.Table.Columns[dst].ReadOnly)
                    row[dst] = fromRow[src];
            }
        }

        /// <summary>
        /// Sets the pridalin default values if null.
        /// </summary>
        /// <param name="row">The row.</param>
        public static void SetPridalinDefaultValuesIfNull(this DataRow row)
        {
            if (row == null)
                return;

            // Ne pas effacer la row
            if (row.RowState == DataRowState.Deleted)
                return;

            Type boolType = typeof(bool);

            DataColumnCollection columnCollection = row.Table.Columns;

            foreach (DataColumn dataColumn in columnCollection)
            {
                // Test si bool
                if (dataColumn.DataType.Equals(boolType))
                {
                    if(row.IsNull(dataColumn.ColumnName))
                        row[dataColumn.ColumnName] = false;
                }
            }
        }
        
        /// <summary>
        /// Extension method for a string in a row given a column name
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="columnName">Name of the column.</param>
        /// <returns></returns>
        public static string AsString(this DataRow row, string columnName)
        {
            if (row.IsNull(columnName))
                return null;
            return row.Field<string>(columnName);
        }

        /// <summary>
        /// Extension method for nullable string in a row given a column name
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="columnName">Name of the column.</param>
        /// <returns></returns>
        public static string AsNullableString(this DataRow row, string columnName)
        {
            return row.AsString(columnName);
        }

        /// <summary>
        /// Extension method for array of bytes in a row given a column name
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="columnName">Name of the column.</param>
        /// <returns></returns>
        public static byte[] AsNullableByArray(this DataRow row, string columnName)
        {
            if (row.IsNull(columnName))
                return null;
            return (byte[])row[columnName];
        }

        /// <summary>
        /// Extension method for a row in a datatable as a string given a column name, return default value if null
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="columnName">Name of the column.</param>
        /// <returns></returns>
        public static string ValueString(this DataRow row, string columnName, string defaultValue = "")
        {
            if (row.IsNull(columnName))
                return defaultValue;
            return row.Field<string>(columnName);
        }

        /// <summary>
        /// Extension method for a row in a datatable as a string given a column name, return default value if null
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="columnName">Name of the column.</param>
        /// <returns></returns>
        public static string ValueStringNoError(this DataRow row, string columnName, string defaultValue = "")
        {
            if (!row.Table.Columns.Contains(columnName))
                return defaultValue;
            if (row.IsNull(columnName))
                return defaultValue;
            return row.Field<string>(columnName);
        }

        /// <summary>
        /// Extension method for a row in a datatable as a int given a column name
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="columnName">Name of the column.</param>
        /// <returns></returns>
        public static int AsInt(this DataRow row, string columnName)
        {
            return row.Field<int>(columnName);
        }

        /// <summary>
        /// Extension method for a row in a datatable as a int Nullable given a column name
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="columnName">Name of the column.</param>
        /// <returns></returns>
        public static int? AsNullableInt(this DataRow row, string columnName)
        {
            if (row.IsNull(columnName))
                return null;
            return row.Field<int>(columnName);
        }

        /// <summary>
        /// Extension method for a row in a datatable as a int given a column name, return default value if null
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="columnName">Name of the column.</param>
        /// <returns></returns>
        public static int ValueInt(this DataRow row, string columnName, int defaultValue = 0)
        {
            if (row.IsNull(columnName))
                return defaultValue;
            return row.AsInt(columnName);
        }

        /// <summary>
        /// Extension method for a row in a datatable as a int given a column name, return default value if null
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="columnName">Name of the column.</param>
        /// <returns></returns>
        public static int ValueIntNoError(this DataRow row, string columnName, int defaultValue = 0)
        {
            if (!row.Table.Columns.Contains(columnName))
                return defaultValue;
            if (row.IsNull(columnName))
                return (defaultValue);
            return row.AsInt(columnName);
        }

        /// <summary>
        /// Extension method for a row in a datatable as a bool given a column name
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="columnName">Name of the column.</param>
        /// <returns></returns>
        public static bool AsBool(this DataRow row, string columnName)
        {
            return row.Field<bool>(columnName);
        }

        /// <summary>
        /// Extension method for a row in a datatable as a bool nullable given a column name
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="columnName">Name of the column.</param>
        /// <returns></returns>
        public static bool? AsNullableBool(this DataRow row, string columnName)
        {
            if (row.IsNull(columnName))
                return null;
            return row.Field<bool>(columnName);
        }

        /// <summary>
        /// Extension method for a row in a datatable as a bool given a column name, return given default value if null
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="columnName">Name of the column.</param>
        /// <returns></returns>
        public static bool ValueBool(this DataRow row, string columnName, bool defaultValue = false)
        {
            if (row.IsNull(columnName))
                return defaultValue;
            return row.AsBool(columnName);
        }

        /// <summary>
        /// Extension method for a row in a datatable as a decimal given a column name
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="columnName">Name of the column.</param>
        /// <returns></returns>
        public static decimal AsDecimal(this DataRow row, string columnName)
        {
            return row.Field<decimal>(columnName);
        }

        /// <summary>
        /// Extension method for a row in a datatable as a decimal given a column name
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="columnName">Name of the column.</param>
        /// <returns></returns>
        public static decimal? AsNullableDecimal(this DataRow row, string columnName)
        {
            if (row.IsNull(columnName))
                return null;
            return row.Field<decimal>(columnName);
        }

        /// <summary>
        /// Extension method for a row in a datatable as a decimal given a column name, return given default value if null
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="columnName">Name of the column.</param>
        /// <returns></returns>
        public static decimal ValueDecimal(this DataRow row, string columnName, decimal defaultValue = 0)
        {
            if (row.IsNull(columnName))
                return defaultValue;
            return row.AsDecimal(columnName);
        }

        /// <summary>
        /// Extension method for a row in a datatable as a DateTime given a column name
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="columnName">Name of the column.</param>
        /// <returns></returns>
        public static DateTime AsDateTime(this DataRow row, string columnName)
        {
            return row.Field<DateTime>(columnName);
        }

        /// <summary>
        /// Extension method for a row in a datatable as a DateTime Nullable given a column name
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="columnName">Name of the column.</param>
        /// <returns></returns>
        public static DateTime? AsNullableDateTime(this DataRow row, string columnName)
        {
            if (row.IsNull(columnName))
                return null;
            return row.Field<DateTime>(columnName);
        }

        /// <summary>
        /// Extension method for a row in a datatable as a string given a column name, return default value if null
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="columnName">Name of the column.</param>
        /// <returns></returns>
        public static DateTime ValueDateTime(this DataRow row, string columnName, DateTime? defaultValue = null)
        {
            // With no default given, a null cell returns the time of the call, so two reads of the
            // same null cell can return different values.
            DateTime defDate = defaultValue.HasValue ? defaultValue.Value : DateTime.Now;
            if (row.IsNull(columnName))
                return defDate;
            return row.AsDateTime(columnName);
        }
        
        /// <summary>
        /// Values the short.
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="columnName">Name of the column.</param>
        /// <param name="defaultValue">The default value.</param>
        /// <returns></returns>
        public static short ValueShort(this DataRow row, string columnName, short defaultValue = 0)
        {
            if(row.IsNull(columnName))
                return defaultValue;

            return row.AsShort(columnName);
        }

        /// <summary>
        /// Extension method for a row in a datatable as a short given a column name
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="columnName">Name of the column.</param>
        /// <returns></returns>
        public static short AsShort(this DataRow row, string columnName)
        {
            return row.Field<short>(columnName);
        }

        /// <summary>
        /// Extension method for a row in a datatable as a Short Nullable given a column name
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="columnName">Name of the column.</param>
        /// <returns></returns>
        public static short? AsNullableShort(this DataRow row, string columnName)
        {
            if (row.IsNull(columnName))
                return null;
            return row.Field<short>(columnName);
        }

        /// <summary>
        /// Extension method for a row in a datatable as a Byte given a column name
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="columnName">Name of the column.</param>
        /// <returns></returns>
        public static byte AsByte(this DataRow row, string columnName)
        {
            return row.Field<byte>(columnName);
        }

        /// <summary>
        /// Values the byte.
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="columnName">Name of the column.</param>
        /// <param name="defaultValue">The default value.</param>
        /// <returns></returns>
        public static byte ValueByte(this DataRow row, string columnName, byte defaultValue = 0)
        {
            if ( row.IsNull(columnName))
                return defaultValue;

            return row.AsByte(columnName);
        }

        /// <summary>
        /// Extension method for a row in a datatable as a Byte Nullable given a column name
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="columnName">Name of the column.</param>
        /// <returns></returns>
        public static byte? AsNullableByte(this DataRow row, string columnName)
        {
            if (row.IsNull(columnName))
                return null;
            return row.Field<byte>(columnName);
        }

        /// <summary>
        /// Splits the data row.
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="destinationTablename">The destination tablename.</param>
        /// <param name="prefix">The prefix.</param>
        /// <returns></returns>
        public static DataRow SplitDataRow(this DataRow row, string destinationTablename, string prefix)
        {
            DataTable table = new DataTable();
            List<string> columnsNames = new List<string>();
            for (int i = 0; i < row.Table.Columns.Count; i++)
            {
                DataColumn column = row.Table.Columns[i];
                // Only columns whose name starts with the prefix are copied into a new standalone
                // table. The new row is accepted so it starts as Unchanged.
                if (column.ColumnName.StartsWith(prefix))
                {
                    table.Columns.Add(new DataColumn(column.ColumnName, column.DataType));
                }
            }
            DataRow newRow = table.NewRow();
            foreach (DataColumn column in table.Columns)
            {
                newRow[column.ColumnName] = row[column.ColumnName];
            }

            table.Rows.Add(newRow);

            table.AcceptChanges();
            return newRow;
        }

        /// <summary>
        /// Merges the data row.
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="newRow">The new row.</param>
        public static void MergeDataRow(this DataRow row, DataRow newRow)
        {
            DataColumnCollection mergedColumns = row.Table.Columns;
            DataColumnCollection rowColumns = newRow.Table.Columns;
            foreach (DataColumn column in mergedColumns)
            {
                // Only columns present in both tables are copied, matched by name; the other
                // columns of the row keep their values.
                if (rowColumns.Contains(column.ColumnName))
                    row[column] = newRow[column.ColumnName];
            }
        }

        /// <summary>
        /// Create new table from the specified row.
        /// </summary>
        /// <param name="row">The row.</param>
        /// <returns></returns>
        public static DataTable DupplicateToDataTable(this DataRow row)
        {
            // Clone copies only the schema, and ImportRow keeps the row's state and original
            // values in the new table.
            DataTable destinationTable = row.Table.Clone();
            destinationTable.ImportRow(row);
            return destinationTable;
        }

        /// <summary>
        /// Sets the value if different.
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="columnName">Name of the column.</param>
        /// <param name="newValue">The new value.</param>
        public static void SetValueIfDifferent(this DataRow row, string columnName, object newValue)
        {
            // DBNull and null count as the same empty value; writing null over DBNull, or the
            // other way round, is skipped.
            bool thisIsDbNull = row.IsNull(columnName) || row[columnName] == null;
            bool compareToIsDBNull = newValue == null || newValue.Equals(DBNull.Value);
            if (thisIsDbNull != compareToIsDBNull)
                row[columnName] = newValue;
            else
            {
                if (!thisIsDbNull)
                {
                    // The value is written only when it actually changes, so an Unchanged row is
                    // not marked Modified by an equal assignment. Equals is typed, so an int 1
                    // against a long 1 still counts as a change.
                    if (!row[columnName].Equals(newValue))
                    {
                        row[columnName] = newValue;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the state of the rows.
        /// </summary>
        /// <param name="row">The table.</param>
        /// <param name="newState">The new state.</param>
        public static void SetRowsState(this DataRow row, DataRowState newState)
        {
            // Only Added and Modified are handled; any other requested state, and rows that are
            // Deleted or Detached, are left untouched.
            switch (newState)
            {
                case DataRowState.Modified:
                case DataRowState.Added:
                    switch (row.RowState)
                    {
                        case DataRowState.Unchanged:
                            switch (newState)
                            {
                                case DataRowState.Added:
                                    row.SetAdded();
                                    break;
                                case DataRowState.Modified:
                                    row.SetModified();
                                    break;
                            }
                            break;
                        case DataRowState.Added:
                        case DataRowState.Modified:
                            // A row cannot move straight between Added and Modified. AcceptChanges
                            // first makes it Unchanged, which also drops its Original values, and
                            // then SetAdded or SetModified applies.
                            if (row.RowState != newState)
                            {
                                row.AcceptChanges();
                                switch (newState)
                                {
                                    case DataRowState.Added:
                                        row.SetAdded();
                                        break;
                                    case DataRowState.Modified:
                                        row.SetModified();
                                        break;
                                }
                            }
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Sets the fields values null if not in collection.
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="fieldsToKeepNames">The fields to keep names.</param>
        /// <param name="columnPrefix">The column prefix.</param>
        public static void SetFieldsValuesNullIfNotInCollection(this DataRow row, HashSet<string> fieldsToKeepNames, string columnPrefix = null)
        {
            // The flag is true when no prefix is given, and then every column is cleared unless
            // its name is kept. A prefix limits clearing to the columns that start with it.
            bool mustTestPrefix = string.IsNullOrEmpty(columnPrefix);

            foreach (DataColumn srcCol in row.Table.Columns)
            {
                if (mustTestPrefix || srcCol.ColumnName.StartsWith(columnPrefix))
                {
                    if (!fieldsToKeepNames.Contains(srcCol.ColumnName))
                    {
                        row[srcCol.ColumnName] = DBNull.Value;
                    }
                }
            }
        }

        #endregion
    }
}
