/*
 * Holds a DataTable that must be named acc_trn_bordereaux, and appends typed rows to it. When the
 * constructor gets null, it asks DBC.GetTableTypeInstance for a table by that name. It then
 * rejects any table whose name differs. Add builds a detached row, fills every column through the
 * RowAccTrnBordereaux setters, calls SetPridalinDefaultValuesIfNull and then attaches the row.
 */
namespace LanvoRo
{
    using System;
    using System.Data;
    
    
    /// <summary>
    ///Represents the strongly named DataTable class 'acc_trn_bordereaux'.
    ///</summary>
    public class TableAccTrnBordereaux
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
        public TableAccTrnBordereaux(DataTable table)
        {
            // A null argument is replaced by a table from DBC.GetTableTypeInstance, which still
            // has to pass the name check below.
            if (table == null)
            {
                table = DBC.GetTableTypeInstance( "acc_trn_bordereaux");
            }
            // string.Equals is ordinal and case-sensitive, so a table named ACC_TRN_BORDEREAUX is
            // rejected as well.
            if (!table.TableName.Equals("acc_trn_bordereaux"))
			{
				// The message carries the expected table name, not the name of the table that was
				// passed in.
				throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, string.Empty,
				                       string.Format("Wrong table parameter : {0} !", "acc_trn_bordereaux"));
			}
			Table = table;
        }

        /// <summary>
        /// Leaves Table null; Add then throws NullReferenceException at Table.NewRow until Table is
        /// assigned.
        /// </summary>
        public TableAccTrnBordereaux()
        {  }
        
        /// <summary>
        ///Row: added a typed row with specified initial field values.
        ///</summary>
		public RowAccTrnBordereaux Add(int trnbBordereauId, String trnbPaymentCode, int trnbBranchId, String trnbCurrencyCode, System.DateTime trnbDateFrom, System.DateTime trnbDateTo, String trnbUserCode, System.DateTime trnbOperationUtcDate, Nullable<System.DateTime> trnbBankDate, string trnbObs, bool trnbTmp, string trnbReference, Nullable<decimal> trnbAmountDb, Nullable<decimal> trnbAmountCr, bool trnbDb, bool trnbCr, string trnbSequenceCode)
		{
			// NewRow gives a row with this table's schema that is not yet in Rows, so the
			// assignments below do not touch the table.
			DataRow rowEntry = Table.NewRow();
            RowAccTrnBordereaux returnValue = new RowAccTrnBordereaux(rowEntry);
            returnValue.TrnbBordereauId = trnbBordereauId;
            returnValue.TrnbPaymentCode = trnbPaymentCode;
            returnValue.TrnbBranchId = trnbBranchId;
            returnValue.TrnbCurrencyCode = trnbCurrencyCode;
            returnValue.TrnbDateFrom = trnbDateFrom;
            returnValue.TrnbDateTo = trnbDateTo;
            returnValue.TrnbUserCode = trnbUserCode;
            returnValue.TrnbOperationUtcDate = trnbOperationUtcDate;
            // Nullable and reference-typed arguments go through the AsNullable setters, so null
            // bank date, obs, reference, amounts and sequence code are stored as DBNull.Value.
            returnValue.TrnbBankDateAsNullable = trnbBankDate;
            returnValue.TrnbObsAsNullable = trnbObs;
            returnValue.TrnbTmp = trnbTmp;
            returnValue.TrnbReferenceAsNullable = trnbReference;
            returnValue.TrnbAmountDbAsNullable = trnbAmountDb;
            returnValue.TrnbAmountCrAsNullable = trnbAmountCr;
            returnValue.TrnbDb = trnbDb;
            returnValue.TrnbCr = trnbCr;
            returnValue.TrnbSequenceCodeAsNullable = trnbSequenceCode;
            // Runs after every column is assigned and before the row joins the table, so whatever
            // it changes is already in place when Rows.Add checks constraints.
            rowEntry.SetPridalinDefaultValuesIfNull();
            // DataRowCollection.Add throws, for example ConstraintException or
            // NoNullAllowedException, if the row breaks the table's constraints, and the row then
            // stays detached.
            Table.Rows.Add(rowEntry);
            // The wrapper shares the added DataRow, so later property writes on it change the row
            // in the table.
            return returnValue;
        }
    }
}
