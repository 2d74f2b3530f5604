/*
 * Wraps one DataRow of the md_fields table and exposes each column as a typed property, so callers
 * read and write the row without repeating column-name strings. Getters go through the
 * ValueString, ValueShort, ValueBool, ValueInt and AsNullableString extensions on DataRow. Plain
 * setters write the argument straight into the column, while the AsNullable setters store
 * DBNull.Value when given null. The wrapper holds no data of its own: every property works on
 * whatever DataRow is currently in Row, and Key joins the table and field name columns into one
 * lower-case string.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace LanvoRo
{
    /// <summary>
    ///Ovo je wrap za jedan red tabele md.md_fields
    ///</summary>
    public class RowMdFields : IRowForDict
    {
        #region Constructors

        /// <summary>
        ///RowMdFields(System.Data.DataRow
        ///Konstruktor na osnovu datarow ulaza.
        ///</summary>
        public RowMdFields(System.Data.DataRow row)
        {
            // Keeps a reference to the caller's DataRow, not a copy, so every property write lands
            // in that row and in any DataTable that owns it.
            Row = row;
        }
        /// <summary>
        ///RowMdFields()
        ///</summary>
        public RowMdFields()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Backing field for Row. It stays null after the parameterless constructor until Row is
        /// assigned.
        /// </summary>
        private System.Data.DataRow _row;
        /// <summary>
        /// Every wrap property reads Row on each access, so assigning another DataRow re-points the
        /// whole wrapper. While Row is null, each setter throws NullReferenceException from the
        /// indexer.
        /// </summary>
        public virtual System.Data.DataRow Row
        {
            get { return _row; }
            set { _row = value; }
        }

        #endregion

        #region Wrap properties

        // 1.
        public virtual string FldTableName
        {
            get { return Row.ValueString("fld_table_name"); }
            // Plain setters hand the argument to the DataRow indexer unchanged. Where a column
            // also has an AsNullable accessor, that accessor is the one that turns null into
            // DBNull.Value.
            set { Row["fld_table_name"] = value; }
        }
        // 2.
        public virtual string FldFieldName
        {
            get { return Row.ValueString("fld_field_name"); }
            set { Row["fld_field_name"] = value; }
        }
        // 3.
        public virtual string FldL1
        {
            get { return Row.ValueString("fld_l1"); }
            set { Row["fld_l1"] = value; }
        }
        // 3.1.
        public virtual string FldLx
        {
            // fld_lx has no AsNullable accessor, and TableMdFields.Add never assigns it, so rows
            // created there get no caller value for this column.
            get { return Row.ValueString("fld_lx"); }
            set { Row["fld_lx"] = value; }
        }
        // 4.
        public virtual string FldL2
        {
            get { return Row.ValueString("fld_l2"); }
            set { Row["fld_l2"] = value; }
        }
        /// <summary>
        /// Second accessor over the same fld_l2 column. The getter uses AsNullableString instead of
        /// ValueString, and the setter stores DBNull.Value for a null argument, so a missing value
        /// reaches the row as a database null.
        /// </summary>
        public virtual string FldL2AsNullable
        {
            get { return Row.AsNullableString("fld_l2"); }
            set { if (value == null) Row["fld_l2"] = DBNull.Value; else Row["fld_l2"] = value; }
        }
        // 5.
        public virtual string FldL3
        {
            get { return Row.ValueString("fld_l3"); }
            set { Row["fld_l3"] = value; }
        }
        public virtual string FldL3AsNullable
        {
            get { return Row.AsNullableString("fld_l3"); }
            set { if (value == null) Row["fld_l3"] = DBNull.Value; else Row["fld_l3"] = value; }
        }
        // 6.
        public virtual string FldDscL1
        {
            get { return Row.ValueString("fld_dsc_l1"); }
            set { Row["fld_dsc_l1"] = value; }
        }
        public virtual string FldDscL1AsNullable
        {
            get { return Row.AsNullableString("fld_dsc_l1"); }
            set { if (value == null) Row["fld_dsc_l1"] = DBNull.Value; else Row["fld_dsc_l1"] = value; }
        }
        // 7.
        public virtual string FldDscLx
        {
            // Like fld_lx, fld_dsc_lx has only the plain accessor and is left unassigned by
            // TableMdFields.Add.
            get { return Row.ValueString("fld_dsc_lx"); }
            set { Row["fld_dsc_lx"] = value; }
        }
        // 8.
        public virtual string FldDscL2
        {
            get { return Row.ValueString("fld_dsc_l2"); }
            set { Row["fld_dsc_l2"] = value; }
        }
        public virtual string FldDscL2AsNullable
        {
            get { return Row.AsNullableString("fld_dsc_l2"); }
            set { if (value == null) Row["fld_dsc_l2"] = DBNull.Value; else Row["fld_dsc_l2"] = value; }
        }
        // 9.
        public virtual string FldDscL3
        {
            get { return Row.ValueString("fld_dsc_l3"); }
            set { Row["fld_dsc_l3"] = value; }
        }
        public virtual string FldDscL3AsNullable
        {
            get { return Row.AsNullableString("fld_dsc_l3"); }
            set { if (value == null) Row["fld_dsc_l3"] = DBNull.Value; else Row["fld_dsc_l3"] = value; }
        }
        // 10.
        public virtual string FldType
        {
            get { return Row.ValueString("fld_type"); }
            set { Row["fld_type"] = value; }
        }
        // 11.
        public virtual short FldSize
        {
            // Read through ValueShort and written as a boxed short, so the column must accept a
            // short value.
            get { return Row.ValueShort("fld_size"); }
            set { Row["fld_size"] = value; }
        }
        // 12.
        public virtual bool FldNullable
        {
            // The three flags fld_nullable, fld_read_only and fld_virtual each use ValueBool on
            // read and store the bool as given.
            get { return Row.ValueBool("fld_nullable"); }
            set { Row["fld_nullable"] = value; }
        }
        // 13.
        public virtual bool FldReadOnly
        {
            get { return Row.ValueBool("fld_read_only"); }
            set { Row["fld_read_only"] = value; }
        }
        // 14.
        public virtual bool FldVirtual
        {
            get { return Row.ValueBool("fld_virtual"); }
            set { Row["fld_virtual"] = value; }
        }
        // 15.
        public virtual string FldMaskCode
        {
            get { return Row.ValueString("fld_mask_code"); }
            set { Row["fld_mask_code"] = value; }
        }
        public virtual string FldMaskCodeAsNullable
        {
            get { return Row.AsNullableString("fld_mask_code"); }
            set { if (value == null) Row["fld_mask_code"] = DBNull.Value; else Row["fld_mask_code"] = value; }
        }
        // 16.
        public virtual string FldDefault
        {
            get { return Row.ValueString("fld_default"); }
            set { Row["fld_default"] = value; }
        }
        public virtual string FldDefaultAsNullable
        {
            get { return Row.AsNullableString("fld_default"); }
            set { if (value == null) Row["fld_default"] = DBNull.Value; else Row["fld_default"] = value; }
        }
        // 17.
        public virtual string FldLinkTableName
        {
            get { return Row.ValueString("fld_link_table_name"); }
            set { Row["fld_link_table_name"] = value; }
        }
        public virtual string FldLinkTableNameAsNullable
        {
            get { return Row.AsNullableString("fld_link_table_name"); }
            set { if (value == null) Row["fld_link_table_name"] = DBNull.Value; else Row["fld_link_table_name"] = value; }
        }
        // 18.
        public virtual bool FldPk
        {
            get { return Row.ValueBool("fld_pk"); }
            set { Row["fld_pk"] = value; }
        }
        // 19.
        public virtual int FldOrdinalPosition
        {
            // The only int column in this wrapper; it is read through ValueInt.
            get { return Row.ValueInt("fld_ordinal_position"); }
            set { Row["fld_ordinal_position"] = value; }
        }
        // 20.
        public virtual string FldGridName
        {
            get { return Row.ValueString("fld_grid_name"); }
            set { Row["fld_grid_name"] = value; }
        }
        public virtual string FldGridNameAsNullable
        {
            get { return Row.AsNullableString("fld_grid_name"); }
            set { if (value == null) Row["fld_grid_name"] = DBNull.Value; else Row["fld_grid_name"] = value; }
        }
        // 21.
        public virtual bool FldGridHidden
        {
            get { return Row.ValueBool("fld_grid_hidden"); }
            set { Row["fld_grid_hidden"] = value; }
        }

        public string Key
        {
            // A wrapper without a row yields string.Empty instead of dereferencing Row. Otherwise
            // the key comes from GetKey with the table and field names, so it matches keys built
            // elsewhere from loose names.
            get { return Row == null ? string.Empty : GetKey(FldTableName, FldFieldName); }
        }

        /// <summary>
        /// Static, so a key can be built from two names without a row and compared with Key.
        /// Concatenation treats a null part as empty, and ToLower uses the current culture. For
        /// example, "Orders" and "OrderId" give "orders.orderid", and "Orders" with a null field
        /// gives "orders.".
        /// </summary>
        public static string GetKey(string tableName, string fieldName)
        {
            return (tableName + "." + fieldName).ToLower();
        }
        #endregion

    }
}
