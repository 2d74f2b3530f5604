/*
 * Handles commands for monthly-payment bordereaux. INSERT saves a new bordereau header with its
 * detail and bank rows in one transaction and returns its id and reference. UPDATE moves an
 * existing bordereau to the status named by the command, and each status method checks the current
 * status that GetBdrData reads before writing anything. The allowed moves are P or S to AN, P to
 * S, S to C, and C to A. Op S builds SEPA direct-debit XML files from stored-procedure data and
 * returns them with their errors, warnings and rejected-row spreadsheets in a DataSet.
 */
using System;
using System.Data;
using System.Linq;
using LanvoRo;
using QuateNo.Common;
using QuateNo.Export_Import_Parameters;
using QuateNo.TablesAndRows;
using SepaSharp;

namespace QuateNo.Accounting.BordereauxMPay
{
    internal class BOBordereauMPay : AisBusinessObject
    {
        /// <summary>
        /// Each branch opens its own DBDatabase, which is disposed when the branch ends, so no
        /// connection or transaction is shared between commands. Only INSERT and S set a result, so
        /// UPDATE always returns null.
        /// </summary>
        public override AisBOResult Execute(LanvoRo_Cmd cmd, AisCustomData customData)
        {
            AisBOResult result = null;
            base.Execute(cmd, customData);

            switch (cmd.op)
            {
                case LanvoRoCmdOperationTypesEnum.INSERT: // Création bordereau
                    using (var db = new DBDatabase(customData.DefaultDatabaseConfig))
                        result = new AisBOResult(SaveBordereau(db, cmd.DataSet));
                    break;

                case LanvoRoCmdOperationTypesEnum.UPDATE: // Passage statuts bordereau
                    using (var db = new DBDatabase(customData.DefaultDatabaseConfig))
                    {
                        int bdrId = -1;

                        try
                        {
                            // The id comes from the "id" column of the first row of the first
                            // table. A missing table, row or column is rethrown as an
                            // ArgumentException, and the original exception is not kept as its
                            // inner exception.
                            bdrId = cmd.DataSet.Tables[0].Rows[0].AsInt("id");
                        }
                        catch (Exception ex)
                        {
                            throw new ArgumentException("Cannot read bordereau_id");
                        }

                        // The command name is matched against the status names with EqualsICIC. A
                        // name that matches none of A, AN, C or S changes nothing and raises no
                        // error.
                        if (cmd.name.EqualsICIC(MPayBordereauxStatuses.A.ToString()))
                            BordereauToA(db, bdrId);
                        else if (cmd.name.EqualsICIC(MPayBordereauxStatuses.AN.ToString()))
                            BordereauToAN(db, bdrId);
                        else if (cmd.name.EqualsICIC(MPayBordereauxStatuses.C.ToString()))
                            BordereauToC(db, bdrId);
                        else if (cmd.name.EqualsICIC(MPayBordereauxStatuses.S.ToString()))
                            BordereauToS(db, bdrId);
                    }

                    break;

                case LanvoRoCmdOperationTypesEnum.S: // Récupération fichier XML SEPA
                    using (var db = new DBDatabase(customData.DefaultDatabaseConfig))
                    {
                        int bdrId = -1;

                        try
                        {
                            bdrId = cmd.DataSet.Tables[0].Rows[0].AsInt("id");
                        }
                        catch (Exception ex)
                        {
                            throw new ArgumentException("Cannot read bordereau_id");
                        }

                        result = new AisBOResult(GetBdrSepaXml(db, bdrId, true));
                    }
                    break;

                default:
                    // Any other op type, including DELETE, is rejected here.
                    throw new PridalinException(LanvoRoErrorTypesEnum.WrongCode, string.Empty,
                        "BOBordereauMPay op type not implemented");
            }

            return result;
        }

        /// <summary>
        /// No input checks are made before Execute runs.
        /// </summary>
        public override void VerifyInputAndConfiguration(LanvoRo_Cmd cmd)
        {
        }

