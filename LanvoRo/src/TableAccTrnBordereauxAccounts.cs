/*
 * Holds a DataTable that must be named acc_trn_bordereaux_accounts, and appends typed rows to it.
 * When the constructor gets null, it takes a table from DBC.GetTableTypeInstance, then throws
 * PridalinException unless the name matches exactly. Add fills a detached row, calls
 * SetPridalinDefaultValuesIfNull and then attaches it.
 */
namespace LanvoRo
{
    using System;
    using System.Data;
    
    
    /// <summary>
    ///Represents the strongly named DataTable class 'acc_trn_bordereaux_accounts'.
    ///</summary>
    public class TableAccTrnBordereauxAccounts
    {
        private DataTable dataTable;
        public DataTable Table
        {
            get { return dataTable; }
            set { dataTable = value; }
        }
        
        /// <summary>
        ///Constructor.
        ///</summary>
        public TableAccTrnBordereauxAccounts(DataTable table)
        {
            // A null argument is replaced by DBC.GetTableTypeInstance, whose result is then
            // checked by name like any passed-in table.
            if (table == null)
            {
                table = DBC.GetTableTypeInstance( "acc_trn_bordereaux_accounts");
            }
            // The match is ordinal and case-sensitive; the message reports the expected name.
            if (!table.TableName.Equals("acc_trn_bordereaux_accounts"))
			{
				throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, string.Empty,
				                       string.Format("Wrong table parameter : {0} !", "acc_trn_bordereaux_accounts"));
			}
			Table = table;
        }

        /// <summary>
        /// Table stays null, so Add throws NullReferenceException until Table is assigned.
        /// </summary>
        public TableAccTrnBordereauxAccounts()
        {  }
        
        /// <summary>
        ///Row: added a typed row with specified initial field values.
        ///</summary>
		public RowAccTrnBordereauxAccounts Add(int trnbaccBordereauId, int trnbaccBranchId, String trnbaccAccountNumber)
		{
			// The new row starts detached, so the field assignments do not yet affect Rows.
			DataRow rowEntry = Table.NewRow();
            RowAccTrnBordereauxAccounts returnValue = new RowAccTrnBordereauxAccounts(rowEntry);
            returnValue.TrnbaccBordereauId = trnbaccBordereauId;
            returnValue.TrnbaccBranchId = trnbaccBranchId;
            returnValue.TrnbaccAccountNumber = trnbaccAccountNumber;
            // Called after all three fields are set and before Rows.Add, which can throw if the
            // row breaks the table's constraints.
            rowEntry.SetPridalinDefaultValuesIfNull();
            Table.Rows.Add(rowEntry);
            // The returned wrapper shares the stored DataRow.
            return returnValue;
        }
    }
}
