/*
 * Routes incoming commands to invoice work: searching invoices, moving invoices to another
 * operation state, running an invoice calculation for risks selected in a cached calculation,
 * generating and saving a new invoice from posted policy variables, and back-filling introducer
 * retrocession rows for existing invoices. Each command path opens its own DBDatabase from the
 * caller's default configuration and disposes it when that path ends. The generate path rebuilds
 * the posted data into a fresh set of invoice tables, has Invoices compute them for the invoice
 * period, then gathers the prepared tables into one PolicyValidateTables batch saved with a single
 * call. Small name-translation helpers map risk-level column names onto policy-level table
 * prefixes, so one loop fills either kind of row.
 */
using System;
using System.Data;
using System.Collections.Generic;
using LanvoRo;
using QuateNo;
using TalmeRex;
using QuateNo.Policies;
using System.Linq;

namespace QuateNo.Accounting.Invoices
{
    /// <summary>
    /// Implements IAisBusinessObject explicitly, so Execute and VerifyInputAndConfiguration are
    /// reachable only through the interface, while Search and ChangeInvoicesOperation are public
    /// and can be called directly.
    /// </summary>
    public class BOInvoice : IAisBusinessObject
    {
        #region IAisBusinessObject implementation
        /// <summary>
        /// Dispatches on cmd.op; most paths return their result directly, the Post path breaks out
        /// of the switch and yields null, and any op not listed throws a BadInput
        /// PridalinException.
        /// </summary>
        AisBOResult IAisBusinessObject.Execute(LanvoRo_Cmd cmd, AisCustomData customData)
        {
            switch (cmd.op)
            {
                // Reads from the command's DataSet; the database is disposed as soon as Search has
                // returned its result.
                case LanvoRoCmdOperationTypesEnum.S:
                    using (DBDatabase Database = new DBDatabase(customData.DefaultDatabaseConfig))
                    {
                        return Search(Database, cmd.DataSet);
                    }
                case LanvoRoCmdOperationTypesEnum.Post:
                    InvoicesOperations invoicesOp;
                    // cmd.name must parse as an InvoicesOperations member name; Enum.TryParse also
                    // accepts a numeric string, and any other text raises a BadInput error naming
                    // inv_operation_code__last.
                    if (!Enum.TryParse(cmd.name, out invoicesOp))
                    {
                        throw new PridalinException(LanvoRoErrorTypesEnum.BadInput,
                                               "inv_operation_code__last",
                                               "Incorrect value, please check 'InvoicesOperations' enum");
                    }

                    using (DBDatabase Database = new DBDatabase(customData.DefaultDatabaseConfig))
                    {
                        // cmd.extra travels as the observation text attached to the change.
                        ChangeInvoicesOperation(Database, cmd.DataSet, invoicesOp, customData.User, cmd.extra);
                    }
                    break;

                case LanvoRoCmdOperationTypesEnum.Action:
                    using (DBDatabase db = new DBDatabase(customData.DefaultDatabaseConfig))
                    {
                        // The request is read from the command's XML parameter; the response
                        // echoes its CalculGuid and starts as not validated, with empty error and
                        // policy lists.
                        PolicyVRequestDataModel request = cmd.GetXmlParamAsObj<PolicyVRequestDataModel>();
                        DataSet ds = cmd.DataSet;
                        var response = new PolicyVResponseDataModel
                        {
                            CalculGuid = request.CalculGuid,
                            Errors = new List<PolicyError>(),
                            IsValidationOK = false,
                            Policies = new List<PolicyVPolicy>()
                        };

                        // For every operation except Delete, the posted DataSet is replaced by the
                        // risks selected from the cached calculation identified by CalculGuid, and
                        // pols_operation_code is set through Update to the operation name; for
                        // Delete the posted DataSet is used as it is.
                        if (request.Operation != PolicyCOperation.Delete)
                        {
                            PolicyCalculCache calcul = PolicyCalculCache.GetCalculFromCache(request.CalculGuid);
                            // The response is passed in so the cache can record errors; a single
                            // recorded error skips the invoice calculation below.
                            ds = calcul.GetSelectedRisksDataSet(request, response);
                            ds.Tables["pol_policies_situations"].Update(null, null, "pols_operation_code", request.Operation.ToString());
                        }
                        AisBOResult result = new AisBOResult();
                        // Only with no errors is the calculation run and its DataSet returned;
                        // otherwise the result carries just the response, with IsValidationOK left
                        // false.
                        if (response.Errors.Count == 0)
                        {
                            Invoices invoices = new Invoices(db);
                            invoices.Calcul(db, customData.User, ds, true, request, null, null, null);
                            result.DataSet = ds;
                            response.IsValidationOK = true;
                        }

                        // The response is attached in both cases, so the caller receives the
                        // errors when validation fails.
                        result.XmlObject = response;

                        return result;
                    }

                case LanvoRoCmdOperationTypesEnum.Generate:
                    return Save(cmd, customData);

                case LanvoRoCmdOperationTypesEnum.PATCH_INVOICE_MISSING_INTRODUCER:
                    return PatchInvoicesMissingIntroducer(cmd, customData);

                default:
                    throw new PridalinException(LanvoRoErrorTypesEnum.BadInput, string.Empty, "BOInvoice op type not implemented");
            }

            return null;
        }

