/*
 * Wraps a DataTable of acc_invoices rows and appends new invoice rows to it. The table-taking
 * constructor uses the given table, or gets one from DBC.GetTableTypeInstance when null, and
 * rejects any table not named "acc_invoices". Add builds a row from that table, fills every column
 * through a RowAccInvoices wrapper, fills remaining nulls with defaults, then appends the row and
 * returns the wrapper. The parameterless constructor leaves Table null, so Table must be assigned
 * before Add is called.
 */
namespace LanvoRo
{
    using System;
    using System.Data;
	
	
	/// <summary>
	/// representation of physical table [acc_invoices] or a DataTable containing data of type [acc_invoices] or a memory DataTable.
	/// </summary>
	public class TableAccInvoices
	{
	
        private DataTable table;

		/// <summary>
        /// DataTable of data type [acc_invoices] or a memory DataTable.
        /// </summary>
        public DataTable Table
        {
            get { return this.table; }
            set { this.table = value; }
        }
	
		#region constructor
		/// <summary>
        /// Create apropriate [TableAccInvoices] from given table type.<br/>
        /// If no table parameter, create DataTable instance.
        /// </summary>
        public TableAccInvoices(DataTable table)
		{
            if (table == null) table = DBC.GetTableTypeInstance("acc_invoices");

            // The name check is case-sensitive and ordinal, so a table named "ACC_INVOICES" is
            // rejected; the message names the expected table, not the one received.
            if (!table.TableName.Equals("acc_invoices")) throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, string.Empty, string.Format("Wrong table parameter : {0} !", "acc_invoices"));

            this.Table = table;
		}
		#endregion

		#region constructor
		/// <summary>
        /// Create apropriate [TableAccInvoices] from given table type.
        /// </summary>
        public TableAccInvoices()
		{
		}
		#endregion

        #region methods
		/// <summary>
        /// Add a row in table
        /// </summary>
        public RowAccInvoices Add(System.Int32 invInvoiceId, System.Int32 invPolicySituationId, System.DateTime invStartDate, System.DateTime invEndDate, System.Nullable<System.Decimal> invRatio, string invOperationCodeLast, System.DateTime invCrDate, System.Nullable<System.DateTime> invDbDate, System.Nullable<System.DateTime> invAnDate, System.Nullable<System.DateTime> invEcDate, System.Nullable<System.DateTime> invRmbDate, System.Nullable<System.Int32> invLettering, string invTypeCodeCts, System.Nullable<System.Decimal> invCtsFee, System.Nullable<System.DateTime> invCtsDate, System.Nullable<System.DateTime> invAwrDate, System.Nullable<System.DateTime> invInfDate, string invMonthlyPaymentStatusCode, System.Nullable<System.Byte> invMonthlyPaymentRejectCount, System.Nullable<System.DateTime> invMonthlyPaymentDate, string invObservations, System.Boolean invTaxesManualInput)
        {
		    // NewRow gives a detached row with this table's columns, so all values are set before
		    // the row joins the table.
		    DataRow row = this.Table.NewRow();
			RowAccInvoices accRow = new RowAccInvoices(row);
			accRow.InvInvoiceId = invInvoiceId;
			accRow.InvPolicySituationId = invPolicySituationId;
			accRow.InvStartDate = invStartDate;
			accRow.InvEndDate = invEndDate;
			// Nullable arguments go through the AsNullable setters, which write DBNull for null; a
			// null invRatio leaves the column DBNull rather than 0.
			accRow.InvRatioAsNullable = invRatio;
			accRow.InvOperationCodeLast = invOperationCodeLast;
			accRow.InvCrDate = invCrDate;
			accRow.InvDbDateAsNullable = invDbDate;
			accRow.InvAnDateAsNullable = invAnDate;
			accRow.InvEcDateAsNullable = invEcDate;
			accRow.InvRmbDateAsNullable = invRmbDate;
			accRow.InvLetteringAsNullable = invLettering;
			// The string arguments for the cts type code, payment status and observations also
			// pass through AsNullable setters, so null becomes DBNull.
			accRow.InvTypeCodeCtsAsNullable = invTypeCodeCts;
			accRow.InvCtsFeeAsNullable = invCtsFee;
			accRow.InvCtsDateAsNullable = invCtsDate;
			accRow.InvAwrDateAsNullable = invAwrDate;
			accRow.InvInfDateAsNullable = invInfDate;
			accRow.InvMonthlyPaymentStatusCodeAsNullable = invMonthlyPaymentStatusCode;
			accRow.InvMonthlyPaymentRejectCountAsNullable = invMonthlyPaymentRejectCount;
			accRow.InvMonthlyPaymentDateAsNullable = invMonthlyPaymentDate;
			accRow.InvObservationsAsNullable = invObservations;
			accRow.InvTaxesManualInput = invTaxesManualInput;
			
			// This runs only after every column has been assigned and before the row is attached.
			row.SetPridalinDefaultValuesIfNull();
			// Constraints on the table, such as a primary key hit by a duplicate invoice id, are
			// checked here; if Add throws, the row stays detached.
			this.Table.Rows.Add(row);
            // The returned wrapper holds the same DataRow, so later property sets change the row
            // inside the table.
            return accRow;
		}
		#endregion
	}
}
