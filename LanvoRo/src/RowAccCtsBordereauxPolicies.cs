namespace LanvoRo
{
    using System;
    using System.Data;


    /// <summary>
    /// representation class of physical row that is in DataRow of a DataTable of type [acc_cts_bordereaux_policies] type.
    /// </summary>
    public class RowAccCtsBordereauxPolicies
    {

        private DataRow row;

        /// <summary>
        /// DataRow of a contextual DataTable to apply business methods to the corresponding row.
        /// </summary>
        public virtual DataRow Row
        {
            get { return this.row; }
            set { this.row = value; }
        }

        #region constructor
        /// <summary>
        /// constructor for current row.
        /// </summary>
        /// <param name="row">DataRow of current row</param>
        public RowAccCtsBordereauxPolicies(DataRow row)
        {
            this.Row = row;
        }
        #endregion

        #region constructor
        /// <summary>
        /// create instance without instantiate row. !! USE at your own risk !!
        /// </summary>
        public RowAccCtsBordereauxPolicies()
        {
        }
        #endregion

        /// <summary>
        /// Get physical value of column [ctsp_bordereau_id], return 0 (Int.MinValue in method ValueInt) if null.
        /// </summary>
        public virtual System.Int32 CtspBordereauId
        {
            get
            {
                return Row.ValueInt("ctsp_bordereau_id", 0);
            }
            set
            {
                Row["ctsp_bordereau_id"] = value;
            }
        }

        /// <summary>
        /// Get physical value of column [ctsp_policy_id], return 0 (Int.MinValue in method ValueInt) if null.
        /// </summary>
        public virtual System.Int32 CtspPolicyId
        {
            get
            {
                return Row.ValueInt("ctsp_policy_id", 0);
            }
            set
            {
                Row["ctsp_policy_id"] = value;
            }
        }

        /// <summary>
        /// Get physical value of column [ctsp_amount_inv], return 0 (Decimal.MinValue in method ValueDecimal) if null.
        /// </summary>
        public virtual System.Decimal CtspAmountInv
        {
            get
            {
                // A null amount reads as 0 here; use CtspAmountInvAsNullable to tell a missing
                // amount from a zero one.
                return Row.ValueDecimal("ctsp_amount_inv", 0);
            }
            set
            {
                Row["ctsp_amount_inv"] = value;
            }
        }

        /// <summary>
        /// Get physical value of column [ctsp_amount_inv], return null if null.
        /// </summary>
        public virtual System.Nullable<System.Decimal> CtspAmountInvAsNullable
        {
            get
            {
                // Unlike CtspAmountInv, this returns null for a DBNull column.
                return Row.AsNullableDecimal("ctsp_amount_inv");
            }
            set
            {
                // A null value is stored as DBNull so the column stays empty rather than becoming
                // 0.
                if (value == null) 
                    Row["ctsp_amount_inv"] = System.DBNull.Value;
                else
                    Row["ctsp_amount_inv"] = value;                    
            }
        }

        /// <summary>
        /// Get physical value of column [ctsp_amount_adv], return 0 (Decimal.MinValue in method ValueDecimal) if null.
        /// </summary>
        public virtual System.Decimal CtspAmountAdv
        {
            get
            {
                // A null amount reads as 0 here; use CtspAmountAdvAsNullable to tell a missing
                // amount from zero.
                return Row.ValueDecimal("ctsp_amount_adv", 0);
            }
            set
            {
                Row["ctsp_amount_adv"] = value;
            }
        }

        /// <summary>
        /// Get physical value of column [ctsp_amount_adv], return null if null.
        /// </summary>
        public virtual System.Nullable<System.Decimal> CtspAmountAdvAsNullable
        {
            get
            {
                return Row.AsNullableDecimal("ctsp_amount_adv");
            }
            set
            {
                // A null value is stored as DBNull.
                if (value == null) 
                    Row["ctsp_amount_adv"] = System.DBNull.Value;
                else
                    Row["ctsp_amount_adv"] = value;                    
            }
        }

        /// <summary>
        /// Get physical value of column [ctsp_amount], return 0 (Decimal.MinValue in method ValueDecimal) if null.
        /// </summary>
        public virtual System.Decimal CtspAmount
        {
            get
            {
                // A null amount reads as 0 here; use CtspAmountAsNullable to tell a missing amount
                // from zero.
                return Row.ValueDecimal("ctsp_amount", 0);
            }
            set
            {
                Row["ctsp_amount"] = value;
            }
        }

        /// <summary>
        /// Get physical value of column [ctsp_amount], return null if null.
        /// </summary>
        public virtual System.Nullable<System.Decimal> CtspAmountAsNullable
        {
            get
            {
                return Row.AsNullableDecimal("ctsp_amount");
            }
            set
            {
                // A null value is stored as DBNull.
                if (value == null) 
                    Row["ctsp_amount"] = System.DBNull.Value;
                else
                    Row["ctsp_amount"] = value;                    
            }
        }
    }
}