        /// <summary>
        /// For each invoice listed under the request's policies, loads its data through a stored
        /// procedure, reruns IntRetrocession on it and accumulates the calculated introducer rows
        /// for policies and risks, then saves them together as new rows. The response groups the
        /// processed invoices by policy situation.
        /// </summary>
        private AisBOResult PatchInvoicesMissingIntroducer(LanvoRo_Cmd cmd, AisCustomData customData)
        {
            AisBOResult res = new AisBOResult();
            DataSet ds = cmd.DataSet;
            PolicyVRequestDataModel request = cmd.GetXmlParamAsObj<PolicyVRequestDataModel>();
            PolicyVResponseDataModel response = new PolicyVResponseDataModel
            {
                Errors = new List<PolicyError>(),
                IsValidationOK = false,
                Policies = new List<PolicyVPolicy>()
            };
            using (DBDatabase db = new DBDatabase(customData.DefaultDatabaseConfig))
            {
                // These two tables are fetched once and shared by every invoice in the request;
                // calculated rows from each invoice are merged into them.
                DataTable t1 = DBC.GetPhysicalTableInstance("acc_invoices_policies_variables_introducers", db);
                DataTable t2 = DBC.GetPhysicalTableInstance("acc_invoices_risks_variables_introducers", db);
                DataTable[] dts = new DataTable[] { t1, t2 };
                foreach (PolicyVPolicy item in request.Policies)
                {
                    foreach (PolicyVInvoice inv in item.Invoices)
                    {
                        // The procedure receives a one-element integer table-valued parameter
                        // holding just this invoice's ID.
                        DataSet missingInvDs = db.ExecuteDataSetStoredProcedure("p_policies_situations_invoices_missing_retrocession",
                                            new string[] { "input_invoices" },
                                            new object[] { UserDefinedTableType.FromArray(UserDefinedTableTypes.IntTable, new int[] { inv.InvoiceID }) });
                        // Each result gets empty clones of the two target tables, replacing any
                        // same-named tables the procedure returned, so IntRetrocession writes into
                        // tables with the target schema and no stale rows.
                        foreach (DataTable dt in dts)
                        {
                            var tt = dt;
                            if (missingInvDs.Tables.Contains(tt.TableName))
                                missingInvDs.Tables.Remove(tt.TableName);
                            missingInvDs.Tables.Add(tt.Clone());
                        }
                        IntRetrocession cls = new IntRetrocession();
                        cls.Calcul(db, customData.User, missingInvDs, null);
                        foreach (DataTable dt in dts)
                        {
                            var tt = dt;
                            // Merging copies the calculated rows back into the shared tables; the
                            // clones are dropped with missingInvDs.
                            tt.Merge(missingInvDs.Tables[tt.TableName]);
                        }
                    }

                    #region Modificam structura care se intoarce la primm

                    // Request entries with the same ValidationPolicySituationID collapse into one
                    // response entry by appending their invoices.
                    if (response.ContainsPolicy(item.ValidationPolicySituationID))
                    {
                        PolicyVPolicy existing = response.GetPolicy(item.ValidationPolicySituationID);
                        existing.Invoices.AddRange(item.Invoices);
                    }
                    else
                    {
                        // A new list is built from item.Invoices so later AddRange calls on this
                        // entry leave the request's own list unchanged.
                        response.AddPolicy(new PolicyVPolicy
                        {
                            ValidationPolicyID = item.ValidationPolicyID,
                            ValidationPolicyIDSpecified = true,
                            ValidationPolicySituationID = item.ValidationPolicySituationID,
                            ValidationPolicySituationIDSpecified = true,
                            Invoices = new List<PolicyVInvoice>(item.Invoices)
                        });
                    }

                    #endregion
                }
                PolicyValidateTables policyValidateTables = new PolicyValidateTables();
                foreach (DataTable dt in dts)
                {
                    var tt = dt;
                    // Rows are set to the Added state before saving, so the save treats every
                    // accumulated row as new.
                    tt.SetRowsState(DataRowState.Added);
                    policyValidateTables.AddDataTable(tt);
                }
                policyValidateTables.Save(db);
            }
            res.XmlObject = response;
            response.IsValidationOK = true;
            return res;
        }

