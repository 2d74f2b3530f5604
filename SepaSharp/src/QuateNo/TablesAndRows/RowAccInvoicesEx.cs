/*
 * Extends an invoice row with SetOperationCode. It records an operation code as the last operation
 * and stamps the date field that belongs to that code.
 */
using System;
using System.Data;
using LanvoRo;

namespace QuateNo.TablesAndRows
{
    public class RowAccInvoicesEx : RowAccInvoices
    {
        public RowAccInvoicesEx(DataRow row) : base(row) { }

        public void SetOperationCode(InvoicesOperations newOperationCode, DateTime dateOperation)
        {
            // The code is stored before the switch, so an unsupported code still changes
            // InvOperationCodeLast before the exception is thrown.
            InvOperationCodeLast = newOperationCode.ToString();
            switch (newOperationCode)
            {
                // AN and NC both set the AN date.
                case InvoicesOperations.AN:
                case InvoicesOperations.NC:
                    InvAnDate = dateOperation;
                    break;
                case InvoicesOperations.CR:
                    InvCrDate = dateOperation;
                    break;
                case InvoicesOperations.DB:
                    InvDbDate = dateOperation;
                    // A DB operation also fills the CR date, but only when inv_cr_date is still
                    // null. An earlier credit date is kept.
                    if (Row.IsNull("inv_cr_date"))
                    {
                        InvCrDate = dateOperation;
                    }
                    break;
                case InvoicesOperations.EC:
                    InvEcDate = dateOperation;
                    break;
                case InvoicesOperations.RMB:
                    InvRmbDate = dateOperation;
                    break;
                default:
                    throw new NotImplementedException();
            }
        }
    }
}
