/*
 * Wraps one DataRow of the acc_trn_bordereaux table in typed properties, and each property reads
 * and writes a single column by its literal name. Getters go through the row helpers ValueInt,
 * ValueString, ValueDateTime, ValueBool, ValueDecimal and their AsNullable forms, while setters
 * assign straight through the DataRow indexer. Several columns also have a second AsNullable
 * property over the same cell, so a write through either one changes the same stored value. Only
 * the AsNullable setters turn a missing value into DBNull.Value themselves. Row must be set,
 * through the constructor or the property, before any setter runs.
 */
namespace LanvoRo
{
    using System;
    using System.Data;
    
    
    /// <summary>
    ///Represents a typed row of the 'acc_trn_bordereaux' table.
    ///</summary>
    public class RowAccTrnBordereaux
    {
        /// <summary>
        /// The only state in the class: every property reads and writes this row. Only the
        /// reference is kept, so writes are seen by the owning DataTable and by any other wrapper
        /// over the same row.
        /// </summary>
        private DataRow dataRow;
        
        /// <summary>
        /// Virtual, like every property here, so a subclass can change which row the column
        /// accessors work on.
        /// </summary>
        public virtual DataRow Row
        {
            get { return dataRow; }
            set { dataRow = value; }
        }
        
        /// <summary>
        ///Constructor.
        ///</summary>
        public RowAccTrnBordereaux(DataRow row)
        {
            // Keeps the row reference given; a null argument is stored as is.
            Row = row;
        }
        
        /// <summary>
        /// Leaves the row null, so any setter throws NullReferenceException until Row is assigned.
        /// </summary>
        public RowAccTrnBordereaux() 
        {  }
        
        public virtual int TrnbBordereauId
        {
            get
            {
                return Row.ValueInt("trnb_bordereau_id", 0);
            }
            set
            {
                // The column name is a fixed string. If the row's table has no such column, the
                // DataRow indexer throws ArgumentException.
                Row["trnb_bordereau_id"] = value;
            }
        }
        
        public virtual String TrnbPaymentCode
        {
            get
            {
                return Row.ValueString("trnb_payment_code", "");
            }
            set
            {
                Row["trnb_payment_code"] = value;
            }
        }
        //AsNullable not needed.

        public virtual int TrnbBranchId
        {
            get
            {
                return Row.ValueInt("trnb_branch_id", 0);
            }
            set
            {
                Row["trnb_branch_id"] = value;
            }
        }
        
        public virtual String TrnbCurrencyCode
        {
            get
            {
                return Row.ValueString("trnb_currency_code", "");
            }
            set
            {
                Row["trnb_currency_code"] = value;
            }
        }
        //AsNullable not needed.

        public virtual System.DateTime TrnbDateFrom
        {
            get
            {
                // Unlike the int, string, bool and decimal getters, ValueDateTime is called here
                // without a second argument.
                return Row.ValueDateTime("trnb_date_from");
            }
            set
            {
                Row["trnb_date_from"] = value;
            }
        }
        
        public virtual System.DateTime TrnbDateTo
        {
            get
            {
                return Row.ValueDateTime("trnb_date_to");
            }
            set
            {
                Row["trnb_date_to"] = value;
            }
        }
        //AsNullable not needed.

        public virtual String TrnbUserCode
        {
            get
            {
                return Row.ValueString("trnb_user_code", "");
            }
            set
            {
                Row["trnb_user_code"] = value;
            }
        }
        //AsNullable not needed.

        public virtual System.DateTime TrnbOperationUtcDate
        {
            get
            {
                return Row.ValueDateTime("trnb_operation_utc_date");
            }
            set
            {
                Row["trnb_operation_utc_date"] = value;
            }
        }
        //AsNullable not needed.

        public virtual System.DateTime TrnbBankDate
        {
            get
            {
                // Typed as a non-nullable DateTime; TrnbBankDateAsNullable reads the same cell and
                // can report that no value is present.
                return Row.ValueDateTime("trnb_bank_date");
            }
            set
            {
                Row["trnb_bank_date"] = value;
            }
        }
        
        public virtual System.Nullable<System.DateTime> TrnbBankDateAsNullable
        {
            get
            {
                return Row.AsNullableDateTime("trnb_bank_date");
            }
            set
            {
                // Example: assigning null stores DBNull.Value. Assigning a date stores the boxed
                // DateTime, because a Nullable that has a value boxes to its underlying type.
                if (!value.HasValue) Row["trnb_bank_date"] = System.DBNull.Value;
                else Row["trnb_bank_date"] = value;
            }
        }