        /// <summary>
        /// Builds the invoice tables from the posted data, runs Invoices.CalculHD over them for the
        /// invoice period, then prepares the calculated tables and saves them in one
        /// PolicyValidateTables batch; the returned AisBOResult carries nothing.
        /// </summary>
        private AisBOResult Save(LanvoRo_Cmd cmd, AisCustomData customData)
        {
            AisBOResult res = new AisBOResult();
            DataSet ds = cmd.DataSet;
            using (DBDatabase db = new DBDatabase(customData.DefaultDatabaseConfig))
            {
                DateTime invoiceStartDate;
                DateTime invoiceEndDate;
                // Besides the tables, PrepareInvoiceForSave yields the invoice period read from
                // the first posted situation row, which CalculHD needs.
                DataSet calculParameters = PrepareInvoiceForSave(cmd.DataSet, db, customData.User, out invoiceStartDate, out invoiceEndDate);
                Invoices invoices = new Invoices(db);
                invoices.CalculHD(db, customData.User, calculParameters, false, null, invoiceStartDate, invoiceEndDate);

                PolicyValidateTables policyValidateTables = new PolicyValidateTables();

                // Handed to PrepareCalculTables empty; nothing is added to it here.
                Dictionary<int, PolicySituationInfo> policySituationAdministrativeCode = new Dictionary<int, PolicySituationInfo>();

                // Execute reaches Save only for Generate, so in practice cmd.type alone decides
                // whether the policy's last situation is updated and saved.
                if (cmd.type == AisCommandTypesEnum.DataFusion && cmd.op == LanvoRoCmdOperationTypesEnum.Generate)
                {
                    if (calculParameters.Tables.Contains("pol_policies"))
                    {
                        DataTable dtPolicy = calculParameters.Tables["pol_policies"];

                        // Only the first pol_policies row is updated.
                        DataRow dr = dtPolicy.AsEnumerable().FirstOrDefault();
                        if (dr != null)
                        {  
                            if (calculParameters.Tables.Contains("pol_policies_situations"))
                            {
                                //situatia la care lucram la essence, factura este posibil sa fi fost generata intr-o alta situatie decat cea selectata
                                //trebuie actualizata situatia polar acelei facturi cu ultimul ID de miscare polar
                                int policyID = dr.Field<int>("pol_policy_id");
                                DataTable dtPolarDtl = calculParameters.Tables["pol_policies_situations"];

                                // Picks the highest situation ID of this policy; for situation IDs
                                // 12, 15 and 14 it stores 15. Max throws InvalidOperationException
                                // when no situation row matches the policy.
                                DataRow[] rows = dtPolarDtl.AsEnumerable().Where(dr1 => dr1.Field<int>("pols_policy_id") == policyID).ToArray();
                                int maxPolarId = rows.Max(r => r.Field<int>("pols_policy_situation_id"));
                                dr["pol_last_policy_situation_id"] = maxPolarId;
                                // The policy is saved with the invoice, in the same transaction.
                                policyValidateTables.AddDataTable(dtPolicy);
                            }

                        }
                    }
                }
            
                // Links the tables of calculParameters with foreign keys using cascade rules
                // before PrepareCalculTables runs over them.
                DataSetExtensionMethods.SetTablesForeignKeys(calculParameters,
                                                         AcceptRejectRule.Cascade,
                                                         Rule.Cascade,
                                                         Rule.Cascade,
                                                         null,
                                                         false,
                                                         null);
                DataTable[] tables = invoices.PrepareCalculTables(calculParameters, db, customData.User, policySituationAdministrativeCode);
                foreach (DataTable dataTable in tables)
                {
                    policyValidateTables.AddDataTable(dataTable);
                }
                // One Save call writes the updated policy row, when it was added above, together
                // with all prepared tables.
                policyValidateTables.Save(db);
            }
            return res;
        }