        private DataSet SaveBordereau(DBDatabase db, DataSet ds)
        {
            // Cascade rules are set before the header id is written. This lets the new id reach
            // the detail and bank rows through the dataset relations before they are inserted.
            ds.SetTablesForeignKeys(AcceptRejectRule.Cascade, Rule.Cascade, Rule.Cascade);

            DataTable dtBdr = ds.Tables["acc_mpay_bordereaux"];
            DataTable dtBdd = ds.Tables["acc_mpay_bordereaux_details"];
            DataTable dtBdb = ds.Tables["acc_mpay_bordereaux_banks"];

            // The id is reserved from the identity cache before the transaction opens. Only the
            // first header row is used.
            int bdrId = AisCache.TableIdentity.NextId("acc_mpay_bordereaux");
            DataRow rBdr = ds.Tables["acc_mpay_bordereaux"].Rows[0];
            rBdr["mpayb_bordereau_id"] = bdrId;

            db.BeginTransaction();

            string txtBdrRef = rBdr.ValueString("mpayb_reference", "");
            string seqCode = rBdr.ValueString("mpayb_sequence_code", "");

            // A reference is generated only when none was supplied and a sequence code exists. For
            // example, an empty reference with code "X" takes the next number from sequence X. A
            // reference "R1" with code "X" keeps R1, and the sequence code is stored as DBNull.
            if (string.IsNullOrEmpty(txtBdrRef) && !string.IsNullOrEmpty(seqCode))
            {
                DataTable dtSqc = DBC.GetTableTypeInstance("sq_sequences_counters");

                // The counters table is filled through the ref argument and saved in the same
                // transaction, so the counter change is rolled back together with the insert.
                SequenceNumber sn =
                    Sequence.GetNextNumber(db, seqCode, -1, CurrentUser, string.Empty, 10, ref dtSqc);

                rBdr["mpayb_reference"] = sn.Number;
                dtSqc.UpdateToServer(db, false, true, true, true);
            }
            else
                rBdr["mpayb_sequence_code"] = DBNull.Value;

            // The reference is read again so that the returned row carries a generated number when
            // one was assigned.
            txtBdrRef = rBdr.ValueString("mpayb_reference", "");
            rBdr["mpayb_cr_date"] = ExecutionUTCDateTime.Date;
            db.InsertDataRow(rBdr, "acc_mpay_bordereaux");
            // Detail and bank rows are marked Added so that they are inserted whatever row state
            // they arrived with.
            dtBdd.SetRowsStateAndUpdateToServer(DataRowState.Added, db);
            dtBdb.SetRowsStateAndUpdateToServer(DataRowState.Added, db);

            db.CommitTransaction();

            // The result is a single type_table_id_txt row that holds the new id and the
            // reference.
            DataSet dsRet = new DataSet();
            DataTable dtId = DBC.GetTableTypeInstance(UserDefinedTableTypes.type_table_id_txt.ToString());
            DataRow rId = dtId.AddEmptyRow();
            rId["id"] = bdrId;
            rId["txt"] = txtBdrRef;
            dsRet.Tables.Add(dtId);
            return dsRet;
        }

        /// <summary>
        /// AN is allowed from P or S. The old status is kept in bdrStatus before the row is
        /// overwritten, and the restore procedure runs only when that old status was S. The status
        /// write and the restore are committed together.
        /// </summary>
        private void BordereauToAN(DBDatabase db, int bdrId)
        {
            DataSet dsBdr = GetBdrData(db, bdrId, false);
            DataRow rBdr = dsBdr.Tables[0].Rows[0];
            string bdrStatus = rBdr.AsString("mpayb_status_code");

            if (!bdrStatus.EqualsICIC(MPayBordereauxStatuses.P.ToString()) &&
                !bdrStatus.EqualsICIC(MPayBordereauxStatuses.S.ToString()))
            {
                throw new PridalinException(LanvoRoErrorTypesEnum.DataModification, "MSG_ERR_BDR_WRONG_STATUS");
            }

            db.BeginTransaction();

            rBdr["mpayb_status_code"] = MPayBordereauxStatuses.AN.ToString();
            rBdr["mpayb_operation_utc_date"] = ExecutionUTCDateTime;
            rBdr["mpayb_an_date"] = ExecutionUTCDateTime.Date;
            rBdr.Table.UpdateToServer(db, false, true, true, true);

            if (bdrStatus.EqualsICIC(MPayBordereauxStatuses.S.ToString()))
                db.ExecuteNonQueryStoredProcedure("p_acc_mpay_bordereaux_restore_invoices_status",
                    new[] { "bordereau_id" }, new object[] { bdrId });

            db.CommitTransaction();
        }

