using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using LanvoRo;
using TalmeRex;

namespace QuateNo.Accounting.Invoices
{
    /// <summary>
    /// Builds the invoice tables of a DataSet: one account and one invoice per policy situation,
    /// sharing a temporary negative id until PrepareCalculTables gives the real one, with the
    /// invoice's policy and risk variables, their taxes and commission taxes, the invoiced risks
    /// situations and the companies' shares.
    /// </summary>
    public class Invoices
    {
        /// <summary>
        /// Decimals of the companies' shares.
        /// </summary>
        private const int REPARTITION_DECIMALS = 2;

        /// <summary>
        /// The invoice tables, parent first: the order in which they are saved.
        /// </summary>
        private static readonly string[] InvoiceTables = new string[] {
            "acc_accounts",
            "acc_invoices",
            "acc_invoices_policies_variables",
            "acc_invoices_policies_variables_taxes",
            "acc_invoices_policies_variables_commission_taxes",
            "acc_invoices_policies_variables_cies",
            "acc_invoices_risks_situations",
            "acc_invoices_risks_variables",
            "acc_invoices_risks_variables_taxes",
            "acc_invoices_risks_variables_commission_taxes",
            "acc_invoices_risks_variables_cies" };

        private DBDatabase _db;

        public Invoices(DBDatabase db)
        {
            _db = db;
        }

        /// <summary>
        /// Invoices the calculated risks of the DataSet: for each policy situation (pol_policies_situations)
        /// one account and one invoice, whose risk variables are the calculated ones of its risks
        /// situations (ris_risks_situations, ris_variables with their taxes ris_variables_taxes), as
        /// they are: no prorata. The period is the one given, else the invoice period of the risks
        /// situations. CalculHD then completes the amounts; the companies' shares come from the
        /// repartitions given, else as CalculHD finds them.
        /// </summary>
        public void Calcul(DBDatabase db, AisUser user, DataSet ds, bool sumTaxes, PolicyVRequestDataModel request, DateTime? invoiceStartDate, DateTime? invoiceEndDate, DataTable repartitions)
        {
            foreach (string tableName in InvoiceTables)
            {
                if (!ds.Tables.Contains(tableName))
                    ds.Tables.Add(DBC.GetTableTypeInstance(tableName));
            }
            if (repartitions != null && !ds.Tables.Contains("pol_policies_situations_repartitions"))
            {
                DataTable rep = repartitions.Copy();
                rep.TableName = "pol_policies_situations_repartitions";
                ds.Tables.Add(rep);
            }

            TableAccAccounts accountTable = new TableAccAccounts(ds.Tables["acc_accounts"]);
            TableAccInvoices invTable = new TableAccInvoices(ds.Tables["acc_invoices"]);
            DataTable risksTable = ds.Tables["ris_risks_situations"];
            DataTable variablesTable = ds.Tables["ris_variables"];
            DataTable taxesTable = ds.Tables.Contains("ris_variables_taxes") ? ds.Tables["ris_variables_taxes"] : null;
            DataTable dtRiskVariables = ds.Tables["acc_invoices_risks_variables"];
            DataTable dtRiskVariablesTaxes = ds.Tables["acc_invoices_risks_variables_taxes"];
            DateTime dtNow = DateTime.UtcNow;

            int invoiceID = 0;
            foreach (DataRow situationDr in ds.Tables["pol_policies_situations"].Rows)
            {
                invoiceID--;
                int policySituationID = situationDr.AsInt("pols_policy_situation_id");
                DataRow[] risks = risksTable.AsEnumerable().Where(r => r.ValueInt("riss_policy_situation_id") == policySituationID).ToArray();
                DateTime startDate = invoiceStartDate ?? risks.Min(r => r.AsDateTime("riss_perception_invoice_start_date"));
                DateTime endDate = invoiceEndDate ?? risks.Max(r => r.AsDateTime("riss_perception_invoice_end_date"));

                // The account is opened for the user's branch in the policy's currency, for its
                // client; its amount is the invoice total that CalculHD sums.
                DataRow polDr = ds.Tables.Contains("pol_policies") ?
                    ds.Tables["pol_policies"].AsEnumerable().FirstOrDefault(r => r.ValueInt("pol_policy_id") == situationDr.ValueInt("pols_policy_id")) : null;
                accountTable.Add(invoiceID, AccountsTypes.I.ToString(), user.BranchId, 0, dtNow, null,
                                 polDr != null ? polDr.AsString("pol_currency_code") : null,
                                 polDr != null ? polDr.AsInt("pol_client_id") : 0);
                invTable.Add(invoiceID, policySituationID, startDate, endDate, 1, null, startDate, startDate,
                             null, null, null, null, null, null, null, null, null, null, null, null, null, false);

                foreach (DataRow risDr in risks)
                {
                    int riskSituationID = risDr.AsInt("riss_risk_situation_id");
                    foreach (DataRow varDr in variablesTable.AsEnumerable().Where(r => r.AsInt("risv_risk_situation_id") == riskSituationID))
                    {
                        DataRow dr = dtRiskVariables.AddEmptyRow(true);
                        dr["invrisv_invoice_id"] = invoiceID;
                        dr["invrisv_risk_situation_id"] = riskSituationID;
                        dr["invrisv_variable_id"] = varDr["risv_variable_id"];
                        dr["invrisv_tf"] = varDr.ValueDecimal("risv_tf");
                        dr["invrisv_taxes"] = varDr.ValueDecimal("risv_taxes");
                        dr["invrisv_ti"] = varDr.ValueDecimal("risv_ti");
                    }
                    if (taxesTable != null)
                    {
                        foreach (DataRow taxDr in taxesTable.AsEnumerable().Where(r => r.AsInt("risvt_risk_situation_id") == riskSituationID))
                        {
                            DataRow dr = dtRiskVariablesTaxes.AddEmptyRow(true);
                            dr["invrisvt_invoice_id"] = invoiceID;
                            dr["invrisvt_risk_situation_id"] = riskSituationID;
                            dr["invrisvt_variable_id"] = taxDr["risvt_variable_id"];
                            dr["invrisvt_tax_id"] = taxDr["risvt_tax_id"];
                            dr["invrisvt_tax_value"] = taxDr.ValueDecimal("risvt_tax_value");
                        }
                    }
                }
            }

            CalculHD(db, user, ds, sumTaxes, request, invoiceStartDate, invoiceEndDate);
        }

