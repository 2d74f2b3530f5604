using System;
using System.Data;
using System.Linq;
using LanvoRo;
using QuateNo.Accounting.Advances;
using QuateNo.Accounting.CSD;
using QuateNo.Accounting.Transactions;
using QuateNo.TablesAndRows;

namespace QuateNo.Accounting.Invoices
{
    /// <summary>
    /// Reads invoices and moves them from one operation to the next (AN, DB, EC, RMB). Each move
    /// sets the invoice's last operation and its date and writes one acc_invoices_operations row
    /// per invoice; the cashing and the reimbursement also write their transaction and letter the
    /// invoices' accounts with it. The invoices are given by their ids (invoice id = account id)
    /// in a type_table_id table.
    /// </summary>
    public class InvoicesOp
    {
        private DBDatabase _db;
        private AisUser _user;
        private DateTime _operationUtcDate;

        /// <summary>
        /// The user signs the operations rows; it may be null when only reading.
        /// </summary>
        public InvoicesOp(DBDatabase db, AisUser user)
        {
            _db = db;
            _user = user;
            _operationUtcDate = DateTime.UtcNow;
        }

        /// <summary>
        /// The accounts (acc_accounts) and the invoices (acc_invoices) of the ids of the table (a
        /// type_table_id: one "id" column).
        /// </summary>
        public DataSet GetInvoices(DataTable typeTable)
        {
            return _db.ExecuteDataSetStoredProcedure("p_acc_invoices_get_by_table_id", new string[] { "table_id" }, new object[] { typeTable });
        }

        /// <summary>
        /// Annulment of the invoices: only their operation changes.
        /// </summary>
        public void ToAN(DataTable typeTable, string obs, bool withTransaction)
        {
            if (withTransaction) { _db.BeginTransaction(); }
            DataSet ds = GetInvoices(typeTable);
            SetInvoicesOperation(ds.Tables["acc_invoices"], InvoicesOperations.AN, obs);
            if (withTransaction) { _db.CommitTransaction(); }
        }

        /// <summary>
        /// The invoices are debited (sent to the client): only their operation changes.
        /// </summary>
        public void ToDB(DataTable typeTable, string obs)
        {
            _db.BeginTransaction();
            DataSet ds = GetInvoices(typeTable);
            SetInvoicesOperation(ds.Tables["acc_invoices"], InvoicesOperations.DB, obs);
            _db.CommitTransaction();
        }

        /// <summary>
        /// Cashing of the invoices with the amount of the account row (as received, positive): the
        /// payment transaction is stored with the sign reversed so it offsets the invoices, and
        /// their accounts are lettered with it. When an advance row is given, what is paid above
        /// the invoices' total becomes an advance lettered with the payment.
        /// </summary>
        /// <returns>the id of the payment transaction (its account id)</returns>
        public int ToEC(DataRow accountRow, DataRow transactionRow, DataRow advanceRow, DataTable typeTable, string obs, bool withTransaction)
        {
            if (withTransaction) { _db.BeginTransaction(); }

            DataSet ds = GetInvoices(typeTable);
            DataTable accounts = ds.Tables["acc_accounts"];
            RowAccAccounts payment = new RowAccAccounts(accountRow);
            decimal amount = payment.AAmount;

            int transactionId = new Transaction(_db).Add(payment.ABranchId, -amount, _operationUtcDate, payment.ACurrencyCode, new RowAccTransactions(transactionRow));

            accounts.Update(null, null, "a_lettering", transactionId);
            accounts.UpdateToServer(_db, false, true, true, true);
            SetInvoicesOperation(ds.Tables["acc_invoices"], InvoicesOperations.EC, obs);

            // Si montant réglé supérieur aux factures il faut créer un acompte
            decimal overpaid = amount - accounts.AsEnumerable().Sum(r => r.ValueDecimal("a_amount", 0));
            if (advanceRow != null && overpaid > 0.0M)
            {
                new Advance(_db).Add(payment.ABranchId, -overpaid, _operationUtcDate, transactionId, ActorsTypes.CREDITOR, payment.ACurrencyCode, payment.AActorId, new RowAccAdvances(advanceRow));
            }

            if (withTransaction) { _db.CommitTransaction(); }
            return transactionId;
        }

