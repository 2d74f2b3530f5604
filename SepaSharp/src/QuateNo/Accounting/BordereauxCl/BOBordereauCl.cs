/*
 * Creates and deletes bordereaux. On INSERT it builds a header, one CB account for each company
 * with a non-zero balance, and detail rows for the accounts behind each one, then returns the new
 * id and reference. On DELETE it hands the input table to a stored procedure. Each operation opens
 * its own DBDatabase, disposed in a finally block, and other operations throw NOT_IMPLEMENTED. Ids
 * are drawn from AisCache.TableIdentity before the transaction starts, and all rows are written
 * between BeginTransaction and CommitTransaction.
 */
using System;
using System.Data;
using System.Linq;
using LanvoRo;
using QuateNo.Common;

namespace QuateNo.Accounting.BordereauxCl {
	public class BOBordereauCl : AisBusinessObject {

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
					try { ret = new AisBOResult(SaveBordereau(db, cmd.DataSet, customData.User)); } finally { if (db != null) { db.Dispose(); } }
					break;
				case LanvoRoCmdOperationTypesEnum.DELETE:
					db = new DBDatabase(customData.DefaultDatabaseConfig);
					try { ret = new AisBOResult(DeleteBordereau(db, cmd.DataSet, customData.User)); } finally { if (db != null) { db.Dispose(); } }
					break;
				default:
					throw new PridalinException(LanvoRoErrorTypesEnum.NOT_IMPLEMENTED, string.Empty, "BOBordereauCl op type not implemented");
			}

			return ret;
		}

		/// <summary>
		/// <see cref="AisBusinessObject.VerifyInputAndConfiguration"/>
		/// </summary>
		public override void VerifyInputAndConfiguration(LanvoRo_Cmd cmd) {
		}

		/// <summary>
		/// saving new bill
		/// </summary>
		/// <param name="db"></param>
		/// <param name="ds"></param>
		/// <returns></returns>
		private DataSet SaveBordereau(DBDatabase db, DataSet ds, AisUser user) {
			ds.SetTablesForeignKeys(AcceptRejectRule.Cascade, Rule.Cascade, Rule.Cascade);
			DataTable dtBordereauHeader = ds.Tables["acc_cl_bordereaux"];
			DataTable dtBordereauSelectedCompanies = ds.Tables["acc_cl_bordereaux_companies"];
			DataTable dtAccounts = ds.Tables["type_table_id2"];
			DataTable dtBordereauVariables = ds.Tables["acc_cl_bordereaux_variables"];

			// The header id is taken up front so the account and detail rows built below can point
			// to it.
			var bdrId = (int)AisCache.TableIdentity.NextId("acc_cl_bordereaux");
			dtBordereauHeader.Rows[0]["clb_bordereau_id"] = bdrId;
			DataRow rowBordHeader = dtBordereauHeader.Rows[0];
			LanvoRo.TableAccAccounts tableAccAccounts = new LanvoRo.TableAccAccounts(null);
			LanvoRo.TableAccClBordereauxAccounts tableAccClBordereauxAccounts = new LanvoRo.TableAccClBordereauxAccounts(null);
			LanvoRo.TableAccClBordereauxAccountsDetails tableAccClBordereauxAccountsDetails = new LanvoRo.TableAccClBordereauxAccountsDetails(null);

			// Groups the input rows by company (id2) and sums their debit and credit amounts for
			// each company.
			var companiesGroup = dtAccounts.AsEnumerable().GroupBy(a => a.AsInt("id2")).Select(g => new {
				CieId = g.First().AsInt("id2"),
				TotalDB = g.Sum(e => e.ValueDecimal("vir_amount_db")),
				TotalCR = g.Sum(e => e.ValueDecimal("vir_amount_cr"))
			});

			// Companies whose debit and credit totals are both zero get no account and no detail
			// rows. For debit 40 and credit 100, the CB account amount is 100 - 40 = 60.
			companiesGroup.ToList().Where(e => e.TotalDB != 0 || e.TotalCR != 0).ToList().ForEach(e => {
				int accountId = (int)AisCache.TableIdentity.NextId("acc_accounts");
				tableAccAccounts.Add(accountId, AccountsTypes.CB.ToString(), rowBordHeader.AsInt("clb_branch_id"), e.TotalCR - e.TotalDB, this.ExecutionUTCDateTime, null, rowBordHeader.AsString("clb_currency_code"), e.CieId);
				tableAccClBordereauxAccounts.Add(bdrId, accountId, AccountOperations.IS.ToString());
				dtAccounts.AsEnumerable().Where(a => a.AsInt("id2") == e.CieId).ToList().ForEach(a => {
					// One detail row for each input row of the company, keyed by its id1.
					tableAccClBordereauxAccountsDetails.Add(bdrId, accountId, a.AsInt("id1"));
				});
			});

			//daca este nevoie sa inserez numarul
			db.BeginTransaction();
			string clbReference = rowBordHeader.ValueString("clb_reference", ""), clbSequence = rowBordHeader.ValueString("clb_sequence_code", "");
			// A sequence number is drawn only when no reference was sent and a sequence code was.
			// Otherwise the sent reference stays and the sequence code is cleared, including when
			// both are empty.
			if (string.IsNullOrEmpty(clbReference) && !string.IsNullOrEmpty(clbSequence)) {
				DataTable dtSequence = DBC.GetTableTypeInstance("sq_sequences_counters");
				// dtSequence is passed by ref and saved right after within the same transaction,
				// so whatever GetNextNumber puts into it is stored with the bordereau.
				var seq = Sequence.GetNextNumber(db, clbSequence, -1, user, string.Empty, 10, ref dtSequence);
				rowBordHeader["clb_reference"] = seq.Number;
				dtSequence.UpdateToServer(db, false, true, true, true);
			}
			else {
				rowBordHeader["clb_sequence_code"] = DBNull.Value;
			}
			// Read again so the returned reference includes a number drawn above.
			clbReference = rowBordHeader.ValueString("clb_reference", "");
			db.InsertDataRow(rowBordHeader, "acc_cl_bordereaux");
			// After the header, each built table and the two input tables are marked Added and
			// written in the order listed.
			new[] { tableAccAccounts.Table, tableAccClBordereauxAccounts.Table, tableAccClBordereauxAccountsDetails.Table, dtBordereauSelectedCompanies, dtBordereauVariables }.ToList()
				.ForEach(t => t.SetRowsStateAndUpdateToServer(DataRowState.Added, db));
			db.CommitTransaction();

			//completing ret data
			var ret = new DataSet();
			// The caller gets one row: the new bordereau id and its reference, which is empty when
			// none was sent or drawn.
			var dtRet = DBC.GetTableTypeInstance(UserDefinedTableTypes.type_table_id_txt.ToString());
			var row = dtRet.AddEmptyRow();
			row["id"] = bdrId;
			row["txt"] = clbReference;
			ret.Tables.Add(dtRet);

			return ret;
		}

		/// <summary>
		/// deletes the bill
		/// </summary>
		/// <param name="db"></param>
		/// <param name="ds"></param>
		/// <param name="user"></param>
		/// <returns></returns>
		private DataSet DeleteBordereau(DBDatabase db, DataSet ds, AisUser user) {
			db.BeginTransaction();
			// The whole first input table is passed as the table_id parameter.
			db.ExecuteNonQueryStoredProcedure("p_acc_cl_bordereaux_delete_by_table_id", new string[] { "table_id" }, new object[] { ds.Tables[0] });
			db.CommitTransaction();

			return null;
		}
	}
}