        /// <summary>
        /// Builds a new DataSet of empty invoice tables plus copies of the reloaded situation,
        /// policy and introducer tables, then adds one account row, one invoice row, one row per
        /// distinct risk situation, and one invoice variable row per posted variable with a
        /// non-zero amount, along with its taxes and commission taxes. Every new row carries
        /// invoiceID -1. The input must hold pol_policies_situations, pol_variables and both
        /// variable tax tables.
        /// </summary>
        private DataSet PrepareInvoiceForSave(DataSet inputDataSet, DBDatabase Database, AisUser user, out DateTime invoiceStartDate, out DateTime invoiceEndDate)
        {
            DataSet ds = new DataSet();
            int invoiceID = -1;
            ds.Tables.Add(DBC.GetTableTypeInstance("acc_accounts"));
            ds.Tables.Add(DBC.GetTableTypeInstance("acc_invoices"));
            ds.Tables.Add(DBC.GetTableTypeInstance("acc_invoices_policies_variables"));
            ds.Tables.Add(DBC.GetTableTypeInstance("acc_invoices_policies_variables_taxes"));
            ds.Tables.Add(DBC.GetTableTypeInstance("acc_invoices_policies_variables_commission_taxes"));
            ds.Tables.Add(DBC.GetTableTypeInstance("acc_invoices_risks_situations"));
            ds.Tables.Add(DBC.GetTableTypeInstance("acc_invoices_risks_variables"));
            ds.Tables.Add(DBC.GetTableTypeInstance("acc_invoices_risks_variables_taxes"));
            ds.Tables.Add(DBC.GetTableTypeInstance("acc_invoices_risks_variables_commission_taxes"));
            ds.Tables.Add(DBC.GetTableTypeInstance("ris_risks_situations"));
            ds.Tables.Add(DBC.GetTableTypeInstance("acc_invoices_risks_variables_cies"));
            DataTable policySituationTable = inputDataSet.Tables["pol_policies_situations"];
            DataTable polVariablesTable = inputDataSet.Tables["pol_variables"];
            DataTable invPolvfTaxes = inputDataSet.Tables["acc_invoices_policies_variables_taxes"];
            DataTable invPolvfCommTaxes = inputDataSet.Tables["acc_invoices_policies_variables_commission_taxes"];
            //stergem legaturile intre tabelele deja calculate de pe diferite risc-uri ca sa le putem re-rula
            //pe o polita si factura
            inputDataSet.Relations.Clear();
            // Relations are cleared first because ADO.NET refuses to remove a constraint still
            // used by a relation; dropping keys and constraints then lets the three relations
            // below be rebuilt on the posted rows.
            foreach (DataTable t in inputDataSet.Tables)
            {
                t.Constraints.Clear();
                t.PrimaryKey = null;
            }
            // With createConstraints true, each relation adds a unique constraint on its parent
            // columns, so two pol_variables rows sharing virvf_parent_id and virvf_variable_id
            // make this throw; the relations let GetChildRows find each variable's taxes below.
            inputDataSet.Relations.Add("policy_risks_variables", new DataColumn[] { policySituationTable.Columns["pols_policy_situation_id"] }, new DataColumn[] { polVariablesTable.Columns["polv_policy_situation_id"] }, true);
            inputDataSet.Relations.Add("variable_tf_taxes", new DataColumn[] { polVariablesTable.Columns["virvf_parent_id"], polVariablesTable.Columns["virvf_variable_id"] }, new DataColumn[] { invPolvfTaxes.Columns["virvf_parent_id"], invPolvfTaxes.Columns["virvf_variable_id"] }, true);
            inputDataSet.Relations.Add("variable_commission_taxes", new DataColumn[] { polVariablesTable.Columns["virvf_parent_id"], polVariablesTable.Columns["virvf_variable_id"] }, new DataColumn[] { invPolvfCommTaxes.Columns["virvf_parent_id"], invPolvfCommTaxes.Columns["virvf_variable_id"] }, true);

            // Only the first posted situation row is read; it supplies the period, the invoice
            // total and the manual-tax flag for the whole invoice.
            DataRow policyDr = policySituationTable.Rows[0];
            DateTime dtNow = DateTime.UtcNow;
            invoiceStartDate = policyDr.AsDateTime("virvf_invoice_start_date");
            invoiceEndDate = policyDr.AsDateTime("virvf_invoice_end_date");

            // input taxes manual
            bool isManualInputTaxes = false;
            // The manual-tax flag stays false when the column is absent.
            if (policyDr.Table.Columns.Contains("inv_taxes_manual_input"))
            {
                isManualInputTaxes = policyDr.ValueBool("inv_taxes_manual_input", false);
            }

            int policySituationID = policyDr.AsInt("pols_policy_situation_id");
            // Reloads the situation from the database with its policy and introducers; row 0 of
            // both the situation and policy tables is read, so each must hold at least one row.
            DataSet policySituations = Database.ExecuteDataSetStoredProcedure("p_pol_policies_situation_invoice_unit_rate_data",
                                                new string[] { "policy_situation_id", "return_all_policy_situations", "return_policy_situation_invoices_list" },
                                                new object[] { policySituationID, false, false });
            DataRow policySituationDr = policySituations.Tables["pol_policies_situations"].Rows[0];
            DataRow polDr = policySituations.Tables["pol_policies"].Rows[0];

            ds.Tables.Add(policySituations.Tables["pol_policies_situations"].Copy());
            ds.Tables.Add(policySituations.Tables["pol_policies"].Copy());
            ds.Tables.Add(policySituations.Tables["pol_policies_situations_introducers"].Copy());
            // The account takes its total from the posted situation row but its currency and
            // client from the reloaded policy row.
            TableAccAccounts accountTable = new TableAccAccounts(ds.Tables["acc_accounts"]);
            accountTable.Add(invoiceID,
                             AccountsTypes.I.ToString(),
                             user.BranchId,
                             policyDr.AsDecimal("virvf_invoice_ti"),
                             dtNow,
                             null,
                             polDr.AsString("pol_currency_code"),
                             polDr.AsInt("pol_client_id"));

            TableAccInvoices invTable = new TableAccInvoices(ds.Tables["acc_invoices"]);
            invTable.Add(invoiceID,
                         policySituationID,
                         invoiceStartDate,
                         invoiceEndDate,
                         1,
                         null,
                         invoiceStartDate,
                         invoiceStartDate,
                         null,
                         null,
                         null,
                         null,
                         null,
                         null,
                         null,
                         null,
                         null,
                         null,
                         null,
                         null,
                         null,
                         isManualInputTaxes);

            DataTable risSituationTable = ds.Tables["ris_risks_situations"];
            // Each distinct positive virvf_risk_situation_id gets one ris_risks_situations row;
            // variables on risk situations 7, 7 and 9 plus one with 0 yield rows 7 and 9, the 0
            // one being policy-level.
            List<int> riskSituations = inputDataSet.Tables["pol_variables"].AsEnumerable().Where(dr => dr.ValueInt("virvf_risk_situation_id", 0) > 0).Select(dr => dr.AsInt("virvf_risk_situation_id")).Distinct().ToList();
            foreach (int riskSituation in riskSituations)
            {
                DataRow risDr = risSituationTable.AddEmptyRow(true);
                risDr["riss_risk_situation_id"] = riskSituation;
            }

            DataTable dtPolicyVariables = ds.Tables["acc_invoices_policies_variables"];
            DataTable dtRiskVariables = ds.Tables["acc_invoices_risks_variables"];
            DataTable dtPolicyVariablesTaxes = ds.Tables["acc_invoices_policies_variables_taxes"];
            DataTable dtRiskVariablesTaxes = ds.Tables["acc_invoices_risks_variables_taxes"];
            foreach (DataRow varDr in inputDataSet.Tables["pol_variables"].Rows)
            {
                int riskSituationID = varDr.ValueInt("virvf_risk_situation_id", 0);
                bool isVariableRisk = riskSituationID > 0;
                // A variable is copied only if at least one of these six amounts is non-zero; an
                // all-zero variable produces no row, and its taxes and commission taxes are
                // skipped with it.
                if (varDr.ValueDecimal("virvf_invoice_variable_commission_taxes", 0) != 0 ||
                    varDr.ValueDecimal("virvf_invoice_variable_commission_ti", 0) != 0 ||
                    varDr.ValueDecimal("virvf_invoice_variable_commission_tf", 0) != 0 ||
                    varDr.ValueDecimal("virvf_invoice_variable_taxes", 0) != 0 ||
                    varDr.ValueDecimal("virvf_invoice_variable_tf", 0) != 0 ||
                    varDr.ValueDecimal("virvf_invoice_variable_ti", 0) != 0)
                {
                    // Risk-level variables go to the risk tables using the invrisv names as
                    // written; policy-level ones go to the policy tables, with column names
                    // produced by TranslateVariableFieldName.
                    DataRow invPolVarDr = isVariableRisk ? dtRiskVariables.AddEmptyRow(true) : dtPolicyVariables.AddEmptyRow(true);
                    if (riskSituationID > 0)
                    {
                        invPolVarDr["invrisv_risk_situation_id"] = riskSituationID;
                    }
                    else
                    {
                        invPolVarDr["invpolv_policy_situation_id"] = policySituationID;
                    }
                    // The commission percent is copied but does not count toward the non-zero test
                    // above.
                    invPolVarDr[TranslateVariableFieldName("invrisv_commission_percent", isVariableRisk)] = varDr["virvf_invoice_variable_commission_percent"];
                    invPolVarDr[TranslateVariableFieldName("invrisv_commission_taxes", isVariableRisk)] = varDr["virvf_invoice_variable_commission_taxes"];
                    invPolVarDr[TranslateVariableFieldName("invrisv_commission_tf", isVariableRisk)] = varDr["virvf_invoice_variable_commission_tf"];
                    invPolVarDr[TranslateVariableFieldName("invrisv_commission_ti", isVariableRisk)] = varDr["virvf_invoice_variable_commission_ti"];
                    invPolVarDr[TranslateVariableFieldName("invrisv_invoice_id", isVariableRisk)] = invoiceID;
                    invPolVarDr[TranslateVariableFieldName("invrisv_taxes", isVariableRisk)] = varDr["virvf_invoice_variable_taxes"];
                    invPolVarDr[TranslateVariableFieldName("invrisv_tf", isVariableRisk)] = varDr["virvf_invoice_variable_tf"];
                    invPolVarDr[TranslateVariableFieldName("invrisv_ti", isVariableRisk)] = varDr["virvf_invoice_variable_ti"];
                    invPolVarDr[TranslateVariableFieldName("invrisv_variable_id", isVariableRisk)] = varDr["virvf_variable_id"];

                    //taxele unei variabile
                    foreach (DataRow tfDr in varDr.GetChildRows("variable_tf_taxes"))
                    {
                        // GetChildRows follows the variable_tf_taxes relation on virvf_parent_id
                        // and virvf_variable_id, so each matched tax row becomes one invoice tax
                        // row at the variable's level.
                        DataRow dr = isVariableRisk ? dtRiskVariablesTaxes.AddEmptyRow(true) : dtPolicyVariablesTaxes.AddEmptyRow(true);
                        if (riskSituationID > 0)
                        {
                            dr["invrisvt_risk_situation_id"] = riskSituationID;
                        }
                        else
                        {
                            dr["invpolvt_policy_situation_id"] = policySituationID;
                        }
                        dr[TranslateTaxFieldName("invrisvt_invoice_id", isVariableRisk)] = invoiceID;
                        dr[TranslateTaxFieldName("invrisvt_tax_id", isVariableRisk)] = tfDr["virvf_tax_id"];
                        dr[TranslateTaxFieldName("invrisvt_tax_value", isVariableRisk)] = tfDr["virvf_tax_value"];
                        dr[TranslateTaxFieldName("invrisvt_variable_id", isVariableRisk)] = tfDr["virvf_variable_id"];
                    }

                    //taxele per comision ale variabilei
                    DataTable dtPolicyVariablesCommTaxes = ds.Tables["acc_invoices_policies_variables_commission_taxes"];
                    DataTable dtRiskVariablesCommTaxes = ds.Tables["acc_invoices_risks_variables_commission_taxes"];
                    foreach (DataRow ctDr in varDr.GetChildRows("variable_commission_taxes"))
                    {
                        // Same pattern through the variable_commission_taxes relation, writing
                        // into the commission tax table that matches the variable's level.
                        DataRow dr = isVariableRisk ? dtRiskVariablesCommTaxes.AddEmptyRow(true) : dtPolicyVariablesCommTaxes.AddEmptyRow(true);
                        if (riskSituationID > 0)
                        {
                            dr["invrisvct_risk_situation_id"] = riskSituationID;
                        }
                        else
                        {
                            dr["invpolvct_policy_situation_id"] = policySituationID;
                        }
                        dr[TranslateCommissionTaxFieldName("invrisvct_invoice_id", isVariableRisk)] = invoiceID;
                        dr[TranslateCommissionTaxFieldName("invrisvct_tax_id", isVariableRisk)] = ctDr["virvf_tax_id"];
                        dr[TranslateCommissionTaxFieldName("invrisvct_tax_value", isVariableRisk)] = ctDr["virvf_tax_value"];
                        dr[TranslateCommissionTaxFieldName("invrisvct_variable_id", isVariableRisk)] = ctDr["virvf_variable_id"];
                    }
                }
            }
            return ds;
        }

