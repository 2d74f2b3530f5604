/*
 * Dispatches bordereau commands to save, delete or pay routines, each run on a database opened
 * from the caller's default configuration and wrapped in a transaction. Saving sums the variable
 * rows into totals, inserts a balancing account row to get its generated id, optionally draws a
 * reference number from a sequence, then inserts the bordereau tables as new rows and returns the
 * account id with the reference. Paying either records a payment supplied by the caller or letters
 * the bordereau accounts against a new payment entry, marking them paid and booking any surplus as
 * a separate entry. Deleting passes a table of ids to a stored procedure.
 */
using System;
using System.Data;
using System.Linq;
using LanvoRo;
using QuateNo.Common;

namespace QuateNo.Accounting.Bordereaux
{
	public class BOBordereau : AisBusinessObject
	{
		/// <summary>
		/// Only INSERT_NEW_RETURN_ID and DELETE on "acc_bordereaux" and S (select) named P (paid) are
		/// handled; anything else throws. Only the save path returns a result, the others return
		/// null.
		/// </summary>
		public override AisBOResult Execute(LanvoRo_Cmd cmd, AisCustomData customData)
		{
			AisBOResult r = null;

			// The base call runs for every command, so it has already run when the switch below
			// throws for an unsupported operation or name.
			base.Execute(cmd, customData);
			switch (cmd.op)
			{
				case LanvoRoCmdOperationTypesEnum.INSERT_NEW_RETURN_ID:
					// Each branch disposes its database when the using block ends, also when the
					// inner switch throws.
					using (DBDatabase db = new DBDatabase(customData.DefaultDatabaseConfig))
					{
						switch (cmd.name)
						{
							case "acc_bordereaux":
								r = SaveBordereau(db, cmd.DataSet, customData.User);
								break;
							default:
								throw new PridalinException(LanvoRoErrorTypesEnum.INTERNAL_ERROR, string.Empty, string.Format("Command name {0} not implemented !", cmd.name));
						}
					}
					break;
	
				case LanvoRoCmdOperationTypesEnum.DELETE:
					using (DBDatabase db = new DBDatabase(customData.DefaultDatabaseConfig))
					{
						switch (cmd.name)
						{
							case "acc_bordereaux":
								DeleteBordereau(db, cmd.DataSet);
								break;
							default:
								throw new PridalinException(LanvoRoErrorTypesEnum.INTERNAL_ERROR, string.Empty, string.Format("Command name {0} not implemented !", cmd.name));
						}
					}
					break;

				case LanvoRoCmdOperationTypesEnum.S:
					using (DBDatabase db = new DBDatabase(customData.DefaultDatabaseConfig))
					{
						// Payment goes through S (select) with the command name equal to
						// AccountOperations.P (paid).
						if (cmd.name.Equals(AccountOperations.P.ToString()))
							PayBordereau(db, cmd.DataSet);
						else
							throw new PridalinException(LanvoRoErrorTypesEnum.INTERNAL_ERROR, string.Empty, string.Format("Command name {0} not implemented !", cmd.name));
					}
					break;	
				default:
					throw new PridalinException(LanvoRoErrorTypesEnum.INTERNAL_ERROR, string.Empty, "BOBordereau op type not implemented");
			}

			return r;
		}
	
		public override void VerifyInputAndConfiguration (LanvoRo_Cmd cmd)
		{
	
		}