        public virtual String TrnbObs
        {
            get
            {
                // TrnbObsAsNullable shares this cell; this setter writes the given string without
                // mapping null itself.
                return Row.ValueString("trnb_obs", "");
            }
            set
            {
                Row["trnb_obs"] = value;
            }
        }
        
        public virtual String TrnbObsAsNullable
        {
            get
            {
                return Row.AsNullableString("trnb_obs");
            }
            set
            {
                // Null is mapped to DBNull.Value here before the write; any other string is stored
                // unchanged.
                if (value == null) Row["trnb_obs"] = System.DBNull.Value;
                else Row["trnb_obs"] = value;
            }
        }

        public virtual bool TrnbTmp
        {
            get
            {
                // Read through ValueBool with false passed as the second argument.
                return Row.ValueBool("trnb_tmp", false);
            }
            set
            {
                Row["trnb_tmp"] = value;
            }
        }
        //AsNullable not needed.

        public virtual String TrnbReference
        {
            get
            {
                return Row.ValueString("trnb_reference", "");
            }
            set
            {
                Row["trnb_reference"] = value;
            }
        }
        
        public virtual String TrnbReferenceAsNullable
        {
            get
            {
                return Row.AsNullableString("trnb_reference");
            }
            set
            {
                // Null becomes DBNull.Value, so an absent reference can be stored distinctly from
                // an empty string.
                if (value == null) Row["trnb_reference"] = System.DBNull.Value;
                else Row["trnb_reference"] = value;
            }
        }

        public virtual decimal TrnbAmountDb
        {
            get
            {
                // Read through ValueDecimal with decimal.Zero passed as the second argument;
                // TrnbAmountDbAsNullable reads the same cell.
                return Row.ValueDecimal("trnb_amount_db", decimal.Zero);
            }
            set
            {
                Row["trnb_amount_db"] = value;
            }
        }
        
        public virtual Nullable<decimal> TrnbAmountDbAsNullable
        {
            get
            {
                return Row.AsNullableDecimal("trnb_amount_db");
            }
            set
            {
                // Example: null writes DBNull.Value, and 12.50m writes a boxed decimal 12.50 into
                // trnb_amount_db.
                if (!value.HasValue) Row["trnb_amount_db"] = System.DBNull.Value;
                else Row["trnb_amount_db"] = value;
            }
        }

        public virtual decimal TrnbAmountCr
        {
            get
            {
                // Separate column from trnb_amount_db. Nothing in this class links the two amounts
                // or checks their signs.
                return Row.ValueDecimal("trnb_amount_cr", decimal.Zero);
            }
            set
            {
                Row["trnb_amount_cr"] = value;
            }
        }
        
        public virtual Nullable<decimal> TrnbAmountCrAsNullable
        {
            get
            {
                return Row.AsNullableDecimal("trnb_amount_cr");
            }
            set
            {
                // Follows the same null-to-DBNull rule as TrnbAmountDbAsNullable, applied to
                // trnb_amount_cr.
                if (!value.HasValue) Row["trnb_amount_cr"] = System.DBNull.Value;
                else Row["trnb_amount_cr"] = value;
            }
        }

        public virtual bool TrnbDb
        {
            get
            {
                // TrnbDb and TrnbCr are independent bool columns; this class neither keeps them
                // exclusive nor ties them to the amount columns.
                return Row.ValueBool("trnb_db", false);
            }
            set
            {
                Row["trnb_db"] = value;
            }
        }
        //AsNullable not needed.

        public virtual bool TrnbCr
        {
            get
            {
                return Row.ValueBool("trnb_cr", false);
            }
            set
            {
                Row["trnb_cr"] = value;
            }
        }
        //AsNullable not needed.

        public virtual String TrnbSequenceCode
        {
            get
            {
                return Row.ValueString("trnb_sequence_code", "");
            }
            set
            {
                Row["trnb_sequence_code"] = value;
            }
        }
        
        public virtual String TrnbSequenceCodeAsNullable
        {
            get
            {
                return Row.AsNullableString("trnb_sequence_code");
            }
            set
            {
                // Null is stored as DBNull.Value; TrnbSequenceCode reads the same column.
                if (value == null) Row["trnb_sequence_code"] = System.DBNull.Value;
                else Row["trnb_sequence_code"] = value;
            }
        }
        
    }
}
