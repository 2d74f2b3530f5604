namespace LanvoRo
{
    using System;
    using System.Collections.Generic;
    using System.Data;


    /// <summary>
    /// representation of physical table [acc_cts_bordereaux_introducers] or a DataTable containing data of type [acc_cts_bordereaux_introducers] or a memory DataTable.
    /// </summary>
    public class TableAccCtsBordereauxIntroducers
    {

        private DataTable table;

        /// <summary>
        /// DataTable of data type [acc_cts_bordereaux_introducers] or a memory DataTable.
        /// </summary>
        public DataTable Table
        {
            get { return this.table; }
            set { this.table = value; }
        }

        #region constructor
        /// <summary>
        /// Create apropriate [TableAccCtsBordereauxIntroducers] from given table type. If no table parameter, create DataTable instance.
        /// </summary> 
        public TableAccCtsBordereauxIntroducers(DataTable table)
        {
            // A null table is replaced by an empty instance of the acc_cts_bordereaux_introducers
            // type.
            if (table == null) table = DBC.GetTableTypeInstance("acc_cts_bordereaux_introducers");

            // Only a table named exactly acc_cts_bordereaux_introducers is accepted.
            if (!table.TableName.Equals("acc_cts_bordereaux_introducers")) throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, string.Empty, string.Format("Wrong table parameter : {0} !", "acc_cts_bordereaux_introducers"));

            this.Table = table;
        }
        #endregion

        #region constructor
        /// <summary>
        /// Create apropriate [TableAccCtsBordereauxIntroducers] from given table type.
        /// </summary>
        public TableAccCtsBordereauxIntroducers()
        {
        }
        #endregion

        #region methods
        /// <summary>
        /// Add a row in table
        /// </summary>
        public RowAccCtsBordereauxIntroducers Add(System.Int32 ctsbiBordereauId, System.Int32 ctsbiIntroducerId)
        {
            DataRow row = this.Table.NewRow();
            RowAccCtsBordereauxIntroducers accRow = new RowAccCtsBordereauxIntroducers(row);
            accRow.CtsbiBordereauId = ctsbiBordereauId;
            accRow.CtsbiIntroducerId = ctsbiIntroducerId;

            // Defaults are filled before the row joins the table.
            row.SetPridalinDefaultValuesIfNull();
            this.Table.Rows.Add(row);
            return accRow;
        }
        #endregion

        /// <summary>
        /// Creates rows from a list of introducer ids
        /// </summary>
        public TableAccCtsBordereauxIntroducers(Int32 bordereauId, IEnumerable<Int32> introducers)
            : this((DataTable)null)
        {
            // Each id gives one row in enumeration order; duplicate ids give duplicate rows, an
            // empty sequence gives an empty table, and a null sequence throws.
            foreach (Int32 introducer in introducers)
                Add(bordereauId, introducer);
        }
    }
}