		/// <summary>
		/// Sauvegarde du bordereau en base de données.
		/// Dans le cas d'une sauvegarde, la sequence de numérotation est utilisée pour générer la référence en cours.
		/// </summary>
		private AisBOResult SaveBordereau(DBDatabase db, DataSet ds, AisUser user)
		{
			ds.SetTablesForeignKeys(AcceptRejectRule.Cascade, Rule.Cascade, Rule.Cascade, null, false, null);
			string nature = string.Empty;
			// The nature comes from the first company row only; it stays empty when that table is
			// absent or has no rows.
			if (ds.Tables.Contains("acc_bordereaux_companies") && ds.Tables["acc_bordereaux_companies"].Rows.Count > 0)
			{
				nature = ds.Tables["acc_bordereaux_companies"].Rows[0].AsString("bdrcie_type_code");
			}

			// A code containing P (any case) turns on production totals and one containing C turns
			// on commission totals, so "PC" turns on both. An empty code falls back to production
			// only, while a non-empty code with neither letter leaves both off and only bdrv_ti is
			// summed.
			bool prod = nature.IndexOf("P", StringComparison.InvariantCultureIgnoreCase) >= 0;
			bool com = nature.IndexOf("C", StringComparison.InvariantCultureIgnoreCase) >= 0;
			if (string.IsNullOrEmpty(nature)) prod = true;

			decimal cumTf = 0.0M;
			decimal cumTax = 0.0M;
			decimal cumTi = 0.0M;
			decimal cumTaxBrk = 0.0M;
			decimal cumComm = 0.0M;
			decimal cumCTax = 0.0M;
			decimal cumCTaxBrk = 0.0M;

			// The variables table must be present; a missing value in a row counts as 0.
			foreach (DataRow dr in ds.Tables["acc_bordereaux_variables"].Rows)
			{
				cumTi += dr.ValueDecimal("bdrv_ti", 0.0M);
				if (prod)
				{
					cumTf += dr.ValueDecimal("bdrv_tf", 0.0M);
					cumTax += dr.ValueDecimal("bdrv_taxes", 0.0M);
					cumTaxBrk += dr.ValueDecimal("bdrv_taxes_broker", 0.0M);
				}

				if (com)
				{
					cumComm += dr.ValueDecimal("bdrv_comm", 0.0M);
					cumCTax += dr.ValueDecimal("bdrv_comm_taxes", 0.0M);
					cumCTaxBrk += dr.ValueDecimal("bdrv_comm_taxes_broker", 0.0M);
				}
			}

			DataRow account = ds.Tables["acc_accounts"].Rows[0];
			account["a_type_code"] = AccountsTypes.B.ToString();
			account["a_operation_utc_date"] = this.ExecutionUTCDateTime;
			// Broker taxes and bdr_ti do not enter the account amount. Example: tf 100, taxes 20,
			// comm 15, comm taxes 3 gives 100 + 20 - (15 - 3) = 108.
			account["a_amount"] = cumTf + cumTax - (cumComm - cumCTax);
			account.AcceptChanges();
			// Accepting and then marking the row Added forces it to be written as a new row,
			// whatever state it arrived in.
			account.SetAdded();

			// The totals and the account row are prepared before the transaction; the sequence
			// draw and every insert below happen inside it.
			db.BeginTransaction();

			DataRow bordereau = ds.Tables["acc_bordereaux"].Rows[0];
			bordereau["bdr_user_code"] = CurrentUser.Code;
			bordereau["bdr_tf"] = cumTf;
			bordereau["bdr_taxes"] = cumTax;
			bordereau["bdr_taxes_broker"] = cumTaxBrk;
			bordereau["bdr_ti"] = cumTi;
			bordereau["bdr_comm"] = cumComm;
			bordereau["bdr_comm_taxes"] = cumCTax;
			bordereau["bdr_comm_taxes_broker"] = cumCTaxBrk;
			bordereau["bdr_operation_code"] = AccountOperations.IS.ToString();

			// Numerotation : attribution d'un numero de reference au bordereau si la sequence de numerotation est renseignee

			string seqNum = bordereau.ValueString("bdr_sequence_code", "");
			string refNum = bordereau.ValueString("bdr_reference", "");
			// A reference already on the row is kept. Otherwise, when a sequence code is set, the
			// next number is drawn. In the else branch the sequence code is cleared, which also
			// happens when a reference was supplied.
			if (string.IsNullOrEmpty(refNum) && !string.IsNullOrEmpty(seqNum))
			{
				DataTable tSeq = DBC.GetTableTypeInstance("sq_sequences_counters");
				SequenceNumber seq = Sequence.GetNextNumber(db, seqNum, -1, user, "", 10, ref tSeq);
				bordereau["bdr_reference"] = seq.Number;
				// The updated counters are written back inside the same transaction as the
				// bordereau.
				tSeq.UpdateToServer(db, false, true, true, true);
			}
			else
			{
				bordereau["bdr_sequence_code"] = DBNull.Value;
			}

			// Re-read so the result carries a number just drawn from the sequence.
			refNum = bordereau.ValueString("bdr_reference", "");

			bordereau.AcceptChanges();

			// The account row is inserted on its own to obtain its generated id, which is then
			// copied back into the row.
			int accountId = AisCache.TableIdentity.InsertRowWithIdentity(db, account, "acc_accounts", "a_account_id", "", null);
			account["a_account_id"] = accountId;

			// Mise a jour des enregistrements a inserer

			string[] newDataTableNames = new string[] { "acc_bordereaux", "acc_bordereaux_companies", "acc_bordereaux_details", "acc_bordereaux_products", "acc_bordereaux_variables", "acc_bordereaux_variables_taxes", "acc_bordereaux_variables_commission_taxes" };

			// Tables absent from the data set are skipped. Each present one has every row forced
			// to Added and is written in the listed order, starting with acc_bordereaux.
			foreach (string name in newDataTableNames)
			{
				if (ds.Tables.Contains(name))
				{
					ds.Tables[name].SetRowsState(DataRowState.Added);
					ds.Tables[name].UpdateToServer(db, false, true, true, true);
				}
			}

			db.CommitTransaction();

			AisBOResult r = new AisBOResult();
			r.DataSet = new DataSet();
			// The result holds one row: id is the new account id and txt is the reference, empty
			// when none was given or drawn.
			DataTable tUT = DBC.GetTableTypeInstance(UserDefinedTableTypes.type_table_id_txt.ToString());
			DataRow drUT = tUT.AddEmptyRow(true);
			drUT["id"] = accountId;
			drUT["txt"] = refNum;
			r.DataSet.Tables.Add(tUT);
			return r;
		}