        /// <summary>
        /// Each of the three wrappers fetches the policy-level prefix of its target table from
        /// DBC.PrefixesTables and hands it to TranslateFieldName.
        /// </summary>
        private string TranslateCommissionTaxFieldName(string riskCommissionTaxFieldName, bool isVariableRisk)
        {
            return TranslateFieldName(riskCommissionTaxFieldName, isVariableRisk, DBC.PrefixesTables["acc_invoices_policies_variables_commission_taxes"]);
        }

        private string TranslateTaxFieldName(string riskTaxFieldName, bool isVariableRisk)
        {
            return TranslateFieldName(riskTaxFieldName, isVariableRisk, DBC.PrefixesTables["acc_invoices_policies_variables_taxes"]);
        }

        private string TranslateVariableFieldName(string riskVariableFieldName, bool isVariableRisk)
        {
            return TranslateFieldName(riskVariableFieldName, isVariableRisk, DBC.PrefixesTables["acc_invoices_policies_variables"]);
        }

        /// <summary>
        /// Risk-level names are returned unchanged; otherwise everything up to and including the
        /// first underscore is replaced by policyPrefix, so with a prefix of 'x_', 'invrisv_tf'
        /// becomes 'x_tf'. A name with no underscore, or one starting with an underscore, is
        /// returned as given.
        /// </summary>
        private string TranslateFieldName(string riskFieldName, bool isVariableRisk, string policyPrefix)
        {
            if (isVariableRisk)
                return riskFieldName;
            string s = "";
            int index = riskFieldName.IndexOf('_');
            if (index > 0)
            {
                s = policyPrefix + riskFieldName.Substring(index + 1);
            }
            else
                s = riskFieldName;
            return s;
        }