        /// <summary>
        /// S is allowed only from P. Within the same transaction, the invoices of the bordereau are
        /// set to monthly-payment status S, with "%" passed as the from-status filter.
        /// </summary>
        private void BordereauToS(DBDatabase db, int bdrId)
        {
            DataSet dsBdr = GetBdrData(db, bdrId, false);
            DataRow rBdr = dsBdr.Tables[0].Rows[0];
            string bdrStatus = rBdr.AsString("mpayb_status_code");

            if (!bdrStatus.EqualsICIC(MPayBordereauxStatuses.P.ToString()))
            {
                throw new PridalinException(LanvoRoErrorTypesEnum.DataModification, "MSG_ERR_BDR_WRONG_STATUS");
            }

            db.BeginTransaction();

            rBdr["mpayb_status_code"] = MPayBordereauxStatuses.S.ToString();
            rBdr["mpayb_operation_utc_date"] = ExecutionUTCDateTime;
            rBdr["mpayb_s_date"] = ExecutionUTCDateTime.Date;

            rBdr.Table.UpdateToServer(db, false, true, true, true);

            db.ExecuteNonQueryStoredProcedure("p_acc_mpay_bordereaux_set_invoices_status",
                new[] { "bordereau_id", "from_monthly_payment_status_code", "to_monthly_payment_status_code" },
                new object[] { bdrId, "%", InvoiceMonthlyPaymentsStatuses.S.ToString() });

            db.CommitTransaction();
        }

