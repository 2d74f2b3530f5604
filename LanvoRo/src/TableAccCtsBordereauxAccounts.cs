namespace LanvoRo
{
    using System;
    using System.Data;
	
	
	/// <summary>
	/// representation of physical table [acc_cts_bordereaux_accounts] or a DataTable containing data of type [acc_cts_bordereaux_accounts] or a memory DataTable.
	/// </summary>
	public class TableAccCtsBordereauxAccounts
	{
	
        private DataTable table;

		/// <summary>
        /// DataTable of data type [acc_cts_bordereaux_accounts] or a memory DataTable.
        /// </summary>
        public DataTable Table
        {
            get { return this.table; }
            set { this.table = value; }
        }
	
		#region constructor
		/// <summary>
        /// Create apropriate [TableAccCtsBordereauxAccounts] from given table type.<br/>
        /// If no table parameter, create DataTable instance.
        /// </summary>
        public TableAccCtsBordereauxAccounts(DataTable table)
		{
            // A null table is replaced by an empty instance of the acc_cts_bordereaux_accounts
            // type.
            if (table == null) table = DBC.GetTableTypeInstance("acc_cts_bordereaux_accounts");

            // Only a table named exactly acc_cts_bordereaux_accounts is accepted; any other name
            // throws.
            if (!table.TableName.Equals("acc_cts_bordereaux_accounts")) throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, string.Empty, string.Format("Wrong table parameter : {0} !", "acc_cts_bordereaux_accounts"));

            this.Table = table;
		}
		#endregion

		#region constructor
		/// <summary>
        /// Create apropriate [TableAccCtsBordereauxAccounts] from given table type.
        /// </summary>
        public TableAccCtsBordereauxAccounts()
		{
		}
		#endregion

        #region methods
		/// <summary>
        /// Add a row in table
        /// </summary>
        public RowAccCtsBordereauxAccounts Add(System.Int32 ctsaBordereauId, System.Int32 ctsaPolicyId, System.Int32 ctsaAccountId)
        {
		    DataRow row = this.Table.NewRow();
			RowAccCtsBordereauxAccounts accRow = new RowAccCtsBordereauxAccounts(row);
			accRow.CtsaBordereauId = ctsaBordereauId;
			accRow.CtsaPolicyId = ctsaPolicyId;
			accRow.CtsaAccountId = ctsaAccountId;
			
			// Defaults are filled before the row joins the table, so constraints do not see null
			// columns.
			row.SetPridalinDefaultValuesIfNull();
			// The row is only part of the table from here on.
			this.Table.Rows.Add(row);
            return accRow;
		}
		#endregion
	}
}