        /// <summary>
        /// Performs no checks for this object.
        /// </summary>
        void IAisBusinessObject.VerifyInputAndConfiguration(LanvoRo_Cmd cmd)
        {
        }
        #endregion IAisBusinessObject implementation

        #region XYZ

        /// <summary>
        /// Throws BadInput when the DataSet has no tables; otherwise only its first table is passed
        /// to GetInvoices, and the resulting DataSet becomes the result.
        /// </summary>
        public AisBOResult Search(DBDatabase db, DataSet ds)
        {
            if (ds.Tables.Count == 0) throw new PridalinException(LanvoRoErrorTypesEnum.BadInput, string.Empty, "Empty dataset !");

            InvoicesOp invoicesOp = new InvoicesOp(db, null);
            DataSet invoiceDs = invoicesOp.GetInvoices(ds.Tables[0]);
            return new AisBOResult(invoiceDs);
        }

        /// <summary>
        /// Uses the table named type_table_id, or else renames the caller's first table to that
        /// name, and requires an id column; then hands the table and obs to the InvoicesOp method
        /// matching newOperation. A DataSet with no tables makes the fallback throw.
        /// </summary>
        public void ChangeInvoicesOperation(DBDatabase db, DataSet ds, InvoicesOperations newOperation, AisUser user, string obs)
        {
            DataTable typeTable;
            if (ds.Tables.Contains("type_table_id"))
                typeTable = ds.Tables["type_table_id"];
            else
            {
                typeTable = ds.Tables[0];
                typeTable.TableName = "type_table_id";
            }

            if (!typeTable.Columns.Contains("id")) throw new PridalinException(LanvoRoErrorTypesEnum.NotFound, string.Empty,
                    string.Format("Cannot find the table parameter {0} in the current dataset !", "type_table_id"));
            InvoicesOp invOp = new InvoicesOp(db, user);
            switch (newOperation)
            {
                case InvoicesOperations.AN:
                    //o stornare a facturii; necesita doar parametrul cu operatia si ID-ul facturii
                    invOp.ToAN(typeTable, obs, true);
                    break;
                case InvoicesOperations.DB:
                    invOp.ToDB(typeTable, obs);
                    break;
                case InvoicesOperations.EC:
                    // EC takes the commission-sharing path when act_introducers is present; both
                    // paths read row 0 of acc_accounts and acc_transactions, so each must hold at
                    // least one row.
                    if (ds.Tables.Contains("act_introducers"))
                    {
                        invOp.ToECCommissionSharing(ds.Tables["acc_accounts"].Rows[0],
                            ds.Tables["acc_transactions"].Rows[0], ds.Tables["act_introducers"], typeTable, obs);
                    }
                    else
                    {
                        // acc_advances is optional: its first row is passed when the table exists,
                        // null otherwise.
                        DataTable advancesTable = ds.Tables.Contains("acc_advances") ? ds.Tables["acc_advances"] : null;
                        invOp.ToEC(ds.Tables["acc_accounts"].Rows[0],
                            ds.Tables["acc_transactions"].Rows[0], advancesTable != null ? advancesTable.Rows[0] : null, typeTable, obs, true);
                    }
                    break;
                case InvoicesOperations.RMB:
                    invOp.ToRMB(typeTable, ds.Tables["acc_transactions"], obs, true);
                    break;
                default:
                    throw new PridalinException(LanvoRoErrorTypesEnum.NotFound, string.Empty, "Unknown invoice operation!");
            }
        }

        #endregion
    }


    /// <summary>
    /// Holds one variable's amounts; Ti is computed as Tf plus Tax on every read, so it follows
    /// later changes to either, while TaxBroker and Comm never enter it.
    /// </summary>
    class VariableAmount
    {

        /// <summary>
        /// With fixedValue, commPrc is the commission amount itself; otherwise it is a percentage
        /// of tf, so tf 250 and commPrc 12 give 30, or 12 when fixedValue is true.
        /// </summary>
        public static decimal CalculComm(decimal tf, decimal commPrc, bool fixedValue)
        {
            if (fixedValue) return commPrc;
            return tf * commPrc / 100;
        }

        public decimal Tf { get; set; }
        public decimal Tax { get; set; }
        public decimal TaxBroker { get; set; }
        public decimal Comm { get; set; }
        public decimal Ti
        {
            get
            {
                return Tf + Tax;
            }
        }

        public VariableAmount(decimal tf, decimal tax, decimal taxBroker, decimal comm)
        {
            this.Tf = tf;
            this.Tax = tax;
            this.TaxBroker = taxBroker;
            this.Comm = comm;
        }
    }
}