        /// <summary>
        /// C is allowed only from S, and the data is loaded with details so that an "acc_invoices"
        /// table can come back. For each invoice row, a CH account entry is created with the amount
        /// negated (120 becomes -120). Its id accLetterId also serves as the lettering key and the
        /// transaction id. Rows whose last operation is T add a C invoice operation, set the
        /// invoice to status M and letter the credit account. Other rows add a CR entry, also
        /// negated, lettered with accLetterId, plus an advance on the row's policy.
        /// </summary>
        private void BordereauToC(DBDatabase db, int bdrId)
        {
            DataSet dsBdr = GetBdrData(db, bdrId, true);
            DataRow rBdr = dsBdr.Tables[0].Rows[0];
            string bdrStatus = rBdr.AsString("mpayb_status_code");

            if (!bdrStatus.EqualsICIC(MPayBordereauxStatuses.S.ToString()))
            {
                throw new PridalinException(LanvoRoErrorTypesEnum.DataModification, "MSG_ERR_BDR_WRONG_STATUS");
            }

            db.BeginTransaction();

            rBdr["mpayb_status_code"] = MPayBordereauxStatuses.C.ToString();
            rBdr["mpayb_operation_utc_date"] = ExecutionUTCDateTime;
            rBdr["mpayb_c_date"] = ExecutionUTCDateTime.Date;

            rBdr.Table.UpdateToServer(db, false, true, true, true);

            // With no invoices table, or with an empty one, only the status change is committed.
            if (dsBdr.Tables["acc_invoices"] != null && dsBdr.Tables["acc_invoices"].AsEnumerable().Any())
            {
                string bdrRef = rBdr.ValueString("mpayb_reference", "");
                string descr = string.Format("{0} - {1}", AisCache.String("LBL_MONTHLY_PAYMENTS", CurrentUser), bdrRef);

                // Credit accounts and invoices are loaded inside the transaction and indexed by
                // their ids, so the T branch can change those rows and save them afterwards.
                DataSet dsCred = db.ExecuteDataSetStoredProcedure("p_acc_mpay_bordereaux_get_invoices",
                    new[] { "bordereau_id" }, new object[] { bdrId });

                DataRowDictByKey<int> dict_drCredAccounts =
                    dsCred.Tables["acc_accounts"].ToDataRowDictByKey<int>("a_account_id");

                DataRowDictByKey<int> dict_drCredInvoices =
                    dsCred.Tables["acc_invoices"].ToDataRowDictByKey<int>("inv_invoice_id");

                TableAccAccounts tAccounts = new TableAccAccounts(null);
                TableAccTransactions tTransactions = new TableAccTransactions(null);
                // These two tables are created only when a row first needs them. A null table
                // means no row took that branch, so nothing is written for it.
                TableAccAdvances tAdvances = null;
                TableAccInvoicesOperationsEx tInvoicesOperations = null;

                foreach (DataRow rw in dsBdr.Tables["acc_invoices"].Rows)
                {
                    int accLetterId = AisCache.TableIdentity.NextId("acc_accounts");
                    tAccounts.Add(accLetterId, AccountsTypes.CH.ToString(), rw.AsInt("a_branch_id"),
                        -rw.ValueDecimal("a_amount", 0), ExecutionUTCDateTime, accLetterId,
                        rw.AsString("a_currency_code"), rw.AsInt("a_actor_id"));

                    string opComp, transType;

                    if (rw.AsString("inv_operation_code__last")
                        .EqualsICIC(InvoicesOperations.T.ToString()))
                    {
                        transType = TransactionTypes.P.ToString();

                        DataRow drInv = dict_drCredInvoices[rw.AsInt("a_account_id")];
                        tInvoicesOperations = tInvoicesOperations ??
                                              new TableAccInvoicesOperationsEx();
                        tInvoicesOperations.Add(new RowAccInvoicesEx(drInv),
                            InvoicesOperations.C, ExecutionUTCDateTime, descr, CurrentUser);
                        drInv["inv_monthly_payment_status_code"] = InvoiceMonthlyPaymentsStatuses.M;

                        DataRow drCredAccount = dict_drCredAccounts[rw.AsInt("a_account_id")];
                        drCredAccount["a_lettering"] = accLetterId;
                    }
                    else
                    {
                        transType = TransactionTypes.S.ToString();
                        int accCredId = AisCache.TableIdentity.NextId("acc_accounts");
                        tAccounts.Add(accCredId, AccountsTypes.CR.ToString(), rw.AsInt("a_branch_id"),
                            -rw.ValueDecimal("a_amount", 0), ExecutionUTCDateTime, accLetterId,
                            rw.AsString("a_currency_code"), rw.AsInt("a_actor_id"));

                        tAdvances = tAdvances ?? new TableAccAdvances(null);
                        tAdvances.Add(accCredId, rw.AsInt("pols_policy_id"), descr, accLetterId,
                            false);
                    }

                    // One transaction row is added per invoice. It uses the monthly-payment mode
                    // and the type chosen above: P for T rows and S otherwise.
                    tTransactions.Add(accLetterId, AisCache.PaymentModeMP(db),
                        descr, null, null, null, rw.AsInt("a_branch_id"), null, // côté mensualisation pas d'agence nx
                        rw.AsInt("a_actor_id"), rw.AsString("polacc_account_number"),
                        CurrentUser.DepartmentCode, CurrentUser.Code, false, transType);

                }

                // Accounts are saved before transactions, then advances and invoice operations,
                // and finally the credit account and invoice rows changed in the loop. All of
                // these saves run in the same transaction as the status change.
                tAccounts.Table.UpdateToServer(db, false, true, true, true);
                tTransactions.Table.UpdateToServer(db, false, true, true, true);
                tAdvances?.Table.UpdateToServer(db, false, true, true, true);
                if (tInvoicesOperations != null)
                {
                    tInvoicesOperations.Table.UpdateToServer(db, false, true, true, true);
                    dsCred.Tables["acc_accounts"].UpdateToServer(db, false, true, true, true);
                    dsCred.Tables["acc_invoices"].UpdateToServer(db, false, true, true, true);
                }
            }

            db.CommitTransaction();
        }

