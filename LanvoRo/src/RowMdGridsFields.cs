/*
 * Wraps one DataRow of the md_grids_fields table, which links a grid name to a table and field
 * with display order, width and an optional calculated-column expression. Getters use the
 * ValueString, ValueShort, ValueBool and AsNullable extensions. Setters write into the shared row,
 * and the AsNullable setters store DBNull.Value for null. Key joins grid, table and field into one
 * lower-case string.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace LanvoRo
{
    /// <summary>
    ///Ovo je wrap za jedan red tabele md.md_grids_fields
    ///</summary>
    public class RowMdGridsFields : IRowForDict
    {
        #region Constructors
        /// <summary>
        ///RowMdGridsFields(System.Data.DataRow
        ///Konstruktor na osnovu datarow ulaza.
        ///</summary>
        public RowMdGridsFields(System.Data.DataRow row)
        {
            // Keeps the DataRow by reference, so writes through this wrapper change the caller's
            // row.
            Row = row;
        }
        /// <summary>
        ///RowMdGridsFields()
        ///</summary>
        public RowMdGridsFields()
        {
        }
        #endregion
        #region Properties
        private System.Data.DataRow _row;
        /// <summary>
        /// Every property dereferences Row on each call. Setters throw NullReferenceException while
        /// it is null.
        /// </summary>
        public virtual System.Data.DataRow Row
        {
            get { return _row; }
            set { _row = value; }
        }
        #endregion

        #region Wrap properties
        // 1.
        public virtual string GrdfGridName
        {
            get { return Row.ValueString("grdf_grid_name"); }
            set { Row["grdf_grid_name"] = value; }
        }
        // 2.
        public virtual string GrdfTableName
        {
            get { return Row.ValueString("grdf_table_name"); }
            set { Row["grdf_table_name"] = value; }
        }
        // 3.
        public virtual string GrdfFieldName
        {
            get { return Row.ValueString("grdf_field_name"); }
            set { Row["grdf_field_name"] = value; }
        }
        // 4.
        public virtual short GrdfOrder
        {
            // grdf_order is a short with no nullable accessor, so TableMdGridsFields.Add always
            // writes a value for it.
            get { return Row.ValueShort("grdf_order"); }
            set { Row["grdf_order"] = value; }
        }
        // 5.
        public virtual short GrdfWidth
        {
            get { return Row.ValueShort("grdf_width"); }
            set { Row["grdf_width"] = value; }
        }
        /// <summary>
        /// For null the setter stores DBNull.Value. For a non-null short? the value boxes as a
        /// plain short, so the column receives the number itself.
        /// </summary>
        public virtual short? GrdfWidthAsNullable
        {
            get { return Row.AsNullableShort("grdf_width"); }
            set { if (value == null) Row["grdf_width"] = DBNull.Value; else Row["grdf_width"] = value; }
        }
        // 6.
        public virtual bool GrdfForceshowIfHidden
        {
            get { return Row.ValueBool("grdf_forceshow_if_hidden"); }
            set { Row["grdf_forceshow_if_hidden"] = value; }
        }
        // 7.
        public virtual string GrdfCalculatedColumnExpression
        {
            // Text only; the expression is neither evaluated nor checked in this wrapper.
            get { return Row.ValueString("grdf_calculated_column_expression"); }
            set { Row["grdf_calculated_column_expression"] = value; }
        }
        public virtual string GrdfCalculatedColumnExpressionAsNullable
        {
            get { return Row.AsNullableString("grdf_calculated_column_expression"); }
            set { if (value == null) Row["grdf_calculated_column_expression"] = DBNull.Value; else Row["grdf_calculated_column_expression"] = value; }
        }

        public string Key
        {
            get
            {
                // Joins grid, table and field with dots and lower-cases the result, e.g. "Orders",
                // "Order", "Total" give "orders.order.total". string.Format writes a null argument
                // as empty text.
                return string.Format("{0}.{1}.{2}", GrdfGridName, GrdfTableName, GrdfFieldName).ToLower();
            }
        }

        #endregion

    }
}
