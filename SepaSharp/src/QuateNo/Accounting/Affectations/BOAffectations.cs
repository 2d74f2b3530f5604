/*
 * Handles INSERT commands that turn an amount into linked source and destination accounting
 * entries through InvoicesOp. A command named xml_4000_1000_4900__assignements goes to
 * SaveAffectation, and every other INSERT name goes to SaveMultiBeneficiaryCashing. Each save runs
 * in one database transaction: ToRMB creates the source, the source is read back by its id, and
 * rows in acc_accounts_links tie each destination to it. Both saves return null, so the result
 * carries no data.
 */
using System;
using System.Data;
using System.Linq;
using LanvoRo;
using QuateNo.Accounting.Advances;
using QuateNo.Accounting.Invoices;
using QuateNo.Common;

namespace QuateNo.Accounting.Affectations {
	/// <summary>
	/// BO for EC accounts affectations (assign + multi-beneficiary cashing)
	/// </summary>
	class BOAffectations : AisBusinessObject {
		/// <summary>
		/// <see cref="AisBusinessObject.Execute"/>
		/// </summary>
		public override AisBOResult Execute(LanvoRo_Cmd cmd, AisCustomData customData) {
			AisBOResult ret = null;
			base.Execute(cmd, customData);
			DBDatabase db;

			switch (cmd.op) {
				case LanvoRoCmdOperationTypesEnum.INSERT:
					db = new DBDatabase(customData.DefaultDatabaseConfig);
					try {
						if (cmd.name.EqualsICIC("xml_4000_1000_4900__assignements")) {
							ret = new AisBOResult(this.SaveAffectation(db, cmd.DataSet));
						}
						else {
							ret = new AisBOResult(this.SaveMultiBeneficiaryCashing(db, cmd.DataSet));
						}
					}
					finally {
						if (db != null) {
							db.Dispose();
						}
					}
					break;
				default:
					throw new PridalinException(LanvoRoErrorTypesEnum.NOT_IMPLEMENTED, string.Empty, "AFFECTATIONS op type not implemented");
			}

			return ret;
		}

		/// <summary>
		/// <see cref="AisBusinessObject.VerifyInputAndConfiguration"/>
		/// </summary>
		public override void VerifyInputAndConfiguration(LanvoRo_Cmd cmd) {
		}

		/// <summary>
		/// saves into database the affectation data
		/// </summary>
		/// <param name="db"></param>
		/// <param name="ds"></param>
		/// <returns></returns>
		private DataSet SaveAffectation(DBDatabase db, DataSet ds) {
			var retDs = ds;
			// Throws before anything is written if one of these three tables is missing from the
			// input.
			retDs.CheckTablesThrowException(new string[] { "type_table_id", "acc_transactions", "dst" });

			InvoicesOp invObs = new InvoicesOp(db, this.CurrentUser);

			db.BeginTransaction();

			int transIdSrc = invObs.ToRMB(ds.Tables["type_table_id"], ds.Tables["acc_transactions"], string.Empty, false);
			// Reloads the source just created so its account and transaction rows can be handed to
			// ToEC.
			DataSet dsAccTransSrc = db.ExecuteDataSetStoredProcedure("p_acc_transaction_get_by_id", new string[] { "account_id" }, new object[] { transIdSrc });
			// Copies the dst table, leaving the input dataset untouched, and renames the copy to
			// type_table_id before it is passed to ToEC.
			DataTable dtAccTransDst = ds.Tables["dst"].Copy();
			dtAccTransDst.TableName = "type_table_id";

			int transIdDst = invObs.ToEC(dsAccTransSrc.Tables["acc_accounts"].Rows[0], dsAccTransSrc.Tables["acc_transactions"].Rows[0], null, dtAccTransDst, null, false);

			DataTable dtAccountLinks = DBC.GetTableTypeInstance("acc_accounts_links");
			DataRow row = dtAccountLinks.AddEmptyRow();
			row["alnk_account_id__src"] = transIdSrc;
			row["alnk_account_id__dst"] = transIdDst;
			dtAccountLinks.UpdateToServer(db, false, true, true, true);

			db.CommitTransaction();

			return null;
		}

