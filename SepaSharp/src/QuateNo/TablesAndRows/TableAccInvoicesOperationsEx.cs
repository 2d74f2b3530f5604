using System;
using LanvoRo;

namespace QuateNo.TablesAndRows
{
    /// <summary>
    /// acc_invoices_operations with its table created and an Add taking the invoice, the operation
    /// and the user who makes it.
    /// </summary>
    public class TableAccInvoicesOperationsEx : TableAccInvoicesOperations
    {
        public TableAccInvoicesOperationsEx() : base(null) { }

        /// <summary>
        /// Logs the operation of the invoice, made by the user in his branch and department. The
        /// invoice row itself is left as it is.
        /// </summary>
        public RowAccInvoicesOperations Add(RowAccInvoicesEx invoice, InvoicesOperations operation, DateTime operationUtcDate, string obs, AisUser user)
        {
            return Add(invoice.InvInvoiceId, operationUtcDate, operation.ToString(), user.Code, obs, user.BranchId, user.DepartmentCode);
        }
    }
}