		private void DeleteBordereau(DBDatabase db, DataSet ds)
		{
			db.BeginTransaction();
			// The first table of the data set is passed as the id table, whatever its name.
			db.ExecuteNonQueryStoredProcedure("p_acc_bordereaux_delete_by_table_id", new string[] { "table_id" }, new object[] { ds.Tables[0] });
			db.CommitTransaction();
		}

		private void PayBordereau(DBDatabase db, DataSet ds)
		{
			// An acc_payments table in the input selects the payment path and skips the lettering
			// below.
			if (ds.Tables.Contains("acc_payments"))
			{
				SavePayment(db, ds);
				return;
			}

			db.BeginTransaction();
			// Loads the accounts, bordereaux and linked bordereau accounts for the ids given in
			// type_table_id.
			DataSet dsDB = db.ExecuteDataSetStoredProcedure("p_acc_account_actors_by_table_id", new string[] { "table_id" }, new object[] { ds.Tables["type_table_id"] });

			DataTable t = dsDB.Tables["acc_accounts"];
			DataTable bdr = dsDB.Tables["acc_bordereaux"];
			DataTable tcba = dsDB.Tables["acc_cl_bordereaux_accounts"];

			DataRow trs = ds.Tables["acc_accounts"].Rows[0];
			DataRow bordereau = ds.Tables["acc_transactions"].Rows[0];

			decimal bdrAmt = (decimal)t.Compute(string.Format("sum({0})", "a_amount"), string.Empty);
			decimal trsAmt = trs.AsDecimal("a_amount");
			// Example: bordereau accounts summing to 108 and a transaction of 150 give a surplus
			// of 42; a transaction of 100 gives -8 and throws below.
			decimal payAmt = trsAmt - bdrAmt;

			if (payAmt < 0) throw new PridalinException(LanvoRoErrorTypesEnum.INTERNAL_ERROR, string.Empty, "Partial pay in not implemented !");

			trs["a_type_code"] = AccountsTypes.P.ToString();
			// The paid amount is stored negated against the positive bordereau amounts.
			trs["a_amount"] = -trsAmt;
			trs["a_operation_utc_date"] = ExecutionUTCDateTime;
			int operId = AisCache.TableIdentity.InsertRowWithIdentity(db, trs, "acc_accounts", "a_account_id", "a_lettering", null);
			bordereau["atrn_transaction_id"] = operId;
			bordereau.AcceptChanges();
			bordereau.SetAdded();
			bordereau.Table.UpdateToServer(db, false, true, true, true);

			// Every fetched account row is lettered with the new operation id, and every fetched
			// bordereau is marked paid.
			t.Update(null, null, "a_lettering", operId);
			bdr.Update(null, null, "bdr_operation_code", AccountOperations.P.ToString());

			t.UpdateToServer(db, false, true, true, true);
			bdr.UpdateToServer(db, false, true, true, true);

			// The linked bordereau accounts are updated only when that table was returned and has
			// rows.
			if (tcba != null && tcba.AsEnumerable().Any())
			{
				tcba.Update(null, null, "clba_operation_code", AccountOperations.P.ToString());
				tcba.UpdateToServer(db, false, true, true, true);
			}

			// Si montant réglé supérieur à la facture il faut créer un acompte dû au client
			if (payAmt > 0.0M)
			{
				// The same row is reused for a second insert: type CP, lettered to the payment and
				// carrying the negated surplus, so a surplus of 42 is written as -42.
				trs["a_type_code"] = AccountsTypes.CP.ToString();
				trs["a_amount"] = -payAmt;
				trs["a_lettering"] = operId;
				int paymentAccountId = AisCache.TableIdentity.InsertRowWithIdentity(db, trs, "acc_accounts", "a_account_id", "", null);

				DataTable ptPayment = DBC.GetTableTypeInstance("acc_payments");
				DataRow rPayment = ptPayment.AddEmptyRow(true);
				rPayment["pay_payment_id"] = paymentAccountId;
				rPayment["pay_lettering"] = operId;
				rPayment["pay_user_code"] = CurrentUser.Code;
				rPayment["pay_branch_id"] = CurrentUser.BranchId;
				rPayment["pay_department_code"] = CurrentUser.DepartmentCode;
				ptPayment.UpdateToServer(db, false, true, true, true);
			}

			db.CommitTransaction();
		}

