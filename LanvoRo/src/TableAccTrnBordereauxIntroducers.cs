/*
 * Holds a DataTable that must be named acc_trn_bordereaux_introducers, and appends typed rows to
 * it. If the constructor gets null, it fetches a table through DBC.GetTableTypeInstance, and it
 * throws PridalinException when the name differs. Add sets both ids on a detached row, calls
 * SetPridalinDefaultValuesIfNull and attaches the row.
 */
namespace LanvoRo
{
    using System;
    using System.Data;
    
    
    /// <summary>
    ///Represents the strongly named DataTable class 'acc_trn_bordereaux_introducers'.
    ///</summary>
    public class TableAccTrnBordereauxIntroducers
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
        public TableAccTrnBordereauxIntroducers(DataTable table)
        {
            // A null argument is replaced via DBC.GetTableTypeInstance, and the result still has
            // to match by name.
            if (table == null)
            {
                table = DBC.GetTableTypeInstance( "acc_trn_bordereaux_introducers");
            }
            // The match is ordinal and case-sensitive; the message carries the expected name.
            if (!table.TableName.Equals("acc_trn_bordereaux_introducers"))
			{
				throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, string.Empty,
				                       string.Format("Wrong table parameter : {0} !", "acc_trn_bordereaux_introducers"));
			}
			Table = table;
        }

        /// <summary>
        /// Leaves Table null, so Add throws NullReferenceException at Table.NewRow until Table is
        /// set.
        /// </summary>
        public TableAccTrnBordereauxIntroducers()
        {  }
        
        /// <summary>
        ///Row: added a typed row with specified initial field values.
        ///</summary>
		public RowAccTrnBordereauxIntroducers Add(int trnbintBordereauId, int trnbintIntroducerId)
		{
			DataRow rowEntry = Table.NewRow();
            RowAccTrnBordereauxIntroducers returnValue = new RowAccTrnBordereauxIntroducers(rowEntry);
            returnValue.TrnbintBordereauId = trnbintBordereauId;
            returnValue.TrnbintIntroducerId = trnbintIntroducerId;
            // Runs before the row is attached, so its changes are present when Rows.Add checks the
            // table's constraints.
            rowEntry.SetPridalinDefaultValuesIfNull();
            Table.Rows.Add(rowEntry);
            return returnValue;
        }
    }
}
