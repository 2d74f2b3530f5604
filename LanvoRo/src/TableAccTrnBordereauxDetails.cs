/*
 * Holds a DataTable that must be named acc_trn_bordereaux_details, and appends typed rows to it. A
 * null constructor argument is replaced by DBC.GetTableTypeInstance, and a table with any other
 * name raises PridalinException. Add sets the two ids directly and the two amounts through their
 * AsNullable setters, calls SetPridalinDefaultValuesIfNull, then attaches the row.
 */
namespace LanvoRo
{
    using System;
    using System.Data;
    
    
    /// <summary>
    ///Represents the strongly named DataTable class 'acc_trn_bordereaux_details'.
    ///</summary>
    public class TableAccTrnBordereauxDetails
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
        public TableAccTrnBordereauxDetails(DataTable table)
        {
            // When no table is passed, one is fetched through DBC.GetTableTypeInstance and still
            // goes through the name check.
            if (table == null)
            {
                table = DBC.GetTableTypeInstance( "acc_trn_bordereaux_details");
            }
            // The comparison is ordinal and case-sensitive, and the message shows the expected
            // name.
            if (!table.TableName.Equals("acc_trn_bordereaux_details"))
			{
				throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, string.Empty,
				                       string.Format("Wrong table parameter : {0} !", "acc_trn_bordereaux_details"));
			}
			Table = table;
        }

        /// <summary>
        /// Table stays null; Add throws NullReferenceException until Table is assigned.
        /// </summary>
        public TableAccTrnBordereauxDetails()
        {  }
        
        /// <summary>
        ///Row: added a typed row with specified initial field values.
        ///</summary>
		public RowAccTrnBordereauxDetails Add(int trnbdBordereauId, int trnbdTransactionId, Nullable<decimal> trnbdAmountDb, Nullable<decimal> trnbdAmountCr)
		{
			DataRow rowEntry = Table.NewRow();
            RowAccTrnBordereauxDetails returnValue = new RowAccTrnBordereauxDetails(rowEntry);
            returnValue.TrnbdBordereauId = trnbdBordereauId;
            returnValue.TrnbdTransactionId = trnbdTransactionId;
            // Example: trnbdAmountDb of null stores DBNull.Value, while 8.00m stores a boxed
            // decimal 8.00.
            returnValue.TrnbdAmountDbAsNullable = trnbdAmountDb;
            returnValue.TrnbdAmountCrAsNullable = trnbdAmountCr;
            // Called after all four fields are set and before Rows.Add applies the table's
            // constraints.
            rowEntry.SetPridalinDefaultValuesIfNull();
            Table.Rows.Add(rowEntry);
            return returnValue;
        }
    }
}
