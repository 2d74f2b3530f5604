namespace LanvoRo
{
    using System;
    using System.Data;


    /// <summary>
    /// representation class of physical row that is in DataRow of a DataTable of type [acc_invoices] type.
    /// </summary>
    public class RowAccInvoices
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
        public RowAccInvoices(DataRow row)
        {
            this.Row = row;
        }
        #endregion

        #region constructor
        /// <summary>
        /// create instance without instantiate row. !! USE at your own risk !!
        /// </summary>
        public RowAccInvoices()
        {
        }
        #endregion

        /// <summary>
        /// Get physical value of column [inv_invoice_id], return 0 (Int.MinValue in method ValueInt) if null.
        /// </summary>
        public virtual System.Int32 InvInvoiceId
        {
            get
            {
                return Row.ValueInt("inv_invoice_id", 0);
            }
            set
            {
                Row["inv_invoice_id"] = value;
            }
        }

        /// <summary>
        /// Get physical value of column [inv_policy_situation_id], return 0 (Int.MinValue in method ValueInt) if null.
        /// </summary>
        public virtual System.Int32 InvPolicySituationId
        {
            get
            {
                return Row.ValueInt("inv_policy_situation_id", 0);
            }
            set
            {
                Row["inv_policy_situation_id"] = value;
            }
        }

        /// <summary>
        /// Get physical value of column [inv_start_date], return MinDate (DateTime.MinValue in method ValueDateTime) if null.
        /// </summary>
        public virtual System.DateTime InvStartDate
        {
            get
            {
                // A null date reads as DateTime.MinValue, so compare against it rather than null;
                // this column has no nullable accessor.
                return Row.ValueDateTime("inv_start_date");
            }
            set
            {
                Row["inv_start_date"] = value;
            }
        }

        /// <summary>
        /// Get physical value of column [inv_end_date], return MinDate (DateTime.MinValue in method ValueDateTime) if null.
        /// </summary>
        public virtual System.DateTime InvEndDate
        {
            get
            {
                // A null date reads as DateTime.MinValue.
                return Row.ValueDateTime("inv_end_date");
            }
            set
            {
                Row["inv_end_date"] = value;
            }
        }

        /// <summary>
        /// Get physical value of column [inv_ratio], return 0 (Decimal.MinValue in method ValueDecimal) if null.
        /// </summary>
        public virtual System.Decimal InvRatio
        {
            get
            {
                // A null ratio reads as 0; use InvRatioAsNullable to tell a missing ratio from
                // zero.
                return Row.ValueDecimal("inv_ratio", 0);
            }
            set
            {
                Row["inv_ratio"] = value;
            }
        }

        /// <summary>
        /// Get physical value of column [inv_ratio], return null if null.
        /// </summary>
        public virtual System.Nullable<System.Decimal> InvRatioAsNullable
        {
            get
            {
                return Row.AsNullableDecimal("inv_ratio");
            }
            set
            {
                // A null value is stored as DBNull.
                if (value == null) 
                    Row["inv_ratio"] = System.DBNull.Value;
                else
                    Row["inv_ratio"] = value;                    
            }
        }

        /// <summary>
        /// Get physical value of column [inv_operation_code__last], return String.Empty (for string type) if null.
        /// </summary>
        public virtual System.String InvOperationCodeLast
        {
            get
            {
                // A null code reads as an empty string; this column has no nullable accessor, so
                // null and "" are indistinguishable here.
                return Row.ValueString("inv_operation_code__last", "");
            }
            set
            {
                // A null string assigned here is handed to the DataRow as is; only the AsNullable
                // setters map null to DBNull explicitly.
                Row["inv_operation_code__last"] = value;
            }
        }

        /// <summary>
        /// Get physical value of column [inv_cr_date], return MinDate (DateTime.MinValue in method ValueDateTime) if null.
        /// </summary>
        public virtual System.DateTime InvCrDate
        {
            get
            {
                // A null date reads as DateTime.MinValue.
                return Row.ValueDateTime("inv_cr_date");
            }
            set
            {
                Row["inv_cr_date"] = value;
            }
        }

        /// <summary>
        /// Get physical value of column [inv_db_date], return MinDate (DateTime.MinValue in method ValueDateTime) if null.
        /// </summary>
        public virtual System.DateTime InvDbDate
        {
            get
            {
                // A null date reads as DateTime.MinValue; use InvDbDateAsNullable to detect an
                // unset date.
                return Row.ValueDateTime("inv_db_date");
            }
            set
            {
                Row["inv_db_date"] = value;
            }
        }

        /// <summary>
        /// Get physical value of column [inv_db_date], return null if null.
        /// </summary>
        public virtual System.Nullable<System.DateTime> InvDbDateAsNullable
        {
            get
            {
                return Row.AsNullableDateTime("inv_db_date");
            }
            set
            {
                // A null value is stored as DBNull so the date stays unset.
                if (value == null) 
                    Row["inv_db_date"] = System.DBNull.Value;
                else
                    Row["inv_db_date"] = value;                    
            }
        }

        /// <summary>
        /// Get physical value of column [inv_an_date], return MinDate (DateTime.MinValue in method ValueDateTime) if null.
        /// </summary>
        public virtual System.DateTime InvAnDate
        {
            get
            {
                // A null date reads as DateTime.MinValue; use InvAnDateAsNullable to detect an
                // unset date.
                return Row.ValueDateTime("inv_an_date");
            }
            set
            {
                Row["inv_an_date"] = value;
            }
        }

        /// <summary>
        /// Get physical value of column [inv_an_date], return null if null.
        /// </summary>
        public virtual System.Nullable<System.DateTime> InvAnDateAsNullable
        {
            get
            {
                return Row.AsNullableDateTime("inv_an_date");
            }
            set
            {
                if (value == null) 
                    Row["inv_an_date"] = System.DBNull.Value;
                else
                    Row["inv_an_date"] = value;                    
            }
        }

        /// <summary>
        /// Get physical value of column [inv_ec_date], return MinDate (DateTime.MinValue in method ValueDateTime) if null.
        /// </summary>
        public virtual System.DateTime InvEcDate
        {
            get
            {
                // A null date reads as DateTime.MinValue; use InvEcDateAsNullable to detect an
                // unset date.
                return Row.ValueDateTime("inv_ec_date");
            }
            set
            {
                Row["inv_ec_date"] = value;
            }
        }

        /// <summary>
        /// Get physical value of column [inv_ec_date], return null if null.
        /// </summary>
        public virtual System.Nullable<System.DateTime> InvEcDateAsNullable
        {
            get
            {
                return Row.AsNullableDateTime("inv_ec_date");
            }
            set
            {
                if (value == null) 
                    Row["inv_ec_date"] = System.DBNull.Value;
                else
                    Row["inv_ec_date"] = value;                    
            }
        }

        /// <summary>
        /// Get physical value of column [inv_rmb_date], return MinDate (DateTime.MinValue in method ValueDateTime) if null.
        /// </summary>
        public virtual System.DateTime InvRmbDate
        {
            get
            {
                // A null date reads as DateTime.MinValue; use InvRmbDateAsNullable to detect an
                // unset date.
                return Row.ValueDateTime("inv_rmb_date");
            }
            set
            {
                Row["inv_rmb_date"] = value;
            }
        }

        /// <summary>
        /// Get physical value of column [inv_rmb_date], return null if null.
        /// </summary>
        public virtual System.Nullable<System.DateTime> InvRmbDateAsNullable
        {
            get
            {
                return Row.AsNullableDateTime("inv_rmb_date");
            }
            set
            {
                if (value == null) 
                    Row["inv_rmb_date"] = System.DBNull.Value;
                else
                    Row["inv_rmb_date"] = value;                    
            }
        }

        /// <summary>
        /// Get physical value of column [inv_lettering], return 0 (Int.MinValue in method ValueInt) if null.
        /// </summary>
        public virtual System.Int32 InvLettering
        {
            get
            {
                // A null lettering reads as 0; use InvLetteringAsNullable to tell an unset
                // lettering from 0.
                return Row.ValueInt("inv_lettering", 0);
            }
            set
            {
                Row["inv_lettering"] = value;
            }
        }

        /// <summary>
        /// Get physical value of column [inv_lettering], return null if null.
        /// </summary>
        public virtual System.Nullable<System.Int32> InvLetteringAsNullable
        {
            get
            {
                return Row.AsNullableInt("inv_lettering");
            }
            set
            {
                // A null value is stored as DBNull.
                if (value == null) 
                    Row["inv_lettering"] = System.DBNull.Value;
                else
                    Row["inv_lettering"] = value;                    
            }
        }

        /// <summary>
        /// Get physical value of column [inv_type_code__cts], return String.Empty (for string type) if null.
        /// </summary>
        public virtual System.String InvTypeCodeCts
        {
            get
            {
                // A null code reads as an empty string; use InvTypeCodeCtsAsNullable to tell null
                // from "".
                return Row.ValueString("inv_type_code__cts", "");
            }
            set
            {
                Row["inv_type_code__cts"] = value;
            }
        }

        /// <summary>
        /// Get physical value of column [inv_type_code__cts], return null if null.
        /// </summary>
        public virtual System.String InvTypeCodeCtsAsNullable
        {
            get
            {
                return Row.AsNullableString("inv_type_code__cts");
            }
            set
            {
                // A null value is stored as DBNull; an empty string is stored as an empty string.
                if (value == null) 
                    Row["inv_type_code__cts"] = System.DBNull.Value;
                else
                    Row["inv_type_code__cts"] = value;                    
            }
        }

        /// <summary>
        /// Get physical value of column [inv_cts_fee], return 0 (Decimal.MinValue in method ValueDecimal) if null.
        /// </summary>
        public virtual System.Decimal InvCtsFee
        {
            get
            {
                // A null fee reads as 0; use InvCtsFeeAsNullable to tell a missing fee from zero.
                return Row.ValueDecimal("inv_cts_fee", 0);
            }
            set
            {
                Row["inv_cts_fee"] = value;
            }
        }

        /// <summary>
        /// Get physical value of column [inv_cts_fee], return null if null.
        /// </summary>
        public virtual System.Nullable<System.Decimal> InvCtsFeeAsNullable
        {
            get
            {
                return Row.AsNullableDecimal("inv_cts_fee");
            }
            set
            {
                if (value == null) 
                    Row["inv_cts_fee"] = System.DBNull.Value;
                else
                    Row["inv_cts_fee"] = value;                    
            }
        }

        /// <summary>
        /// Get physical value of column [inv_cts_date], return MinDate (DateTime.MinValue in method ValueDateTime) if null.
        /// </summary>
        public virtual System.DateTime InvCtsDate
        {
            get
            {
                // A null date reads as DateTime.MinValue; use InvCtsDateAsNullable to detect an
                // unset date.
                return Row.ValueDateTime("inv_cts_date");
            }
            set
            {
                Row["inv_cts_date"] = value;
            }
        }

        /// <summary>
        /// Get physical value of column [inv_cts_date], return null if null.
        /// </summary>
        public virtual System.Nullable<System.DateTime> InvCtsDateAsNullable
        {
            get
            {
                return Row.AsNullableDateTime("inv_cts_date");
            }
            set
            {
                if (value == null) 
                    Row["inv_cts_date"] = System.DBNull.Value;
                else
                    Row["inv_cts_date"] = value;                    
            }
        }

        /// <summary>
        /// Get physical value of column [inv_awr_date], return MinDate (DateTime.MinValue in method ValueDateTime) if null.
        /// </summary>
        public virtual System.DateTime InvAwrDate
        {
            get
            {
                // A null date reads as DateTime.MinValue; use InvAwrDateAsNullable to detect an
                // unset date.
                return Row.ValueDateTime("inv_awr_date");
            }
            set
            {
                Row["inv_awr_date"] = value;
            }
        }

        /// <summary>
        /// Get physical value of column [inv_awr_date], return null if null.
        /// </summary>
        public virtual System.Nullable<System.DateTime> InvAwrDateAsNullable
        {
            get
            {
                return Row.AsNullableDateTime("inv_awr_date");
            }
            set
            {
                if (value == null) 
                    Row["inv_awr_date"] = System.DBNull.Value;
                else
                    Row["inv_awr_date"] = value;                    
            }
        }

        /// <summary>
        /// Get physical value of column [inv_inf_date], return MinDate (DateTime.MinValue in method ValueDateTime) if null.
        /// </summary>
        public virtual System.DateTime InvInfDate
        {
            get
            {
                // A null date reads as DateTime.MinValue; use InvInfDateAsNullable to detect an
                // unset date.
                return Row.ValueDateTime("inv_inf_date");
            }
            set
            {
                Row["inv_inf_date"] = value;
            }
        }

        /// <summary>
        /// Get physical value of column [inv_inf_date], return null if null.
        /// </summary>
        public virtual System.Nullable<System.DateTime> InvInfDateAsNullable
        {
            get
            {
                return Row.AsNullableDateTime("inv_inf_date");
            }
            set
            {
                if (value == null) 
                    Row["inv_inf_date"] = System.DBNull.Value;
                else
                    Row["inv_inf_date"] = value;                    
            }
        }

        /// <summary>
        /// Get physical value of column [inv_monthly_payment_status_code], return String.Empty (for string type) if null.
        /// </summary>
        public virtual System.String InvMonthlyPaymentStatusCode
        {
            get
            {
                // A null status reads as an empty string; use the nullable accessor to tell null
                // from "".
                return Row.ValueString("inv_monthly_payment_status_code", "");
            }
            set
            {
                Row["inv_monthly_payment_status_code"] = value;
            }
        }

        /// <summary>
        /// Get physical value of column [inv_monthly_payment_status_code], return null if null.
        /// </summary>
        public virtual System.String InvMonthlyPaymentStatusCodeAsNullable
        {
            get
            {
                return Row.AsNullableString("inv_monthly_payment_status_code");
            }
            set
            {
                if (value == null) 
                    Row["inv_monthly_payment_status_code"] = System.DBNull.Value;
                else
                    Row["inv_monthly_payment_status_code"] = value;                    
            }
        }

        /// <summary>
        /// Get physical value of column [inv_monthly_payment_reject_count], return 0 (Byte.MinValue in method ValueByte) if null.
        /// </summary>
        public virtual System.Byte InvMonthlyPaymentRejectCount
        {
            get
            {
                // A null count reads as 0; the type is Byte, so only 0 to 255 can be stored.
                return Row.ValueByte("inv_monthly_payment_reject_count", 0);
            }
            set
            {
                // Setting a Byte keeps the value within 0 to 255; counting past 255 must be
                // handled by the caller, since byte arithmetic in C# wraps to 0 without a checked
                // context.
                Row["inv_monthly_payment_reject_count"] = value;
            }
        }

        /// <summary>
        /// Get physical value of column [inv_monthly_payment_reject_count], return null if null.
        /// </summary>
        public virtual System.Nullable<System.Byte> InvMonthlyPaymentRejectCountAsNullable
        {
            get
            {
                return Row.AsNullableByte("inv_monthly_payment_reject_count");
            }
            set
            {
                if (value == null) 
                    Row["inv_monthly_payment_reject_count"] = System.DBNull.Value;
                else
                    Row["inv_monthly_payment_reject_count"] = value;                    
            }
        }

        /// <summary>
        /// Get physical value of column [inv_monthly_payment_date], return MinDate (DateTime.MinValue in method ValueDateTime) if null.
        /// </summary>
        public virtual System.DateTime InvMonthlyPaymentDate
        {
            get
            {
                // A null date reads as DateTime.MinValue; use InvMonthlyPaymentDateAsNullable to
                // detect an unset date.
                return Row.ValueDateTime("inv_monthly_payment_date");
            }
            set
            {
                Row["inv_monthly_payment_date"] = value;
            }
        }

        /// <summary>
        /// Get physical value of column [inv_monthly_payment_date], return null if null.
        /// </summary>
        public virtual System.Nullable<System.DateTime> InvMonthlyPaymentDateAsNullable
        {
            get
            {
                return Row.AsNullableDateTime("inv_monthly_payment_date");
            }
            set
            {
                if (value == null) 
                    Row["inv_monthly_payment_date"] = System.DBNull.Value;
                else
                    Row["inv_monthly_payment_date"] = value;                    
            }
        }

        /// <summary>
        /// Get physical value of column [inv_observations], return String.Empty (for string type) if null.
        /// </summary>
        public virtual System.String InvObservations
        {
            get
            {
                // A null text reads as an empty string; use InvObservationsAsNullable to tell null
                // from "".
                return Row.ValueString("inv_observations", "");
            }
            set
            {
                Row["inv_observations"] = value;
            }
        }

        /// <summary>
        /// Get physical value of column [inv_observations], return null if null.
        /// </summary>
        public virtual System.String InvObservationsAsNullable
        {
            get
            {
                return Row.AsNullableString("inv_observations");
            }
            set
            {
                if (value == null) 
                    Row["inv_observations"] = System.DBNull.Value;
                else
                    Row["inv_observations"] = value;                    
            }
        }

        /// <summary>
        /// Get physical value of column [inv_taxes_manual_input], return false if null.
        /// </summary>
        public virtual System.Boolean InvTaxesManualInput
        {
            get
            {
                // A null flag reads as false, the same as a stored false.
                return Row.ValueBool("inv_taxes_manual_input", false);
            }
            set
            {
                Row["inv_taxes_manual_input"] = value;
            }
        }
    }
}
