/*
 * Wraps one DataRow of acc_trn_bordereaux_details, and holds a bordereau id, a transaction id and
 * the two amount columns. Each amount has a plain decimal property and an AsNullable one over the
 * same cell. The AsNullable setters store DBNull.Value when given null, while the plain ones write
 * the decimal directly. The Add method of TableAccTrnBordereauxDetails fills the amounts through
 * the AsNullable forms.
 */
namespace LanvoRo
{
    using System;
    using System.Data;
    
    
    /// <summary>
    ///Represents a typed row of the 'acc_trn_bordereaux_details' table.
    ///</summary>
    public class RowAccTrnBordereauxDetails
    {
        /// <summary>
        /// Holds only a reference, so changes reach the row stored in the owning table.
        /// </summary>
        private DataRow dataRow;
        
        public virtual DataRow Row
        {
            get { return dataRow; }
            set { dataRow = value; }
        }
        
        /// <summary>
        ///Constructor.
        ///</summary>
        public RowAccTrnBordereauxDetails(DataRow row)
        {
            Row = row;
        }
        
        /// <summary>
        /// Row stays null here, and any setter throws NullReferenceException until Row is set.
        /// </summary>
        public RowAccTrnBordereauxDetails() 
        {  }
        
        public virtual int TrnbdBordereauId
        {
            get
            {
                return Row.ValueInt("trnbd_bordereau_id", 0);
            }
            set
            {
                Row["trnbd_bordereau_id"] = value;
            }
        }

        public virtual int TrnbdTransactionId
        {
            get
            {
                return Row.ValueInt("trnbd_transaction_id", 0);
            }
            set
            {
                Row["trnbd_transaction_id"] = value;
            }
        }

        public virtual decimal TrnbdAmountDb
        {
            get
            {
                // Read through ValueDecimal with decimal.Zero as the second argument;
                // TrnbdAmountDbAsNullable reads the same cell.
                return Row.ValueDecimal("trnbd_amount_db", decimal.Zero);
            }
            set
            {
                Row["trnbd_amount_db"] = value;
            }
        }
        
        public virtual Nullable<decimal> TrnbdAmountDbAsNullable
        {
            get
            {
                return Row.AsNullableDecimal("trnbd_amount_db");
            }
            set
            {
                // Example: null stores DBNull.Value, and 3.75m stores a boxed decimal 3.75 in
                // trnbd_amount_db.
                if (!value.HasValue) Row["trnbd_amount_db"] = System.DBNull.Value;
                else Row["trnbd_amount_db"] = value;
            }
        }

        public virtual decimal TrnbdAmountCr
        {
            get
            {
                // A separate column from trnbd_amount_db; nothing in this class relates the two
                // amounts.
                return Row.ValueDecimal("trnbd_amount_cr", decimal.Zero);
            }
            set
            {
                Row["trnbd_amount_cr"] = value;
            }
        }
        
        public virtual Nullable<decimal> TrnbdAmountCrAsNullable
        {
            get
            {
                return Row.AsNullableDecimal("trnbd_amount_cr");
            }
            set
            {
                // Uses the same null-to-DBNull rule as the debit form, applied to trnbd_amount_cr.
                if (!value.HasValue) Row["trnbd_amount_cr"] = System.DBNull.Value;
                else Row["trnbd_amount_cr"] = value;
            }
        }
    }
}
