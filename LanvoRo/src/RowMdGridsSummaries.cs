/*
 * Wraps one DataRow of the md_grids_summaries table, describing a summary on a grid field by
 * position code, function code and three caption columns. Getters read through ValueString and
 * AsNullableString. Setters write into the shared row, and the AsNullable variants store
 * DBNull.Value for null. Key identifies a summary by grid, table and field, lower-cased.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace LanvoRo
{
    /// <summary>
    ///Ovo je wrap za jedan red tabele md.md_grids_summaries
    ///</summary>
    public class RowMdGridsSummaries : IRowForDict
    {
        #region Constructors
        /// <summary>
        ///RowMdGridsSummaries(System.Data.DataRow
        ///Konstruktor na osnovu datarow ulaza.
        ///</summary>
        public RowMdGridsSummaries(System.Data.DataRow row)
        {
            // The wrapper shares the caller's DataRow, so property writes are visible to everyone
            // holding that row.
            Row = row;
        }
        /// <summary>
        ///RowMdGridsSummaries()
        ///</summary>
        public RowMdGridsSummaries()
        {
        }
        #endregion
        #region Properties
        private System.Data.DataRow _row;
        /// <summary>
        /// Null after the parameterless constructor; setters throw NullReferenceException until a
        /// row is assigned.
        /// </summary>
        public virtual System.Data.DataRow Row
        {
            get { return _row; }
            set { _row = value; }
        }
        #endregion

        #region Wrap properties
        // 1.
        public virtual string GrdsGridName
        {
            get { return Row.ValueString("grds_grid_name"); }
            set { Row["grds_grid_name"] = value; }
        }
        // 2.
        public virtual string GrdsTableName
        {
            get { return Row.ValueString("grds_table_name"); }
            set { Row["grds_table_name"] = value; }
        }
        // 3.
        public virtual string GrdsFieldName
        {
            get { return Row.ValueString("grds_field_name"); }
            set { Row["grds_field_name"] = value; }
        }
        // 4.
        public virtual string GrdsPositionCode
        {
            // grds_position_code and grds_function_code are stored as plain strings. No set of
            // allowed codes is checked in this wrapper.
            get { return Row.ValueString("grds_position_code"); }
            set { Row["grds_position_code"] = value; }
        }
        // 5.
        public virtual string GrdsFunctionCode
        {
            get { return Row.ValueString("grds_function_code"); }
            set { Row["grds_function_code"] = value; }
        }
        // 6.
        public virtual string GrdsL1
        {
            get { return Row.ValueString("grds_l1"); }
            set { Row["grds_l1"] = value; }
        }
        /// <summary>
        /// Unlike the other wrappers' L1 columns, grds_l1 also has an AsNullable accessor, and
        /// TableMdGridsSummaries.Add writes it through that accessor, so a null caption is stored
        /// as DBNull.Value.
        /// </summary>
        public virtual string GrdsL1AsNullable
        {
            get { return Row.AsNullableString("grds_l1"); }
            set { if (value == null) Row["grds_l1"] = DBNull.Value; else Row["grds_l1"] = value; }
        }
        // 6.1.
        public virtual string GrdsLx
        {
            // grds_lx has only the plain accessor and is not set by TableMdGridsSummaries.Add.
            get { return Row.ValueString("grds_lx"); }
            set { Row["grds_lx"] = value; }
        }
        // 7.
        public virtual string GrdsL2
        {
            get { return Row.ValueString("grds_l2"); }
            set { Row["grds_l2"] = value; }
        }
        public virtual string GrdsL2AsNullable
        {
            get { return Row.AsNullableString("grds_l2"); }
            set { if (value == null) Row["grds_l2"] = DBNull.Value; else Row["grds_l2"] = value; }
        }
        // 8.
        public virtual string GrdsL3
        {
            get { return Row.ValueString("grds_l3"); }
            set { Row["grds_l3"] = value; }
        }
        public virtual string GrdsL3AsNullable
        {
            get { return Row.AsNullableString("grds_l3"); }
            set { if (value == null) Row["grds_l3"] = DBNull.Value; else Row["grds_l3"] = value; }
        }

        public string Key
        {
            get
            {
                // Position and function codes are not part of the key. Two summaries on the same
                // grid, table and field, e.g. "Orders", "Order", "Total", both give
                // "orders.order.total" and share one key.
                return string.Format("{0}.{1}.{2}", GrdsGridName, GrdsTableName, GrdsFieldName).ToLower();
            }
        }

        #endregion

    }
}