        /// <summary>
        /// A is allowed only from C and changes only the status and its dates.
        /// </summary>
        private void BordereauToA(DBDatabase db, int bdrId)
        {
            DataSet dsBdr = GetBdrData(db, bdrId, false);
            DataRow rBdr = dsBdr.Tables[0].Rows[0];
            string bdrStatus = rBdr.AsString("mpayb_status_code");

            if (!bdrStatus.EqualsICIC(MPayBordereauxStatuses.C.ToString()))
            {
                throw new PridalinException(LanvoRoErrorTypesEnum.DataModification, "MSG_ERR_BDR_WRONG_STATUS");
            }

            db.BeginTransaction();

            rBdr["mpayb_status_code"] = MPayBordereauxStatuses.A.ToString();
            rBdr["mpayb_operation_utc_date"] = ExecutionUTCDateTime;
            rBdr["mpayb_a_date"] = ExecutionUTCDateTime.Date;
            rBdr.Table.UpdateToServer(db, false, true, true, true);

            db.CommitTransaction();
        }

        /// <summary>
        /// The first returned table holds the header row that callers read as Rows[0]. An empty
        /// first table throws MSG_ERR_ITEM_NOT_FOUND. Passing true for getDetails asks the
        /// procedure for the detail tables that BordereauToC reads.
        /// </summary>
        private DataSet GetBdrData(DBDatabase db, int bdrId, bool getDetails)
        {
            DataSet dsBdr = db.ExecuteDataSetStoredProcedure("p_acc_mpay_bordereaux_find_by_id",
                new[] { "bordereau_id", "return_details" }, new object[] { bdrId, getDetails });

            if (!dsBdr.Tables[0].AsEnumerable().Any())
                throw new PridalinException(LanvoRoErrorTypesEnum.WrongCode, "MSG_ERR_ITEM_NOT_FOUND");

            return dsBdr;
        }