		private void SavePayment(DBDatabase db, DataSet ds)
		{
			db.BeginTransaction();

			// Expects at least one row in each of acc_accounts, acc_transactions and acc_payments;
			// only the first of each is used.
			DataRow drTrs = ds.Tables["acc_accounts"].Rows[0];
			DataRow drTrn = ds.Tables["acc_transactions"].Rows[0];
			DataRow drPay = ds.Tables["acc_payments"].Rows[0];

			drTrs["a_type_code"] = AccountsTypes.P.ToString();
			drTrs["a_amount"] = -drTrs.AsDecimal("a_amount");
			drTrs["a_operation_utc_date"] = ExecutionUTCDateTime;
			int operId = AisCache.TableIdentity.InsertRowWithIdentity(db, drTrs, "acc_accounts", "a_account_id", "a_lettering", null);
			drTrn["atrn_transaction_id"] = operId;
			drTrn.Table.UpdateToServer(db, false, true, true, true);

			// The second insert reuses the row with its already negated amount, lettered to the
			// first entry's id.
			drTrs["a_type_code"] = AccountsTypes.CP.ToString();
			drTrs["a_lettering"] = operId;
			int paymentAccountId = AisCache.TableIdentity.InsertRowWithIdentity(db, drTrs, "acc_accounts", "a_account_id", string.Empty, null);
			drPay["pay_payment_id"] = paymentAccountId;
			drPay["pay_lettering"] = operId;
			drPay["pay_taken"] = true;

			// Met a jour le champ pay_taken = true dans acc_payments
			if (ds.Tables.Contains("type_table_id") && ds.Tables["type_table_id"].Rows.Count > 0)
			{
				// When an id is given, the existing payment with that id is marked taken by direct
				// SQL before the new payment row is written.
				int pId = ds.Tables["type_table_id"].Rows[0].Field<int>("id");
				string sql = string.Format("update acc_payments set pay_taken = 1 where pay_payment_id = {0}", pId);
				db.ExecuteNonQuery(sql);
			}

			// The new payment row is written last, already flagged taken and lettered to the first
			// entry.
			drPay.Table.UpdateToServer(db, false, true, true, true);

			db.CommitTransaction();
		}
	}
}
