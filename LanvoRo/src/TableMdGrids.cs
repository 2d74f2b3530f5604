/*
 * Gives access to a DataTable that must be named md_grids and appends rows to it. The constructor
 * takes a caller's table or obtains one from DBC.GetTableTypeInstance and validates its name. Add
 * fills a detached row through a RowMdGrids wrapper, runs SetPridalinDefaultValuesIfNull, then
 * adds the row to Table and returns the wrapper.
 */
using System;
using System.Data;

namespace LanvoRo
{
    /// <summary>
    ///Ovo je klasa za pristup scheme tabeli md.md_grids
    ///</summary>
    public class TableMdGrids
    {

        #region Constructors
        /// <summary>
        ///TableMdGrids(DataTable table)
        /// </summary>
        public TableMdGrids(DataTable table)
        {
            // A null table is replaced by the instance DBC.GetTableTypeInstance returns for
            // "md_grids" before the name is checked.
            if (table == null)
                table = DBC.GetTableTypeInstance("md_grids");
            // The exact case-sensitive table name is required; any other table throws a technical
            // PridalinException.
            if (!table.TableName.Equals("md_grids"))
                    throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, string.Empty, string.Format("Wrong table parameter : {0} !", "md_grids"));
            Table = table;
        }

        /// <summary>
        /// Table stays null here, so Add throws NullReferenceException until Table is set.
        /// </summary>
        public TableMdGrids()
        {
        }

        public RowMdGrids Add(string grdGridName, string grdL1, string grdL2, string grdL3, string grdValueTableName, string grdValueFieldName, string grdDisplayTableName, string grdDisplayFieldName, string grdSql, bool grdColumnsFill, bool grdShowRequiredIcon, string grdDisplayComboExpression)
        {

            // The new row carries the table's schema but is not in Rows until the Add call below.
            DataRow dataRow = Table.NewRow();
            // Only the grid name and L1 use plain setters. Every other text argument goes through
            // an AsNullable setter, so null is stored as DBNull.Value.
            RowMdGrids row =
                new RowMdGrids(dataRow)
                        {
                                GrdGridName = grdGridName,
                                GrdL1 = grdL1,
                                GrdL2AsNullable = grdL2,
                                GrdL3AsNullable = grdL3,
                                GrdValueTableNameAsNullable = grdValueTableName,
                                GrdValueFieldNameAsNullable = grdValueFieldName,
                                GrdDisplayTableNameAsNullable = grdDisplayTableName,
                                GrdDisplayFieldNameAsNullable = grdDisplayFieldName,
                                GrdSqlAsNullable = grdSql,
                                GrdColumnsFill = grdColumnsFill,
                                GrdShowRequiredIcon = grdShowRequiredIcon,
                                GrdDisplayComboExpressionAsNullable = grdDisplayComboExpression
                        };
            // Runs on the detached row after all assignments, so it sees the caller's values.
            dataRow.SetPridalinDefaultValuesIfNull();
            // If the table's constraints reject the row, the exception propagates and the row is
            // not added.
            Table.Rows.Add(dataRow);
            return row;
        }
        #endregion
        #region Properties
        private System.Data.DataTable _table;
        public System.Data.DataTable Table
        {
            get { return _table; }
            set { _table = value; }
        }

        #endregion

    }
}
