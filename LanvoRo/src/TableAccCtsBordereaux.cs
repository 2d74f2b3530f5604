namespace LanvoRo
{
    using System;
    using System.Data;
	
	
	/// <summary>
	/// representation of physical table [acc_cts_bordereaux] or a DataTable containing data of type [acc_cts_bordereaux] or a memory DataTable.
	/// </summary>
	public class TableAccCtsBordereaux
	{
	
        private DataTable table;

		/// <summary>
        /// DataTable of data type [acc_cts_bordereaux] or a memory DataTable.
        /// </summary>
        public DataTable Table
        {
            get { return this.table; }
            set { this.table = value; }
        }
	
		#region constructor
		/// <summary>
        /// Create apropriate [TableAccCtsBordereaux] from given table type.<br/>
        /// If no table parameter, create DataTable instance.
        /// </summary>
        public TableAccCtsBordereaux(DataTable table)
		{
            // A null table is replaced by an empty instance of the acc_cts_bordereaux type, so the
            // name check below always sees a table.
            if (table == null) table = DBC.GetTableTypeInstance("acc_cts_bordereaux");

            // The name comparison is exact and case-sensitive; any other table, including one
            // loaded under a different name, is rejected before it is stored.
            if (!table.TableName.Equals("acc_cts_bordereaux")) throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, string.Empty, string.Format("Wrong table parameter : {0} !", "acc_cts_bordereaux"));

            this.Table = table;
		}
		#endregion

		#region constructor
		/// <summary>
        /// Create apropriate [TableAccCtsBordereaux] from given table type.
        /// </summary>
        public TableAccCtsBordereaux()
		{
		}
		#endregion

        #region methods
		/// <summary>
        /// Add a row in table
        /// </summary>
        public RowAccCtsBordereaux Add(System.Int32 ctsbBordereauId, string ctsbTypeCode, System.Int32 ctsbBranchId, string ctsbUserCode, System.DateTime ctsbOperationUtcDate, System.DateTime ctsbReferenceDate, string ctsbObs, string ctsbCurrencyCode)
        {
		    DataRow row = this.Table.NewRow();
			RowAccCtsBordereaux accRow = new RowAccCtsBordereaux(row);
			accRow.CtsbBordereauId = ctsbBordereauId;
			accRow.CtsbTypeCode = ctsbTypeCode;
			accRow.CtsbBranchId = ctsbBranchId;
			accRow.CtsbUserCode = ctsbUserCode;
			accRow.CtsbOperationUtcDate = ctsbOperationUtcDate;
			accRow.CtsbReferenceDate = ctsbReferenceDate;
			// The observation goes through the nullable setter, so a null argument is stored as
			// DBNull rather than failing on assignment.
			accRow.CtsbObsAsNullable = ctsbObs;
			accRow.CtsbCurrencyCode = ctsbCurrencyCode;
			
			// Defaults are filled before the row is attached, so columns left unset by the
			// arguments are not null when the table's constraints check the row.
			row.SetPridalinDefaultValuesIfNull();
			// Only here does the row join the table; until then NewRow only gives it the table's
			// schema.
			this.Table.Rows.Add(row);
            return accRow;
		}
		#endregion
	}
}
