namespace LanvoRo
{
    using System;
    using System.Data;


    /// <summary>
    /// representation class of physical row that is in DataRow of a DataTable of type [acc_invoices_operations] type.
    /// </summary>
    public class RowAccInvoicesOperations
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
        public RowAccInvoicesOperations(DataRow row)
        {
            this.Row = row;
        }
        #endregion

        #region constructor
        /// <summary>
        /// create instance without instantiate row. !! USE at your own risk !!
        /// </summary>
        public RowAccInvoicesOperations()
        {
        }
        #endregion

        /// <summary>
        /// Get physical value of column [invop_invoice_id], return 0 (Int.MinValue in method ValueInt) if null.
        /// </summary>
        public virtual System.Int32 InvopInvoiceId
        {
            get
            {
                // A null id reads as 0, the same as a stored 0.
                return Row.ValueInt("invop_invoice_id", 0);
            }
            set
            {
                Row["invop_invoice_id"] = value;
            }
        }

        /// <summary>
        /// Get physical value of column [invop_operation_utc_date], return MinDate (DateTime.MinValue in method ValueDateTime) if null.
        /// </summary>
        public virtual System.DateTime InvopOperationUtcDate
        {
            get
            {
                // A null date reads as DateTime.MinValue; this column has no nullable accessor.
                return Row.ValueDateTime("invop_operation_utc_date");
            }
            set
            {
                Row["invop_operation_utc_date"] = value;
            }
        }

        /// <summary>
        /// Get physical value of column [invop_operation_code], return String.Empty (for string type) if null.
        /// </summary>
        public virtual System.String InvopOperationCode
        {
            get
            {
                // A null code reads as an empty string.
                return Row.ValueString("invop_operation_code", "");
            }
            set
            {
                Row["invop_operation_code"] = value;
            }
        }

        /// <summary>
        /// Get physical value of column [invop_user_code], return String.Empty (for string type) if null.
        /// </summary>
        public virtual System.String InvopUserCode
        {
            get
            {
                return Row.ValueString("invop_user_code", "");
            }
            set
            {
                Row["invop_user_code"] = value;
            }
        }

        /// <summary>
        /// Get physical value of column [invop_obs], return String.Empty (for string type) if null.
        /// </summary>
        public virtual System.String InvopObs
        {
            get
            {
                // A null observation reads as an empty string; use InvopObsAsNullable to tell null
                // from "".
                return Row.ValueString("invop_obs", "");
            }
            set
            {
                Row["invop_obs"] = value;
            }
        }

        /// <summary>
        /// Get physical value of column [invop_obs], return null if null.
        /// </summary>
        public virtual System.String InvopObsAsNullable
        {
            get
            {
                return Row.AsNullableString("invop_obs");
            }
            set
            {
                // A null value is stored as DBNull.
                if (value == null) 
                    Row["invop_obs"] = System.DBNull.Value;
                else
                    Row["invop_obs"] = value;                    
            }
        }

        /// <summary>
        /// Get physical value of column [invop_branch_id], return 0 (Int.MinValue in method ValueInt) if null.
        /// </summary>
        public virtual System.Int32 InvopBranchId
        {
            get
            {
                // A null branch id reads as 0.
                return Row.ValueInt("invop_branch_id", 0);
            }
            set
            {
                Row["invop_branch_id"] = value;
            }
        }

        /// <summary>
        /// Get physical value of column [invop_department_code], return String.Empty (for string type) if null.
        /// </summary>
        public virtual System.String InvopDepartmentCode
        {
            get
            {
                // A null department code reads as an empty string.
                return Row.ValueString("invop_department_code", "");
            }
            set
            {
                Row["invop_department_code"] = value;
            }
        }
    }
}