        /// <summary>
        /// Cashing of the invoices (as ToEC) where the client kept the commission shared with the
        /// given introducers (act_introducers, int_actor_id): for each invoice, the introducers'
        /// values marked commission_sharing_deduced are booked as a credit of the client, tied to
        /// the payment and the invoice.
        /// </summary>
        public void ToECCommissionSharing(DataRow accountRow, DataRow transactionRow, DataTable introducers, DataTable typeTable, string obs)
        {
            _db.BeginTransaction();

            int transactionId = ToEC(accountRow, transactionRow, null, typeTable, obs, false);
            RowAccAccounts payment = new RowAccAccounts(accountRow);

            DataTable deduced = _db.ExecuteDataTableStoredProcedure("p_acc_invoices_commission_sharing_deduced_by_table_id", new string[] { "table_id" }, new object[] { typeTable });
            CommissionSharingDeduced csd = new CommissionSharingDeduced(_db);
            foreach (DataRow row in deduced.Rows)
            {
                int introducerId = row.AsInt("introducer_id");
                if (introducers.AsEnumerable().Any(r => r.AsInt("int_actor_id") == introducerId))
                {
                    csd.Add(payment.ABranchId, -row.ValueDecimal("value", 0), _operationUtcDate, payment.ACurrencyCode, row.AsInt("actor_id"), transactionId, row.AsInt("invoice_id"));
                }
            }

            _db.CommitTransaction();
        }

        /// <summary>
        /// Reimbursement of the accounts of the ids (invoices or advances): a transaction of their
        /// total, each taken positive (advances are stored negated), is written with the details of
        /// the first acc_transactions row, their accounts are lettered with it and the invoices go
        /// to RMB.
        /// </summary>
        /// <returns>the id of the reimbursement transaction (its account id)</returns>
        public int ToRMB(DataTable typeTable, DataTable transactions, string obs, bool withTransaction)
        {
            if (withTransaction) { _db.BeginTransaction(); }

            DataSet ds = GetInvoices(typeTable);
            DataTable accounts = ds.Tables["acc_accounts"];
            RowAccAccounts first = new RowAccAccounts(accounts.Rows[0]);
            decimal amount = accounts.AsEnumerable().Sum(r => Math.Abs(r.ValueDecimal("a_amount", 0)));

            int transactionId = new Transaction(_db).Add(first.ABranchId, amount, _operationUtcDate, first.ACurrencyCode, new RowAccTransactions(transactions.Rows[0]));

            accounts.Update(null, null, "a_lettering", transactionId);
            accounts.UpdateToServer(_db, false, true, true, true);
            SetInvoicesOperation(ds.Tables["acc_invoices"], InvoicesOperations.RMB, obs);

            if (withTransaction) { _db.CommitTransaction(); }
            return transactionId;
        }

        /// <summary>
        /// Sets the operation (code and date) of every invoice of the table and writes one
        /// acc_invoices_operations row for each.
        /// </summary>
        private void SetInvoicesOperation(DataTable invoices, InvoicesOperations operation, string obs)
        {
            TableAccInvoicesOperationsEx operations = new TableAccInvoicesOperationsEx();
            foreach (DataRow row in invoices.Rows)
            {
                RowAccInvoicesEx invoice = new RowAccInvoicesEx(row);
                invoice.SetOperationCode(operation, _operationUtcDate);
                operations.Add(invoice, operation, _operationUtcDate, obs, _user);
            }
            invoices.UpdateToServer(_db, false, true, true, true);
            operations.Table.UpdateToServer(_db, false, true, true, true);
        }
    }
}