        private DataSet GetBdrSepaXml(DBDatabase db, int bdrId, bool downloadXml)
        {
            var batch = new TalmeRex.AEIExportResponse();
            var dsSepa = db.ExecuteDataSetStoredProcedure(
                "p_acc_mpay_bordereaux_sepa_data",
                new[] { "bordereau_id" },
                new object[] { bdrId });

            // The first row of the SEPA data acts as the header for the lot IBAN and BIC, the
            // currency, the country and the file name. The whole table is passed on to the router.
            var msgDt = dsSepa.Tables[0];
            if (msgDt.Rows.Count < 1)
                throw new PridalinException(LanvoRoErrorTypesEnum.WrongCode, "MSG_ERR_ITEM_NOT_FOUND");

            var msgHead = msgDt.Rows[0];

            // Without a lot IBAN or a BIC, no file is attempted and a plain Exception is thrown.
            if (string.IsNullOrEmpty(msgHead.AsNullableString("IBANlot")))
                throw new Exception("Aucun compte paramétré pour la mensualisation");

            if (string.IsNullOrEmpty(msgHead.AsNullableString("BIClot")))
                throw new Exception("Le code BIC/SWIFT pour le compte mensualisation est vide");

            string filePath = ExportImportPaths.GetBasePath(ExportImportPaths.PathType.SepaXml);

            var gen = new SepaGenerator();

            DateTime? collectionDate = null;

            string currencyCode = "XPF";
            string countryCode = "PF"; // fallback

            // A null currency or country falls back to XPF or PF. An empty string is not null, so
            // it is passed through as it is.
            currencyCode = msgHead.IsNull("devise_code")
                ? "XPF"
                : msgHead.AsString("devise_code");

            countryCode = msgHead.IsNull("Ctry")
                ? "PF"
                : msgHead.AsString("Ctry");

            // The table is routed with "devise_code" as the column argument, and each routed
            // result yields one output row. With InvalidRowHandling.Skip, invalid rows are set
            // aside rather than stopping generation.
            var sepaResults = SepaRouter.GenerateDirectDebits(
                msgDt,
                "devise_code",
                currencyCode,
                collectionDate,
                opt =>
                {
                    opt.BatchBooking = false;
                    opt.ForceRcur = true;
                    opt.DebtorCountryCode = countryCode;
                    opt.InvalidRows = InvalidRowHandling.Skip;
                });


            // There is one row per routed result. Byte columns stay DBNull when no file was
            // produced for that row.
            DataTable bdrSepaFileData = new DataTable();
            bdrSepaFileData.Columns.Add(new DataColumn() { ColumnName = "SepaFileName", DataType = typeof(string) });
            bdrSepaFileData.Columns.Add(new DataColumn() { ColumnName = "SepaFileData", DataType = typeof(byte[]) });
            bdrSepaFileData.Columns.Add(new DataColumn() { ColumnName = "SepaErrors", DataType = typeof(string) });
            bdrSepaFileData.Columns.Add(new DataColumn() { ColumnName = "SepaWarnings", DataType = typeof(string) });
            bdrSepaFileData.Columns.Add(new DataColumn() { ColumnName = "ExcludedRowsCsvFileName", DataType = typeof(string) });
            bdrSepaFileData.Columns.Add(new DataColumn() { ColumnName = "ExcludedRowsCsvData", DataType = typeof(byte[]) });
            bdrSepaFileData.Columns.Add(new DataColumn() { ColumnName = "ExcludedRowsXlsxFileName", DataType = typeof(string) });
            bdrSepaFileData.Columns.Add(new DataColumn() { ColumnName = "ExcludedRowsXlsxData", DataType = typeof(byte[]) });

            DataSet dataset = new DataSet();
            dataset.Tables.Add(bdrSepaFileData);

            foreach (var routed in sepaResults)
            {
                var sepaResult = routed.Result;

                string filenameBase = msgHead.AsNullableString("Fichier");
                if (string.IsNullOrEmpty(filenameBase))
                {
                    filenameBase = "Fichier_Prélèvement";
                }

                string routingSuffix =
                    string.IsNullOrEmpty(routed.FileSuffix)
                        ? ""
                        : "_" + routed.FileSuffix;

                // The file name is the base, then an optional "_" and the router suffix, then "_"
                // and the local time to the millisecond, then ".xml". For example, base "Lot" with
                // suffix "A" gives "Lot_A_<timestamp>.xml".
                var sepaFileName =
                    System.IO.Path.Combine(filePath,
                        filenameBase
                        + routingSuffix
                        + "_"
                        + DateTime.Now.ToString("yyyyMMddHHmmssfff")
                        + ".xml");

                var dr = bdrSepaFileData.AddEmptyRow();
                // Only the file name is returned, not the server directory.
                dr["SepaFileName"] = System.IO.Path.GetFileName(sepaFileName);

                // Do not continue if the file itself is not valid.
                if (sepaResult.Errors.Count > 0)
                {
                    // An invalid result records only its errors, one per line, and skips both the
                    // XML and the rejected-row export.
                    dr["SepaErrors"] = string.Join("\n", sepaResult.Errors);
                    continue;
                }

                dr["SepaWarnings"] = string.Join("\n", sepaResult.Warnings);

                // Write the valid file first, then export rejected rows.
                if (!sepaResult.IsEmpty)
                {
                    var generator = new SepaGenerator();

                    // The XML is written to disk first, and its bytes are returned only if the
                    // file exists afterwards. An empty result writes no XML.
                    generator.SaveToFile(sepaResult, sepaFileName);

                    if (System.IO.File.Exists(sepaFileName))
                    {
                        dr["SepaFileData"] = System.IO.File.ReadAllBytes(sepaFileName);
                    }
                }

                // Rejected rows are written to a spreadsheet named after the XML file with
                // "_lignes_en_erreur.xlsx", even when the XML itself was empty. The spreadsheet's
                // name and bytes go into the same row.
                if (sepaResult.ExcludedRows.Any())
                {
                    var rejectXlsxFile = System.IO.Path.Combine(
                        filePath,
                        System.IO.Path.GetFileNameWithoutExtension(sepaFileName) + "_lignes_en_erreur.xlsx");

                    SepaRejectExport.WriteXlsx(sepaResult, rejectXlsxFile);

                    dr["ExcludedRowsXlsxFileName"] = System.IO.Path.GetFileName(rejectXlsxFile);
                    dr["ExcludedRowsXlsxData"] = System.IO.File.ReadAllBytes(rejectXlsxFile);
                }
            }

            return dataset;
        }
    }
}
