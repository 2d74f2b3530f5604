/*
 * Books a commission sharing deduction: builds a CSD account row, inserts it to obtain its
 * generated id, then writes a row linking that id to the transaction and invoice. Uses the
 * database given at construction and returns the new account id.
 */
using System;
using LanvoRo;

namespace QuateNo.Accounting.CSD
{
	class CommissionSharingDeduced
	{
		public CommissionSharingDeduced(DBDatabase db)
		{
			_db = db;
		}

		private DBDatabase _db;

		public int Add(int branchId, decimal amount, DateTime operationUtcDate, string currencyCode, int actorId, int transactionid, int invoiceId)
		{
			RowAccAccounts rowAccount = new TableAccAccounts(DBC.GetTableTypeInstance("acc_accounts")).Add(-1, AccountsTypes.CSD.ToString(), branchId, amount, operationUtcDate, null, currencyCode, actorId);
			int accountId = AisCache.TableIdentity.InsertRowWithIdentity(_db, rowAccount.Row, "acc_accounts", "a_account_id", "", null);
			RowAccCommissionSharingDeduced rowCSD = new TableAccCommissionSharingDeduced(DBC.GetTableTypeInstance("acc_commission_sharing_deduced")).Add(accountId, transactionid, invoiceId);
			rowCSD.Row.AcceptChanges();
			rowCSD.Row.SetAdded();
			rowCSD.Row.Table.UpdateToServer(_db, false, true, true, true);

			return accountId;
		}
	}
}
