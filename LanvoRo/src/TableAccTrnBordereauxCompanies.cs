/*
 * Holds a DataTable that must be named acc_trn_bordereaux_companies, and appends typed rows to it.
 * If the constructor gets null, it fetches a table through DBC.GetTableTypeInstance, and it throws
 * PridalinException when the table name differs. Add sets both ids on a detached row, calls
 * SetPridalinDefaultValuesIfNull and attaches the row.
 */
namespace LanvoRo
{
    using System;
    using System.Data;
    
    
    /// <summary>
    ///Represents the strongly named DataTable class 'acc_trn_bordereaux_companies'.
    ///</summary>
    public class TableAccTrnBordereauxCompanies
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
        public TableAccTrnBordereauxCompanies(DataTable table)
        {
            // A null argument is replaced by a table from DBC.GetTableTypeInstance, which must
            // still pass the name check.
            if (table == null)
            {
                table = DBC.GetTableTypeInstance( "acc_trn_bordereaux_companies");
            }
            // The check is ordinal and case-sensitive, and the message names the expected table.
            if (!table.TableName.Equals("acc_trn_bordereaux_companies"))
			{
				throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, string.Empty,
				                       string.Format("Wrong table parameter : {0} !", "acc_trn_bordereaux_companies"));
			}
			Table = table;
        }

        /// <summary>
        /// Table stays null here; Add throws NullReferenceException at Table.NewRow until Table is
        /// set.
        /// </summary>
        public TableAccTrnBordereauxCompanies()
        {  }
        
        /// <summary>
        ///Row: added a typed row with specified initial field values.
        ///</summary>
		public RowAccTrnBordereauxCompanies Add(int trnbcieBordereauId, int trnbcieCompanyId)
		{
			DataRow rowEntry = Table.NewRow();
            RowAccTrnBordereauxCompanies returnValue = new RowAccTrnBordereauxCompanies(rowEntry);
            returnValue.TrnbcieBordereauId = trnbcieBordereauId;
            returnValue.TrnbcieCompanyId = trnbcieCompanyId;
            // Runs before Rows.Add, so anything it sets is present when the table checks its
            // constraints, for example on a duplicate pair of ids.
            rowEntry.SetPridalinDefaultValuesIfNull();
            Table.Rows.Add(rowEntry);
            // The wrapper shares the row now held in Rows.
            return returnValue;
        }
    }
}
