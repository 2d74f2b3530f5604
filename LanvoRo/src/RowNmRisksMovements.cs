/*
 * Wraps one DataRow of the "nm_risks_movements" DataTable in typed properties, and adds new rows
 * to such a table through a companion wrapper. RowNmRisksMovements reads each column through
 * DataRow extension helpers and writes straight into the row, so it keeps nothing but the row
 * reference and every change lands in the underlying row. TableNmRisksMovements checks or obtains
 * its DataTable in the constructor. Its Add method fills a detached row through a
 * RowNmRisksMovements wrapper, applies SetPridalinDefaultValuesIfNull, attaches the row and
 * returns that same wrapper. The row also exposes its movement code as the IRowForDict key.
 */
using System;
using System.Data;


namespace LanvoRo
{
    /// <summary>
    /// gestion complète des lignes d'une table DataTable concernant la table "nm_risks_movements"
    /// </summary>
    public class RowNmRisksMovements : IRowForDict
    {

        #region "constructeurs"

        /// <summary>
        /// constructeur standard
        /// </summary>
        /// <param name="row">ligne</param>
        public RowNmRisksMovements(DataRow row)
        {
            // The row is kept by reference, so this wrapper and any other holder of the same
            // DataRow see the same values.
            Row = row;
        }

        /// <summary>
        /// constructeur standard
        /// </summary>
        public RowNmRisksMovements()
        {
        }

        #endregion

        #region "propriétés"

        /// <summary>
        /// Stays null after the parameterless constructor, and every setter below indexes Row
        /// directly, so Row must be assigned before any column is written.
        /// </summary>
        private System.Data.DataRow _Row;

        /// <summary>
        /// donnée de la ligne
        /// </summary>
        public virtual System.Data.DataRow Row
        {
            get
            {
                return _Row;
            }
            set
            {
                _Row = value;
            }
        }

        /// <summary>
        /// RmvtMovementCode
        /// </summary>
        public virtual string RmvtMovementCode
        {
            get
            {
                return Row.ValueString("rmvt_movement_code");
            }
            set
            {
                // This column has no AsNullable variant, and Add writes the code through this
                // plain setter.
                Row["rmvt_movement_code"] = value;
            }
        }

        /// <summary>
        /// RmvtL1
        /// </summary>
        public virtual string RmvtL1
        {
            get
            {
                return Row.ValueString("rmvt_l1");
            }
            set
            {
                Row["rmvt_l1"] = value;
            }
        }

        /// <summary>
        /// RmvtLx
        /// </summary>
        public virtual string RmvtLx
        {
            get
            {
                // Add takes no argument for rmvt_lx, so on a new row this column holds whatever
                // NewRow and SetPridalinDefaultValuesIfNull left there until a caller sets it.
                return Row.ValueString("rmvt_lx");
            }
            set
            {
                Row["rmvt_lx"] = value;
            }
        }

        /// <summary>
        /// RmvtL2
        /// </summary>
        public virtual string RmvtL2
        {
            get
            {
                return Row.ValueString("rmvt_l2");
            }
            set
            {
                Row["rmvt_l2"] = value;
            }
        }

        /// <summary>
        /// RmvtL2 nullable
        /// </summary>
        public virtual string RmvtL2AsNullable
        {
            // Reads the same column as RmvtL2. Its setter turns a C# null into DBNull.Value, which
            // is how a DataRow holds a database NULL, and Add writes rmvtL2 through this variant.
            get
            {
                return Row.AsNullableString("rmvt_l2");
            }
            set
            {
                if (value is null)
                    Row["rmvt_l2"] = DBNull.Value;
                else
                    Row["rmvt_l2"] = value;
            }
        }

        /// <summary>
        /// RmvtL3
        /// </summary>
        public virtual string RmvtL3
        {
            get
            {
                return Row.ValueString("rmvt_l3");
            }
            set
            {
                Row["rmvt_l3"] = value;
            }
        }

        /// <summary>
        /// RmvtL3 nullable
        /// </summary>
        public virtual string RmvtL3AsNullable
        {
            get
            {
                return Row.AsNullableString("rmvt_l3");
            }
            set
            {
                // Same null-to-DBNull mapping as RmvtL2AsNullable, used by Add for rmvtL3.
                if (value is null)
                    Row["rmvt_l3"] = DBNull.Value;
                else
                    Row["rmvt_l3"] = value;
            }
        }

        /// <summary>
        /// RmvtTypeEdit
        /// </summary>
        public virtual bool RmvtTypeEdit
        {
            get
            {
                return Row.ValueBool("rmvt_type_edit");
            }
            set
            {
                Row["rmvt_type_edit"] = value;
            }
        }