        /// <summary>
        /// Completes the invoice tables of the DataSet:
        /// - each policy and risk variable gets its commission from its percent (VariableAmount.CalculComm)
        /// when the percent is given, Ti = Tf + taxes and commission Ti = commission Tf + commission
        /// taxes; with sumTaxes the taxes and commission taxes are first summed from the variable's
        /// tax rows, otherwise they stay as entered;
        /// - each invoiced risk situation gets its acc_invoices_risks_situations row for the period
        /// given, else for the invoice's period;
        /// - where the invoice's situation has repartitions (pol_policies_situations_repartitions of the
        /// DataSet when it holds that table, else of the database), the variables are shared among
        /// its companies (RepartitionCommon);
        /// - each account's amount is the sum of the Ti of its invoice's variables.
        /// </summary>
        public void CalculHD(DBDatabase db, AisUser user, DataSet ds, bool sumTaxes, PolicyVRequestDataModel request, DateTime? invoiceStartDate, DateTime? invoiceEndDate)
        {
            DataTable dtPolicyVariables = ds.Tables["acc_invoices_policies_variables"];
            DataTable dtRiskVariables = ds.Tables["acc_invoices_risks_variables"];

            CalculVariables(dtPolicyVariables, ds.Tables["acc_invoices_policies_variables_taxes"], ds.Tables["acc_invoices_policies_variables_commission_taxes"], "policy_situation_id", sumTaxes);
            CalculVariables(dtRiskVariables, ds.Tables["acc_invoices_risks_variables_taxes"], ds.Tables["acc_invoices_risks_variables_commission_taxes"], "risk_situation_id", sumTaxes);

            DataTable dtRisksSituations = ds.Tables["acc_invoices_risks_situations"];
            DataTable dtInvoices = ds.Tables["acc_invoices"];

            foreach (DataRow invDr in dtInvoices.Rows)
            {
                int invoiceID = invDr.AsInt("inv_invoice_id");
                DateTime startDate = invoiceStartDate ?? invDr.AsDateTime("inv_start_date");
                DateTime endDate = invoiceEndDate ?? invDr.AsDateTime("inv_end_date");

                // One row per risk situation invoiced, the first time it is met.
                foreach (int riskSituationID in dtRiskVariables.AsEnumerable().Where(r => r.AsInt("invrisv_invoice_id") == invoiceID).Select(r => r.AsInt("invrisv_risk_situation_id")).Distinct())
                {
                    if (dtRisksSituations.AsEnumerable().Any(r => r.AsInt("invris_invoice_id") == invoiceID && r.AsInt("invris_risk_situation_id") == riskSituationID))
                        continue;
                    DataRow risDr = dtRisksSituations.AddEmptyRow(true);
                    risDr["invris_invoice_id"] = invoiceID;
                    risDr["invris_risk_situation_id"] = riskSituationID;
                    risDr["invris_start_date"] = startDate;
                    risDr["invris_end_date"] = endDate;
                }

                // The companies' shares of the situation: those of the DataSet when it holds them,
                // else those of the database.
                int policySituationID = invDr.AsInt("inv_policy_situation_id");
                DataTable dtRep;
                if (ds.Tables.Contains("pol_policies_situations_repartitions"))
                    dtRep = ds.Tables["pol_policies_situations_repartitions"].SelectAsDataTable("polsr_policy_situation_id", policySituationID);
                else
                    dtRep = db.ExecuteDataTableStoredProcedure("p_pol_policies_situations_repartitions_get_by_id", new string[] { "policy_situation_id" }, new object[] { policySituationID });
                if (dtRep.Rows.Count > 0)
                {
                    AddRepartition(ds, dtRep, dtPolicyVariables, invoiceID);
                    AddRepartition(ds, dtRep, dtRiskVariables, invoiceID);
                }
            }

            // Le montant du compte est le total TTC de la facture
            foreach (DataRow accountDr in ds.Tables["acc_accounts"].Rows)
            {
                int accountID = accountDr.AsInt("a_account_id");
                accountDr["a_amount"] = dtPolicyVariables.AsEnumerable().Where(r => r.AsInt("invpolv_invoice_id") == accountID).Sum(r => r.ValueDecimal("invpolv_ti"))
                    + dtRiskVariables.AsEnumerable().Where(r => r.AsInt("invrisv_invoice_id") == accountID).Sum(r => r.ValueDecimal("invrisv_ti"));
            }
        }

