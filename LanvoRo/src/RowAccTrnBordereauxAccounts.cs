/*
 * Wraps one DataRow of acc_trn_bordereaux_accounts and exposes the bordereau id, branch id and
 * account number columns. Getters read through the ValueInt and ValueString row helpers, and
 * setters write through the DataRow indexer.
 */
namespace LanvoRo
{
    using System;
    using System.Data;
    
    
    /// <summary>
    ///Represents a typed row of the 'acc_trn_bordereaux_accounts' table.
    ///</summary>
    public class RowAccTrnBordereauxAccounts
    {
        /// <summary>
        /// Only the reference to the row is kept, so property writes change the row that the owning
        /// DataTable holds.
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
        public RowAccTrnBordereauxAccounts(DataRow row)
        {
            Row = row;
        }
        
        /// <summary>
        /// Leaves the row null; setters throw NullReferenceException until Row is assigned.
        /// </summary>
        public RowAccTrnBordereauxAccounts() 
        {  }
        
        public virtual int TrnbaccBordereauId
        {
            get
            {
                return Row.ValueInt("trnbacc_bordereau_id", 0);
            }
            set
            {
                // None of these columns has an AsNullable view; each value is written exactly as
                // given.
                Row["trnbacc_bordereau_id"] = value;
            }
        }

        public virtual int TrnbaccBranchId
        {
            get
            {
                return Row.ValueInt("trnbacc_branch_id", 0);
            }
            set
            {
                Row["trnbacc_branch_id"] = value;
            }
        }

        public virtual String TrnbaccAccountNumber
        {
            get
            {
                return Row.ValueString("trnbacc_account_number", "");
            }
            set
            {
                Row["trnbacc_account_number"] = value;
            }
        }
        
    }
}