        /// <summary>
        /// RmvtTypeAdd
        /// </summary>
        public virtual bool RmvtTypeAdd
        {
            get
            {
                return Row.ValueBool("rmvt_type_add");
            }
            set
            {
                Row["rmvt_type_add"] = value;
            }
        }

        /// <summary>
        /// RmvtTypeRetire
        /// </summary>
        public virtual bool RmvtTypeRetire
        {
            get
            {
                return Row.ValueBool("rmvt_type_retire");
            }
            set
            {
                Row["rmvt_type_retire"] = value;
            }
        }

        /// <summary>
        /// RmvtSys
        /// </summary>
        public virtual bool RmvtSys
        {
            get
            {
                return Row.ValueBool("rmvt_sys");
            }
            set
            {
                Row["rmvt_sys"] = value;
            }
        }

        /// <summary>
        /// implémentation de IRowForDict
        /// </summary>
        string IRowForDict.Key
        {
            // This is an explicit interface implementation, so Key is reachable only through an
            // IRowForDict reference. It returns the movement code, so two rows with the same code
            // give the same key.
            get
            {
                return this.RmvtMovementCode;
            }
        }

        #endregion



    }



    /// <summary>
    /// gestion complète des lignes d'une table DataTable concernant la table "nm_risks_movements"
    /// </summary>
    public class TableNmRisksMovements
    {

        #region "constructeurs"

        /// <summary>
        /// constructeur standard
        /// </summary> 
        /// <param name="table">table</param>
        public TableNmRisksMovements(DataTable table)
        {
            // A null argument is replaced by the instance DBC.GetTableTypeInstance returns for
            // this table name.
            if (table is null)
                table = DBC.GetTableTypeInstance("nm_risks_movements");

            // string.Equals(string) is ordinal and case-sensitive. A table named
            // "NM_RISKS_MOVEMENTS" therefore fails here and raises a TECHNICAL PridalinException
            // before Table is set.
            if (table.TableName.Equals("nm_risks_movements") == false)
                throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, string.Empty, string.Format("Wrong table parameter : {0} !", "nm_risks_movements"));

            Table = table;
        }

        /// <summary>
        /// constructeur standard
        /// </summary>
        public TableNmRisksMovements()
        {
        }

        #endregion

        #region "méthodes"

        /// <summary>
        /// ajoute une nouvelle ligne à la table puis retourne un objet enveloppé pour simplifier l'accès aux données
        /// </summary>
        /// <param name="rmvtMovementCode">RmvtMovementCode</param>
        /// <param name="rmvtL1">RmvtL1</param>
        /// <param name="rmvtL2">RmvtL2</param>
        /// <param name="rmvtL3">RmvtL3</param>
        /// <param name="rmvtTypeEdit">RmvtTypeEdit</param>
        /// <param name="rmvtTypeAdd">RmvtTypeAdd</param>
        /// <param name="rmvtTypeRetire">RmvtTypeRetire</param>
        /// <param name="rmvtSys">RmvtSys</param>
        public LanvoRo.RowNmRisksMovements Add(string rmvtMovementCode, string rmvtL1, string rmvtL2, string rmvtL3, bool rmvtTypeEdit, bool rmvtTypeAdd, bool rmvtTypeRetire, bool rmvtSys)
        {
            // NewRow builds a row with this table's columns without adding it to Rows. It needs
            // Table to be set, which the parameterless constructor does not do.
            var row = Table.NewRow();
            // The code, L1 and the flags go through the plain setters, while L2 and L3 go through
            // the AsNullable setters. A null rmvtL2 is therefore stored as DBNull.Value.
            var rw = new RowNmRisksMovements(row) { RmvtMovementCode = rmvtMovementCode, RmvtL1 = rmvtL1, RmvtL2AsNullable = rmvtL2, RmvtL3AsNullable = rmvtL3, RmvtTypeEdit = rmvtTypeEdit, RmvtTypeAdd = rmvtTypeAdd, RmvtTypeRetire = rmvtTypeRetire, RmvtSys = rmvtSys };
            // This runs after the caller's values are in the row and before the row is attached,
            // so whatever it writes is present when Rows.Add checks the table's constraints.
            DataRowExtensionMethods.SetPridalinDefaultValuesIfNull(row);
            // If the DataTable rejects the row, the exception leaves the method before the wrapper
            // is returned.
            Table.Rows.Add(row);
            // The wrapper shares the row now in Table.Rows, so later property sets edit the table
            // directly.
            return rw;
        }

        #endregion

        #region "propriétés"

        /// <summary>
        /// The public setter accepts any DataTable, without the name check the constructor
        /// performs.
        /// </summary>
        private System.Data.DataTable _Table;

        /// <summary>
        /// donnée de la table
        /// </summary>
        public System.Data.DataTable Table
        {
            get
            {
                return _Table;
            }
            set
            {
                _Table = value;
            }
        }

        #endregion



    }

}
