/*
 * Handles INSERT, DELETE and UPDATE commands named acc_trn_bordereaux. Insert writes the header
 * and any child tables in one transaction and returns the new id and reference. Delete passes the
 * first table to a stored procedure, and update assigns a missing reference before saving the
 * first table. Each op opens its own DBDatabase, and an unknown command name or op type throws
 * WrongCode.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using LanvoRo;
using QuateNo.Common;

namespace QuateNo.Accounting.BordereauxTrn
{
    public class BOBordereauTrn : IAisBusinessObject
    {

        #region IAisBusinessObject Members

        /// <summary>
        /// Only INSERT sets a result, so DELETE and UPDATE return null.
        /// </summary>
        AisBOResult IAisBusinessObject.Execute(LanvoRo_Cmd cmd, AisCustomData customData)
        {
            AisBOResult result = null;

            switch (cmd.op)
            {
                case LanvoRoCmdOperationTypesEnum.INSERT:
                    using (var db = new DBDatabase(customData.DefaultDatabaseConfig))
                    {
                        switch (cmd.name)
                        {
                            case "acc_trn_bordereaux":
                                result = SaveBordereau(db, cmd.DataSet, customData.User);
                                break;

                            default:
                                throw new PridalinException(LanvoRoErrorTypesEnum.WrongCode, string.Empty, string.Format("Command name {0} not implemented !", cmd.name));
                        }
                    }
                    break;

                case LanvoRoCmdOperationTypesEnum.DELETE:
                    using (var db = new DBDatabase(customData.DefaultDatabaseConfig))
                    {
                        switch (cmd.name)
                        {
                            case "acc_trn_bordereaux":
                                DeleteBordereau(db, cmd.DataSet);
                                break;

                            default:
                                throw new PridalinException(LanvoRoErrorTypesEnum.WrongCode, string.Empty, string.Format("Command name {0} not implemented !", cmd.name));
                        }
                    }
                    break;

                case LanvoRoCmdOperationTypesEnum.UPDATE:
                    using (var db = new DBDatabase(customData.DefaultDatabaseConfig))
                    {
                        switch (cmd.name)
                        {
                            case "acc_trn_bordereaux":
                                UpdateBordereau(db, cmd.DataSet, customData.User);
                                break;

                            default:
                                throw new PridalinException(LanvoRoErrorTypesEnum.WrongCode, string.Empty, string.Format("Command name {0} not implemented !", cmd.name));
                        }
                    }
                    break;

                default:
                    throw new PridalinException(LanvoRoErrorTypesEnum.WrongCode, string.Empty, "BOBordereauTrn op type not implemented");
            }

            return result;
        }

        void IAisBusinessObject.VerifyInputAndConfiguration(LanvoRo_Cmd cmd)
        {
        }

        #endregion


        #region Service methods
        /// <summary>
        /// Unlike the update path, a sequence code always draws a new number here, replacing any
        /// reference that was supplied. Without a code, the sequence column is stored as DBNull.
        /// The counter change, the header and the child rows share one transaction.
        /// </summary>
        private AisBOResult SaveBordereau(DBDatabase db, DataSet ds, AisUser user)
        {
            var executionUTCDateTime = DateTime.UtcNow;
            ds.SetTablesForeignKeys(AcceptRejectRule.Cascade, Rule.Cascade, Rule.Cascade);

            db.BeginTransaction();

            DataRow rBdr = ds.Tables["acc_trn_bordereaux"].Rows[0];
            string seqCode = rBdr.ValueString("trnb_sequence_code", "");

            if (!string.IsNullOrEmpty(seqCode))
            {
                DataTable dtSqc = DBC.GetTableTypeInstance("sq_sequences_counters");

                SequenceNumber sn =
                    Sequence.GetNextNumber(db, seqCode, -1, user, string.Empty, 10, ref dtSqc);

                rBdr["trnb_reference"] = sn.Number;
                dtSqc.UpdateToServer(db, false, true, true, true);
            }
            else
                rBdr["trnb_sequence_code"] = DBNull.Value;

            string txtBdrRef = rBdr.ValueString("trnb_reference", "");

            // The header is inserted only after the reference is set, so the stored row carries
            // it. The identity returned by the insert becomes the id in the result.
            int bordereauId = AisCache.TableIdentity.InsertRowWithIdentity(db, rBdr, "acc_trn_bordereaux", "trnb_bordereau_id");

            // Child tables are optional. Only those present in the dataset are marked Added and
            // inserted, after the header, so they can refer to the new id through the cascade keys
            // set above.
            List<string> acctNames = new List<string> { "acc_trn_bordereaux_accounts", "acc_trn_bordereaux_companies",
                "acc_trn_bordereaux_details", "acc_trn_bordereaux_introducers", "acc_trn_bordereaux_departments" };

            acctNames.Where(t => ds.Tables.Contains(t)).ToList().ForEach(t =>
            {
                ds.Tables[t].SetRowsState(DataRowState.Added);
                ds.Tables[t].UpdateToServer(db, false, true, true, true);
            });
            db.CommitTransaction();

            AisBOResult result = new AisBOResult();
            result.DataSet = new DataSet();
            DataTable dtId = DBC.GetTableTypeInstance(UserDefinedTableTypes.type_table_id_txt.ToString());
            DataRow rId = dtId.AddEmptyRow();
            rId["id"] = bordereauId;
            rId["txt"] = txtBdrRef;
            result.DataSet.Tables.Add(dtId);
            return result;
        }

        /// <summary>
        /// The whole first table is passed as the table_id parameter, so every id it holds is
        /// deleted in one call and one transaction.
        /// </summary>
        private void DeleteBordereau(DBDatabase db, DataSet ds)
        {
            db.BeginTransaction();
            db.ExecuteNonQueryStoredProcedure("p_acc_trn_bordereaux_delete_by_table_id", new[] { "table_id" },
                new object[] { ds.Tables[0] });
            db.CommitTransaction();
        }

        /// <summary>
        /// Only the first row is checked for a reference. A number is drawn only when a sequence
        /// code exists and the reference is empty, and an existing reference is never replaced. The
        /// whole first table is then saved, so its other changed rows are written too.
        /// </summary>
        private void UpdateBordereau(DBDatabase db, DataSet ds, AisUser user)
        {
            db.BeginTransaction();
            DataTable dt = ds.Tables[0];
            DataRow rBdr = dt.Rows[0];

            string seqCode = rBdr.ValueString("trnb_sequence_code", "");
            string txtBdrRef = rBdr.ValueString("trnb_reference", "");

            if (!string.IsNullOrEmpty(seqCode) && string.IsNullOrEmpty(txtBdrRef))
            {
                DataTable dtSqc = DBC.GetTableTypeInstance("sq_sequences_counters");

                SequenceNumber sn =
                    Sequence.GetNextNumber(db, seqCode, -1, user, string.Empty, 10, ref dtSqc);

                rBdr["trnb_reference"] = sn.Number;
                dtSqc.UpdateToServer(db, false, true, true, true);
            }
            dt.UpdateToServer(db, false, true, true, true);
            db.CommitTransaction();
        }

        #endregion
    }
}
