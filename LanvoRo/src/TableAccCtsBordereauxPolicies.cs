namespace LanvoRo
{
    using System;
    using System.Data;
	
	
	/// <summary>
	/// representation of physical table [acc_cts_bordereaux_policies] or a DataTable containing data of type [acc_cts_bordereaux_policies] or a memory DataTable.
	/// </summary>
	public class TableAccCtsBordereauxPolicies
	{
	
        private DataTable table;

		/// <summary>
        /// DataTable of data type [acc_cts_bordereaux_policies] or a memory DataTable.
        /// </summary>
        public DataTable Table
        {
            get { return this.table; }
            set { this.table = value; }
        }
	
		#region constructor
		/// <summary>
        /// Create apropriate [TableAccCtsBordereauxPolicies] from given table type.<br/>
        /// If no table parameter, create DataTable instance.
        /// </summary>
        public TableAccCtsBordereauxPolicies(DataTable table)
		{
            // A null table is replaced by an empty instance of the acc_cts_bordereaux_policies
            // type.
            if (table == null) table = DBC.GetTableTypeInstance("acc_cts_bordereaux_policies");

            // Only a table named exactly acc_cts_bordereaux_policies is accepted.
            if (!table.TableName.Equals("acc_cts_bordereaux_policies")) throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, string.Empty, string.Format("Wrong table parameter : {0} !", "acc_cts_bordereaux_policies"));

            this.Table = table;
		}
		#endregion

		#region constructor
		/// <summary>
        /// Create apropriate [TableAccCtsBordereauxPolicies] from given table type.
        /// </summary>
        public TableAccCtsBordereauxPolicies()
		{
		}
		#endregion

        #region methods
		/// <summary>
        /// Add a row in table
        /// </summary>
        public RowAccCtsBordereauxPolicies Add(System.Int32 ctspBordereauId, System.Int32 ctspPolicyId, System.Nullable<System.Decimal> ctspAmountInv, System.Nullable<System.Decimal> ctspAmountAdv, System.Nullable<System.Decimal> ctspAmount)
        {
		    DataRow row = this.Table.NewRow();
			RowAccCtsBordereauxPolicies accRow = new RowAccCtsBordereauxPolicies(row);
			accRow.CtspBordereauId = ctspBordereauId;
			accRow.CtspPolicyId = ctspPolicyId;
			// The three amounts go through the nullable setters, so a null argument leaves the
			// column as DBNull before defaults are applied.
			accRow.CtspAmountInvAsNullable = ctspAmountInv;
			accRow.CtspAmountAdvAsNullable = ctspAmountAdv;
			accRow.CtspAmountAsNullable = ctspAmount;
			
			// Defaults are filled before the row joins the table; they may replace the nulls set
			// just above.
			row.SetPridalinDefaultValuesIfNull();
			this.Table.Rows.Add(row);
            return accRow;
		}
		#endregion
	}
}
