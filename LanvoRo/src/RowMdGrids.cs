/*
 * Wraps one DataRow of the md_grids table as typed properties over its columns. Reads go through
 * the ValueString, ValueBool and AsNullableString extensions. Writes go straight into the row; the
 * AsNullable setters convert null to DBNull.Value first. The wrapper holds only the row reference,
 * so several wrappers or the owning DataTable see the same values. Key reduces the row to its
 * lower-cased grid name.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace LanvoRo
{
    /// <summary>
    ///Ovo je wrap za jedan red tabele md.md_grids
    ///</summary>
    public class RowMdGrids:IRowForDict
    {
        #region Constructors
        /// <summary>
        ///RowMdGrids(System.Data.DataRow
        ///Konstruktor na osnovu datarow ulaza.
        ///</summary>
        public RowMdGrids(System.Data.DataRow row)
        {
            // Stores the caller's DataRow by reference. Later property writes change that row
            // directly.
            Row = row;
        }
        /// <summary>
        ///RowMdGrids()
        ///</summary>
        public RowMdGrids()
        {
        }
        #endregion
        #region Properties
        /// <summary>
        /// Null after the parameterless constructor. Until Row is assigned, every setter throws
        /// NullReferenceException.
        /// </summary>
        private System.Data.DataRow _row;
        /// <summary>
        /// Virtual, and re-read by every property on each access, so replacing the row changes what
        /// all properties read and write.
        /// </summary>
        public virtual System.Data.DataRow Row
        {
            get { return _row; }
            set { _row = value; }
        }

        #endregion
        #region Wrap properties
        // 1.
        public virtual string GrdGridName
        {
            // grd_grid_name is the only column that feeds Key, so changing it through this setter
            // changes the wrapper's key as well.
            get { return Row.ValueString("grd_grid_name"); }
            set { Row["grd_grid_name"] = value; }
        }
        // 2.
        public virtual string GrdL1
        {
            get { return Row.ValueString("grd_l1"); }
            set { Row["grd_l1"] = value; }
        }
        // 2.1.
        public virtual string GrdLx
        {
            get { return Row.ValueString("grd_lx"); }
            set { Row["grd_lx"] = value; }
        }
        // 3.
        public virtual string GrdL2
        {
            get { return Row.ValueString("grd_l2"); }
            set { Row["grd_l2"] = value; }
        }
        /// <summary>
        /// Same column as GrdL2. The getter uses AsNullableString, and the setter writes
        /// DBNull.Value for null instead of passing null to the indexer.
        /// </summary>
        public virtual string GrdL2AsNullable
        {
            get { return Row.AsNullableString("grd_l2"); }
            set { if (value == null) Row["grd_l2"] = DBNull.Value; else Row["grd_l2"] = value; }
        }
        // 4.
        public virtual string GrdL3
        {
            get { return Row.ValueString("grd_l3"); }
            set { Row["grd_l3"] = value; }
        }
        public virtual string GrdL3AsNullable
        {
            get { return Row.AsNullableString("grd_l3"); }
            set { if (value == null) Row["grd_l3"] = DBNull.Value; else Row["grd_l3"] = value; }
        }
        // 5.
        public virtual string GrdValueTableName
        {
            // The value and display table/field columns each come in two accessors: the plain pair
            // assigns as given, and the AsNullable pair maps null to DBNull.Value.
            // TableMdGrids.Add uses only the AsNullable forms.
            get { return Row.ValueString("grd_value_table_name"); }
            set { Row["grd_value_table_name"] = value; }
        }
        public virtual string GrdValueTableNameAsNullable
        {
            get { return Row.AsNullableString("grd_value_table_name"); }
            set { if (value == null) Row["grd_value_table_name"] = DBNull.Value; else Row["grd_value_table_name"] = value; }
        }
        // 6.
        public virtual string GrdValueFieldName
        {
            get { return Row.ValueString("grd_value_field_name"); }
            set { Row["grd_value_field_name"] = value; }
        }
        public virtual string GrdValueFieldNameAsNullable
        {
            get { return Row.AsNullableString("grd_value_field_name"); }
            set { if (value == null) Row["grd_value_field_name"] = DBNull.Value; else Row["grd_value_field_name"] = value; }
        }
        // 7.
        public virtual string GrdDisplayTableName
        {
            get { return Row.ValueString("grd_display_table_name"); }
            set { Row["grd_display_table_name"] = value; }
        }
        public virtual string GrdDisplayTableNameAsNullable
        {
            get { return Row.AsNullableString("grd_display_table_name"); }
            set { if (value == null) Row["grd_display_table_name"] = DBNull.Value; else Row["grd_display_table_name"] = value; }
        }
        // 8.
        public virtual string GrdDisplayFieldName
        {
            get { return Row.ValueString("grd_display_field_name"); }
            set { Row["grd_display_field_name"] = value; }
        }
        public virtual string GrdDisplayFieldNameAsNullable
        {
            get { return Row.AsNullableString("grd_display_field_name"); }
            set { if (value == null) Row["grd_display_field_name"] = DBNull.Value; else Row["grd_display_field_name"] = value; }
        }
        // 9.
        public virtual string GrdSql
        {
            // grd_sql is kept as plain text in the row; this wrapper does not parse or check it.
            get { return Row.ValueString("grd_sql"); }
            set { Row["grd_sql"] = value; }
        }
        public virtual string GrdSqlAsNullable
        {
            get { return Row.AsNullableString("grd_sql"); }
            set { if (value == null) Row["grd_sql"] = DBNull.Value; else Row["grd_sql"] = value; }
        }
        // 10.
        public virtual bool GrdColumnsFill
        {
            // ValueBool reads the flag; the setter stores the bool unchanged.
            get { return Row.ValueBool("grd_columns_fill"); }
            set { Row["grd_columns_fill"] = value; }
        }
        // 11.
        public virtual bool GrdShowRequiredIcon
        {
            get { return Row.ValueBool("grd_show_required_icon"); }
            set { Row["grd_show_required_icon"] = value; }
        }
        // 12.
        public virtual string GrdDisplayComboExpression
        {
            // grd_display_combo_expression is also stored as text with no checking here.
            get { return Row.ValueString("grd_display_combo_expression"); }
            set { Row["grd_display_combo_expression"] = value; }
        }
        public virtual string GrdDisplayComboExpressionAsNullable
        {
            get { return Row.AsNullableString("grd_display_combo_expression"); }
            set { if (value == null) Row["grd_display_combo_expression"] = DBNull.Value; else Row["grd_display_combo_expression"] = value; }
        }
        #endregion

        public string Key
        {
            // Lower-cases the grid name with the current culture, so "MainGrid" and "maingrid"
            // give the same key "maingrid". There is no null-row guard here, unlike
            // RowMdFields.Key.
            get { return GrdGridName.ToLower(); }
        }
 
    }
}
