using LanvoRo;

namespace QuateNo.Accounting.Transactions {
	/// <summary>
	/// creates a transaction (a payment, a cashing, a reimbursement...): its account and its
	/// acc_transactions row, both under the same id
	/// </summary>
	internal class Transaction {
		/// <summary>
		/// the database on which we create the transaction
		/// </summary>
		DBDatabase _db;

		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="db">database on which we manipulate</param>
		public Transaction(DBDatabase db) {
			_db = db;
		}

		/// <summary>
		/// creates a transaction with the given parameters; the account is written with the amount
		/// as given (the caller chooses its sign) for the actor of the transaction row, and is
		/// lettered with its own id
		/// </summary>
		/// <param name="branchId"></param>
		/// <param name="amount"></param>
		/// <param name="operationUtcDate">the operations date</param>
		/// <param name="currencyCode"></param>
		/// <param name="accTransactionsRow">the transaction's details (payment mode, reference, actor...)</param>
		/// <returns>returns the id of the new transaction, which is also its account id</returns>
		public int Add(int branchId, decimal amount, System.DateTime operationUtcDate, string currencyCode, RowAccTransactions accTransactionsRow) {
			RowAccAccounts newAccountRow = new TableAccAccounts(DBC.GetTableTypeInstance("acc_accounts")).Add(-1, AccountsTypes.T.ToString(), branchId, amount, operationUtcDate, null, currencyCode, accTransactionsRow.AtrnActorId);
			int newAccountId = AisCache.TableIdentity.InsertRowWithIdentity(_db, newAccountRow.Row, "acc_accounts", "a_account_id", "a_lettering");

			accTransactionsRow.AtrnTransactionId = newAccountId;
			// Accepting then marking the row Added makes the update send an insert even when the
			// caller's row came from a loaded dataset.
			accTransactionsRow.Row.AcceptChanges();
			accTransactionsRow.Row.SetAdded();
			accTransactionsRow.Row.Table.UpdateToServer(_db, false, true, true, true);

			return newAccountId;
		}
	}
}
