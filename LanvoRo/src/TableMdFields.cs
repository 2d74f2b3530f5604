/*
 * Gives access to a DataTable that must be named md_fields and appends new rows to it. The
 * constructor accepts a caller's table or obtains one from DBC.GetTableTypeInstance, then rejects
 * any table with another name. Add builds a detached row, fills it through a RowMdFields wrapper,
 * runs SetPridalinDefaultValuesIfNull on it, and only then adds it to Table.
 */
using System;
using System.Data;

namespace LanvoRo
{
    /// <summary>
    ///Ovo je klasa za pristup scheme tabeli md.md_fields
    ///</summary>
    public class TableMdFields
    {
        #region Constructors
        /// <summary>
        ///TableMdFields(DataTable table)
        /// </summary>
        public TableMdFields(DataTable table)
        {
            // A null argument is replaced by the table DBC.GetTableTypeInstance returns for
            // "md_fields", and the name check then applies to that table too.
            if (table == null)
                table = DBC.GetTableTypeInstance("md_fields");
            // Ordinal, case-sensitive comparison: "MD_FIELDS" fails and raises a technical
            // PridalinException.
            if (!table.TableName.Equals("md_fields"))
                throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, string.Empty, string.Format("Wrong table parameter : {0} !", "md_fields"));
            Table = table;
        }

        /// <summary>
        /// Leaves Table null, so Add throws NullReferenceException until Table is assigned.
        /// </summary>
        public TableMdFields()
        {
        }

        public RowMdFields Add(string fldTableName, string fldFieldName, string fldL1, string fldL2, string fldL3, string fldDscL1, string fldDscL2, string fldDscL3, string fldType, short fldSize, bool fldNullable, bool fldReadOnly, bool fldVirtual, string fldMaskCode, string fldDefault, string fldLinkTableName, bool fldPk, int fldOrdinalPosition, string fldGridName, bool fldGridHidden)
        {

            // NewRow gives a row with this table's columns that is not yet in Rows, so the
            // assignments below are not yet part of the table's rows.
            DataRow dataRow = Table.NewRow();
            // Nullable text columns go through the AsNullable setters, so a null argument becomes
            // DBNull.Value. The three name columns, L1 and type use plain setters and take the
            // argument as given.
            RowMdFields row =
                new RowMdFields(dataRow)
                        {
                                FldTableName = fldTableName,
                                FldFieldName = fldFieldName,
                                FldL1 = fldL1,
                                FldL2AsNullable = fldL2,
                                FldL3AsNullable = fldL3,
                                FldDscL1AsNullable = fldDscL1,
                                FldDscL2AsNullable = fldDscL2,
                                FldDscL3AsNullable = fldDscL3,
                                FldType = fldType,
                                FldSize = fldSize,
                                FldNullable = fldNullable,
                                FldReadOnly = fldReadOnly,
                                FldVirtual = fldVirtual,
                                FldMaskCodeAsNullable = fldMaskCode,
                                FldDefaultAsNullable = fldDefault,
                                FldLinkTableNameAsNullable = fldLinkTableName,
                                FldPk = fldPk,
                                FldOrdinalPosition = fldOrdinalPosition,
                                FldGridNameAsNullable = fldGridName,
                                FldGridHidden = fldGridHidden
                        };
            // Runs after every caller value is written and before the row joins the table, so it
            // sees the caller's values.
            dataRow.SetPridalinDefaultValuesIfNull();
            // Adding can throw if the table's constraints reject the row, e.g. a duplicate primary
            // key; in that case the row is not added.
            Table.Rows.Add(dataRow);
            // The returned wrapper shares dataRow, so later property sets change the row already
            // in Table.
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
