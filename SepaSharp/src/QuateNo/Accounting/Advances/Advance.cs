using LanvoRo;

namespace QuateNo.Accounting.Advances {
	/// <summary>
	/// creates an advance accordingly with the input parameters, sent by the caller
	/// </summary>
	internal class Advance {
		/// <summary>
		/// the database on which we create the advance
		/// </summary>
		DBDatabase _db;

		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="db">database on which we manipulate</param>
		public Advance(DBDatabase db) {
			_db = db;
		}

		/// <summary>
		/// creates an advance with the given parameters
		/// </summary>
		/// <param name="branchId"></param>
		/// <param name="amount"></param>
		/// <param name="operationUtcDate">the operations date</param>
		/// <param name="lettering"></param>
		/// <param name="typeCodeActor"></param>
		/// <param name="currencyCode"></param>
		/// <param name="actorId"></param>
		/// <param name="accAdvancesRow">if it's not null then use the values in row</param>
		/// <returns>returns the account id for the new created account</returns>
		public int Add(int branchId, decimal? amount, System.DateTime operationUtcDate, int lettering, ActorsTypes typeCodeActor, string currencyCode, int actorId, RowAccAdvances accAdvancesRow = null) {
			// The account row is created with id -1; the real id comes from the identity insert
			// below.
			RowAccAccounts newAccountRow = new TableAccAccounts(DBC.GetTableTypeInstance("acc_accounts")).Add(-1, AccountsTypes.A.ToString(), branchId, amount, operationUtcDate, lettering, currencyCode, actorId);
			// The advance row must use this generated id as its key, so the account is inserted
			// first.
			int newAccountId = AisCache.TableIdentity.InsertRowWithIdentity(_db, newAccountRow.Row, "acc_accounts", "a_account_id", string.Empty);

			if (accAdvancesRow == null) {
				accAdvancesRow = new TableAccAdvances(DBC.GetTableTypeInstance("acc_advances")).Add(newAccountId, null, null, lettering, false);
			} else {
				// A caller-supplied row keeps its other values; only the key and the lettering are
				// overwritten.
				accAdvancesRow.AdvAdvanceId = newAccountId;
				accAdvancesRow.AdvLettering = lettering;
			}
			// Accepting then marking the row Added makes the update send an insert even when the
			// caller's row came from a loaded dataset.
			accAdvancesRow.Row.AcceptChanges();
			accAdvancesRow.Row.SetAdded();
			accAdvancesRow.Row.Table.UpdateToServer(_db, false, true, true, true);

			return newAccountId;
		}
	}
}