		/// <summary>
		/// saves into database the affectation data
		/// </summary>
		/// <param name="db"></param>
		/// <param name="ds"></param>
		/// <returns></returns>
		private DataSet SaveMultiBeneficiaryCashing(DBDatabase db, DataSet ds) {
			var retDs = ds;
			retDs.CheckTablesThrowException(new string[] { "type_table_id", "type_table_id_ais_decimal2", "acc_transactions", "actor" });

			InvoicesOp invObs = new InvoicesOp(db, this.CurrentUser);

			db.BeginTransaction();
			// Row 0 of type_table_id_ais_decimal2 carries the advance's account id in id and the
			// amount to cash in value.
			int advId = ds.Tables["type_table_id_ais_decimal2"].Rows[0].ValueInt("id");
			DataSet dsAdvSrc = db.ExecuteDataSetStoredProcedure("p_acc_advance_get_by_id", new string[] { "account_id" }, new object[] { advId });
			// Both amounts are compared as absolute values, so the sign stored on the advance
			// account does not affect the comparison.
			decimal advAmDesired = Math.Abs(ds.Tables["type_table_id_ais_decimal2"].Rows[0].ValueDecimal("value"));
			decimal advAmCurrent = Math.Abs(dsAdvSrc.Tables["acc_accounts"].Rows[0].ValueDecimal("a_amount", 0));
			int cieId = ds.Tables["actor"].Rows[0].ValueInt("id");
			DataTable dtAccountLinks = DBC.GetTableTypeInstance("acc_accounts_links");

			DataTable dtAccTransDst = null;
			// The dst table is optional: without it the cashed part becomes a new advance for the
			// actor instead of going to an assigned beneficiary.
			if (ds.Tables.Contains("dst")) {
				dtAccTransDst = ds.Tables["dst"].Copy();
				dtAccTransDst.TableName = "type_table_id";
			}

			int transIdSrc = invObs.ToRMB(ds.Tables["type_table_id"], ds.Tables["acc_transactions"], string.Empty, false);
			int transIdDst = -1;

			DataSet dsAccTransSrc = db.ExecuteDataSetStoredProcedure("p_acc_transaction_get_by_id", new string[] { "account_id" }, new object[] { transIdSrc });

			#region Create er/rmb payemnt and update advance amount if advDesired < advCurrent
			// SaveAdvance reads acc_accounts, acc_transactions and acc_advances from one dataset,
			// so a copy of the source transaction table is added. A copy is needed because a
			// DataTable cannot belong to two datasets at once.
			dsAdvSrc.Tables.Add(dsAccTransSrc.Tables["acc_transactions"].Copy());
			if (advAmDesired < advAmCurrent) {     // we need to update the advance amount ( DR value)
				// Only part of the advance is cashed: with 100 current and 30 desired, the advance
				// account gets 70, which SaveAdvance stores as -70 in a new advance for the
				// original actor. An equal or larger desired amount skips this step.
				dsAdvSrc.Tables["acc_accounts"].Rows[0]["a_amount"] = advAmCurrent - advAmDesired;
				transIdDst = new BOAdvance().SaveAdvance(db, dsAdvSrc, false);
				this.AddLinkRow(dtAccountLinks, transIdSrc, transIdDst);
			}
			#endregion

			#region Process the case when there is no assigned beneficiary
			if (dtAccTransDst == null) {
				// The same dataset is reused, now pointed at the actor from the actor table with
				// the desired amount, so in the 100/30 example SaveAdvance stores -30. transIdDst
				// is overwritten, but the earlier link row already holds its previous value.
				dsAdvSrc.Tables["acc_transactions"].Rows[0]["atrn_actor_id"] = cieId;
				dsAdvSrc.Tables["acc_accounts"].Rows[0]["a_actor_id"] = cieId;
				dsAdvSrc.Tables["acc_accounts"].Rows[0]["a_amount"] = advAmDesired;
				transIdDst = new BOAdvance().SaveAdvance(db, dsAdvSrc, false);
				this.AddLinkRow(dtAccountLinks, transIdSrc, transIdDst);
			}
			#endregion

			#region Process the case when we have a beneficiary assigned
			else {
				int acttorIdAssigned = dtAccTransDst.Rows[0].AsInt("id");
				string sql = string.Format("SELECT * FROM {0} WHERE {1} = {2}", "acc_accounts", "a_account_id", acttorIdAssigned);
				decimal advAmAssigned = db.ExecuteDataTable(sql).Rows[0].ValueDecimal("a_amount", 0);

				// The reloaded source rows are redirected to the actor and the desired amount
				// before ToEC creates the destination against the dst table.
				dsAccTransSrc.Tables["acc_accounts"].Rows[0]["a_actor_id"] = cieId;
				dsAccTransSrc.Tables["acc_transactions"].Rows[0]["atrn_actor_id"] = cieId;
				dsAccTransSrc.Tables["acc_accounts"].Rows[0]["a_amount"] = advAmDesired;
				transIdDst = invObs.ToEC(dsAccTransSrc.Tables["acc_accounts"].Rows[0], dsAccTransSrc.Tables["acc_transactions"].Rows[0], null, dtAccTransDst, null, false);
				this.AddLinkRow(dtAccountLinks, transIdSrc, transIdDst);
			}
			#endregion

			// Writes the collected links only when at least one was added, and before the commit.
			if (dtAccountLinks.AsEnumerable().Any()) {
				dtAccountLinks.UpdateToServer(db, false, true, true, true);
			}
			db.CommitTransaction();

			return null;
		}

		/// <summary>
		/// adds a new row in the assigned link table
		/// </summary>
		/// <param name="linkTable"></param>
		/// <param name="transactionIdSrc"></param>
		/// <param name="transactionIdDst"></param>
		private void AddLinkRow(DataTable linkTable, int transactionIdSrc, int transactionIdDst) {
			// Only adds the row to the in-memory table; the caller writes it with UpdateToServer.
			DataRow row = linkTable.AddEmptyRow();
			row["alnk_account_id__src"] = transactionIdSrc;
			row["alnk_account_id__dst"] = transactionIdDst;
		}
	}
}
