/*
 * Gives access to a DataTable that must be named md_grids_summaries and appends rows via Add. A
 * null constructor argument is replaced with the table from DBC.GetTableTypeInstance, and any
 * other table name raises a technical PridalinException. Add fills a detached row through
 * RowMdGridsSummaries, runs SetPridalinDefaultValuesIfNull, then adds the row and returns the
 * wrapper.
 */
using System;
using System.Data;

namespace LanvoRo
{
    /// <summary>
    ///Ovo je klasa za pristup scheme tabeli md.md_grids_summaries
    ///</summary>
    public class TableMdGridsSummaries
    {
        #region Constructors
        /// <summary>
        ///TableMdGridsSummaries(DataTable table)
        /// </summary>
        public TableMdGridsSummaries(DataTable table)
        {
            // The substituted table still goes through the name check below.
            if (table == null)
                table = DBC.GetTableTypeInstance("md_grids_summaries");
            if (!table.TableName.Equals("md_grids_summaries"))
                throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, string.Empty, string.Format("Wrong table parameter : {0} !", "md_grids_summaries"));
            Table = table;
        }

        public TableMdGridsSummaries()
        {
        }

        /// <summary>
        /// Grid, table, field and the two codes are written as given. The three captions go through
        /// AsNullable setters, so null is stored as DBNull.Value.
        /// </summary>
        public RowMdGridsSummaries Add(string grdsGridName, string grdsTableName, string grdsFieldName, string grdsPositionCode, string grdsFunctionCode, string grdsL1, string grdsL2, string grdsL3)
        {

            DataRow dataRow = Table.NewRow();
            // The wrapper shares dataRow, so the returned object edits the same row that ends up
            // in Table.
            RowMdGridsSummaries row =
                new RowMdGridsSummaries(dataRow)
                        {
                                GrdsGridName = grdsGridName,
                                GrdsTableName = grdsTableName,
                                GrdsFieldName = grdsFieldName,
                                GrdsPositionCode = grdsPositionCode,
                                GrdsFunctionCode = grdsFunctionCode,
                                GrdsL1AsNullable = grdsL1,
                                GrdsL2AsNullable = grdsL2,
                                GrdsL3AsNullable = grdsL3
                        };
            // Runs on the detached row after every assignment and before the row joins Table.
            dataRow.SetPridalinDefaultValuesIfNull();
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
