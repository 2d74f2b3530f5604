namespace LanvoRo
{
    using System;
    using System.Data;


    /// <summary>
    /// representation class of physical row that is in DataRow of a DataTable of type [acc_cts_bordereaux_accounts] type.
    /// </summary>
    public class RowAccCtsBordereauxAccounts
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
        public RowAccCtsBordereauxAccounts(DataRow row)
        {
            this.Row = row;
        }
        #endregion

        #region constructor
        /// <summary>
        /// create instance without instantiate row. !! USE at your own risk !!
        /// </summary>
        public RowAccCtsBordereauxAccounts()
        {
        }
        #endregion

        /// <summary>
        /// Get physical value of column [ctsa_bordereau_id], return 0 (Int.MinValue in method ValueInt) if null.
        /// </summary>
        public virtual System.Int32 CtsaBordereauId
        {
            get
            {
                // A null column reads as 0, which cannot be told apart from a stored 0; this row
                // class has no nullable accessor for it.
                return Row.ValueInt("ctsa_bordereau_id", 0);
            }
            set
            {
                // The value is written straight to the DataRow, so a column missing from the row's
                // table throws here.
                Row["ctsa_bordereau_id"] = value;
            }
        }

        /// <summary>
        /// Get physical value of column [ctsa_policy_id], return 0 (Int.MinValue in method ValueInt) if null.
        /// </summary>
        public virtual System.Int32 CtsaPolicyId
        {
            get
            {
                // As with the bordereau id, null and 0 read the same.
                return Row.ValueInt("ctsa_policy_id", 0);
            }
            set
            {
                Row["ctsa_policy_id"] = value;
            }
        }

        /// <summary>
        /// Get physical value of column [ctsa_account_id], return 0 (Int.MinValue in method ValueInt) if null.
        /// </summary>
        public virtual System.Int32 CtsaAccountId
        {
            get
            {
                // As with the other ids, null and 0 read the same.
                return Row.ValueInt("ctsa_account_id", 0);
            }
            set
            {
                Row["ctsa_account_id"] = value;
            }
        }
    }
}
