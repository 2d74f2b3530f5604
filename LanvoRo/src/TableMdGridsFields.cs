/*
 * Gives access to a DataTable that must be named md_grids_fields and appends rows through Add. The
 * constructor substitutes DBC.GetTableTypeInstance for a null table and throws a technical
 * PridalinException on any other name. Add fills a detached row via RowMdGridsFields, runs
 * SetPridalinDefaultValuesIfNull, then adds it to Table.
 */
using System;
using System.Data;

namespace LanvoRo
{
    /// <summary>
    ///Ovo je klasa za pristup scheme tabeli md.md_grids_fields
    ///</summary>
    public class TableMdGridsFields
    {
        #region Constructors
        /// <summary>
        ///TableMdGridsFields(DataTable table)
        /// </summary>
        public TableMdGridsFields(DataTable table)
        {
            // A null argument is replaced by the "md_grids_fields" instance from
            // DBC.GetTableTypeInstance, which must then pass the exact-name check.
            if (table == null)
                table = DBC.GetTableTypeInstance("md_grids_fields");
            if (!table.TableName.Equals("md_grids_fields"))
                throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, string.Empty, string.Format("Wrong table parameter : {0} !", "md_grids_fields"));
            Table = table;
        }

        public TableMdGridsFields()
        {
        }

        /// <summary>
        /// Only width is nullable here. Passing null for grdfWidth stores DBNull.Value, while a
        /// number such as 120 is stored as a short.
        /// </summary>
        public RowMdGridsFields Add(string grdfGridName, string grdfTableName, string grdfFieldName, short grdfOrder, short? grdfWidth, bool grdfForceshowIfHidden, string grdfCalculatedColumnExpression)
        {

            // Needs Table to be set; after the parameterless constructor it is null and this call
            // throws.
            DataRow dataRow = Table.NewRow();
            RowMdGridsFields row =
                new RowMdGridsFields(dataRow)
                        {
                                GrdfGridName = grdfGridName,
                                GrdfTableName = grdfTableName,
                                GrdfFieldName = grdfFieldName,
                                GrdfOrder = grdfOrder,
                                GrdfWidthAsNullable = grdfWidth,
                                GrdfForceshowIfHidden = grdfForceshowIfHidden,
                                GrdfCalculatedColumnExpressionAsNullable = grdfCalculatedColumnExpression
                        };
            // Called after the initializer and before Rows.Add, so it sees the caller's values.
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
