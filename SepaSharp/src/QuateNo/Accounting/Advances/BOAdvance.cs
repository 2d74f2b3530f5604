/*
 * Records an advance from the first row of an incoming dataset. It adds a transaction first, then
 * an advance account lettered with that transaction's id, both through the same DBDatabase.
 * Execute opens a database only for INSERT and disposes it afterwards, and other operations throw
 * NOT_IMPLEMENTED. SaveAdvance can also be called directly to run inside a caller's transaction.
 */
using System.Data;
using LanvoRo;
using QuateNo.Accounting.Transactions;

namespace QuateNo.Accounting.Advances
{
	public class BOAdvance : AisBusinessObject
	{
		/// <summary>
		/// <see cref="AisBusinessObject.Execute"/>
		/// </summary>
		public override AisBOResult Execute(LanvoRo_Cmd cmd, AisCustomData customData)
		{
			base.Execute(cmd, customData);
			DBDatabase db;

			switch (cmd.op)
			{
				case LanvoRoCmdOperationTypesEnum.INSERT:
					db = new DBDatabase(customData.DefaultDatabaseConfig);
					try {
						this.SaveAdvance(db, cmd.DataSet, true);
					}
					finally {
						if (db != null) {
							db.Dispose();
						}
					}
					break;
				default:
					throw new PridalinException(LanvoRoErrorTypesEnum.NOT_IMPLEMENTED, string.Empty, "BOAdvance op type not implemented");
			}

			return null;
		}

		/// <summary>
		/// <see cref="AisBusinessObject.VerifyInputAndConfiguration"/>
		/// </summary>
		public override void VerifyInputAndConfiguration(LanvoRo_Cmd cmd) {
		}

		/// <summary>
		/// saves an advance into the database
		/// </summary>
		/// <param name="db"></param>
		/// <returns>returns the new created transaction id</returns>
		public int SaveAdvance(DBDatabase db, DataSet ds, bool withTransaction) {
			// Pass false when the caller already holds an open transaction, as the affectation
			// cashing does, so this method neither starts nor commits one.
			if (withTransaction) { db.BeginTransaction(); }

			// suppose we have only one row
			RowAccAccounts accountRow = new RowAccAccounts(ds.Tables["acc_accounts"].Rows[0]);

			var transObs = new Transaction(db);
			// The stored amount is negated: an account row of 70 gives -70 to both the transaction
			// and the advance.
			int newTransId = transObs.Add(accountRow.ABranchId, -accountRow.AAmount, this.ExecutionUTCDateTime, accountRow.ACurrencyCode, new RowAccTransactions(ds.Tables["acc_transactions"].Rows[0]));

			var advObs = new Advance(db);
			int newAdvId = advObs.Add(accountRow.ABranchId, -accountRow.AAmount, this.ExecutionUTCDateTime, newTransId, ActorsTypes.CREDITOR, accountRow.ACurrencyCode, accountRow.AActorId, new RowAccAdvances(ds.Tables["acc_advances"].Rows[0]));

			if 	(withTransaction) { db.CommitTransaction(); }
			return newTransId;
		}
	}
}