        /// <summary>
        /// Gives the new accounts (negative ids) their id from acc_accounts' identity; the
        /// invoice and its children, related by the cascading keys, take the same id. Returns the
        /// invoice tables of the DataSet, parent first, their rows to be inserted.
        /// </summary>
        public DataTable[] PrepareCalculTables(DataSet ds, DBDatabase db, AisUser user, Dictionary<int, PolicySituationInfo> policySituationAdministrativeCode)
        {
            foreach (DataRow accountDr in ds.Tables["acc_accounts"].Rows)
            {
                if (accountDr.AsInt("a_account_id") < 0)
                    AisCache.TableIdentity.NextId("acc_accounts", accountDr, "a_account_id");
            }

            List<DataTable> tables = new List<DataTable>();
            foreach (string tableName in InvoiceTables)
            {
                if (ds.Tables.Contains(tableName))
                {
                    ds.Tables[tableName].SetRowsState(DataRowState.Added);
                    tables.Add(ds.Tables[tableName]);
                }
            }
            return tables.ToArray();
        }

        /// <summary>
        /// Commission, taxes and Ti of the variables of one table (policy or risk variables), with
        /// the prefixes of its tables.
        /// </summary>
        private void CalculVariables(DataTable variables, DataTable taxes, DataTable commissionTaxes, string situationField, bool sumTaxes)
        {
            string p = DBC.PrefixesTables[variables.TableName];
            string pt = DBC.PrefixesTables[taxes.TableName];
            string pct = DBC.PrefixesTables[commissionTaxes.TableName];

            foreach (DataRow varDr in variables.Rows)
            {
                int invoiceID = varDr.AsInt(p + "invoice_id");
                int situationID = varDr.AsInt(p + situationField);
                int variableID = varDr.AsInt(p + "variable_id");

                if (sumTaxes)
                {
                    varDr[p + "taxes"] = taxes.AsEnumerable().Where(r => r.AsInt(pt + "invoice_id") == invoiceID && r.AsInt(pt + situationField) == situationID && r.AsInt(pt + "variable_id") == variableID).Sum(r => r.ValueDecimal(pt + "tax_value"));
                    varDr[p + "commission_taxes"] = commissionTaxes.AsEnumerable().Where(r => r.AsInt(pct + "invoice_id") == invoiceID && r.AsInt(pct + situationField) == situationID && r.AsInt(pct + "variable_id") == variableID).Sum(r => r.ValueDecimal(pct + "tax_value"));
                }

                decimal tf = varDr.ValueDecimal(p + "tf");
                if (!varDr.IsNull(p + "commission_percent"))
                    varDr[p + "commission_tf"] = VariableAmount.CalculComm(tf, varDr.ValueDecimal(p + "commission_percent"), false);

                VariableAmount amount = new VariableAmount(tf, varDr.ValueDecimal(p + "taxes"), 0, varDr.ValueDecimal(p + "commission_tf"));
                varDr[p + "ti"] = amount.Ti;
                VariableAmount commission = new VariableAmount(amount.Comm, varDr.ValueDecimal(p + "commission_taxes"), 0, 0);
                varDr[p + "commission_ti"] = commission.Ti;
            }
        }

        /// <summary>
        /// Adds the companies' shares of the invoice's variables of the table to its _cies table.
        /// </summary>
        private void AddRepartition(DataSet ds, DataTable dtRep, DataTable variables, int invoiceID)
        {
            DataTable dtVariables = variables.SelectAsDataTable(DBC.PrefixesTables[variables.TableName] + "invoice_id", invoiceID);
            DataTable dtCies = RepartitionCommon.CalculVariablesRepartition(dtRep, dtVariables, REPARTITION_DECIMALS);
            if (ds.Tables.Contains(dtCies.TableName))
                ds.Tables[dtCies.TableName].Merge(dtCies);
            else
                ds.Tables.Add(dtCies);
        }
    }
}
