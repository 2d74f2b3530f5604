/*
 * Takes a cached calculation by its GUID and stops with one error per selected risk that the
 * rating refused. Otherwise it keeps only the requested situations and gives the kept policies,
 * situations and risks new ids from AisCache. It then marks the rows as inserts and saves them
 * parent first, together with the invoice tables unless the operation is a quotation. The response
 * pairs each calculation id with its saved id.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using LanvoRo;
using QuateNo.Accounting.Invoices;
using TalmeRex;

namespace QuateNo.Policies
{
    /// <summary>
    /// Saves a kept calculation (PolicyCalculCache) as new policy situations: the policy
    /// situations and risks of the request, with new ids, their complements and their variables,
    /// and, unless the operation is a quotation, their invoices.
    /// </summary>
    public class BOPolicyValidate
    {
        /// <summary>
        /// Tables saved, parent first.
        /// </summary>
        private static readonly string[] PolicyTables = new string[] { "pol_policies", "pol_policies_situations", "pol_cpl", "ris_risks_situations", "ris_cpl", "ris_variables", "ris_variables_taxes" };

        public AisBOResult Validate(DBDatabase db, LanvoRo_Cmd cmd, AisCustomData customData)
        {
            return Validate(db, cmd.GetXmlParamAsObj<PolicyVRequestDataModel>(), customData.User);
        }

        /// <summary>
        /// The risks of the request (PolicyCalculCache.GetSelectedRisksDataSet) must all be
        /// accepted by the calculation. The policy situations of the request and their risks get
        /// new ids (AisCache), their new policies too, and the other policies stay out; the
        /// policy's last situation is the new one, the situations take the request's operation
        /// (pols_operation_code). The response maps the calculation's ids to the new ones, with
        /// the act of the operation and the invoices.
        /// </summary>
        internal AisBOResult Validate(DBDatabase db, PolicyVRequestDataModel request, AisUser user)
        {
            PolicyVResponseDataModel response = new PolicyVResponseDataModel
            {
                CalculGuid = request.CalculGuid,
                Errors = new List<PolicyError>(),
                Policies = new List<PolicyVPolicy>()
            };
            PolicyCalculCache calcul = PolicyCalculCache.GetCalculFromCache(request.CalculGuid);
            DataSet ds = calcul.GetSelectedRisksDataSet(request, response);

            // Only refused risks that are among the selected ones block validation; a refused risk
            // left out of the request does not.
            HashSet<int> selectedRisks = new HashSet<int>(ds.Tables["ris_risks_situations"].GetListIntFromColumn("riss_risk_situation_id"));
            // Every refused risk is reported at once, before anything is renumbered or saved.
            foreach (RiskNotAccepted notAccepted in calcul.RisksNotAccepted.Values.Where(r => selectedRisks.Contains(r.RiskSituationId)))
                response.Errors.Add(new PolicyError() { Code = STRC.MSG_ERR_RISK_NOT_ACCEPTED_FOR_VALIDATION, PolicySituationID = notAccepted.RiskSituationDataRow.AsInt("riss_policy_situation_id"), RiskSituationID = notAccepted.RiskSituationId });
            if (response.Errors.Count > 0)
                return new AisBOResult() { XmlObject = response };

            // The operation is converted by its name, so each PolicyCOperation name must also be a
            // PolicyOperation name.
            PolicyOperation operation = request.Operation.ToString().ToEnum<PolicyOperation>();
            Dictionary<int, int> policies = new Dictionary<int, int>();
            Dictionary<int, int> situations = new Dictionary<int, int>();
            Dictionary<int, int> risks = new Dictionary<int, int>();

            // The rows are copied to a list so that rows can be removed from the table inside the
            // loop.
            foreach (DataRow polsDr in ds.Tables["pol_policies_situations"].AsEnumerable().ToList())
            {
                if (!request.Policies.Any(p => p.CalculPolicySituationID == polsDr.AsInt("pols_policy_situation_id")))
                {
                    ds.Tables["pol_policies_situations"].Rows.Remove(polsDr);
                    continue;
                }
                // The new id is keyed by the calculation's id; both the key update and the
                // response rely on this map.
                situations.Add(polsDr.AsInt("pols_policy_situation_id"), AisCache.TableIdentity.NextId("pol_policies_situations"));
                polsDr["pols_operation_code"] = operation.ToString();
            }
            foreach (DataRow polDr in ds.Tables["pol_policies"].AsEnumerable().ToList())
            {
                int policyID = polDr.AsInt("pol_policy_id");
                // When a policy has several kept situations, the last one in table order becomes
                // its last situation.
                DataRow polsDr = ds.Tables["pol_policies_situations"].AsEnumerable().LastOrDefault(r => r.AsInt("pols_policy_id") == policyID);
                // A policy with no kept situation is removed; one with an id below 1 is new and
                // gets an id.
                if (polsDr == null)
                    ds.Tables["pol_policies"].Rows.Remove(polDr);
                else if (policyID < 1)
                    policies.Add(policyID, AisCache.TableIdentity.NextId("pol_policies"));
                else
                    polDr.AcceptChanges();
                if (polsDr != null)
                    polDr["pol_last_policy_situation_id"] = situations[polsDr.AsInt("pols_policy_situation_id")];
            }
            // Every risk still in the table gets a new id, whichever situation it belongs to.
            foreach (DataRow rissDr in ds.Tables["ris_risks_situations"].Rows)
                risks.Add(rissDr.AsInt("riss_risk_situation_id"), AisCache.TableIdentity.NextId("ris_risks_situations"));

            // Keys are updated parent first, so each child table's foreign keys take the new
            // values before its own key changes.
            ds.Tables["pol_policies"].UpdateKeyFromDict("pol_policy_id", policies, true);
            ds.UpdateTablesFKChildren("pol_policies", "pol_policy_id", policies);
            ds.Tables["pol_policies_situations"].UpdateKeyFromDict("pols_policy_situation_id", situations, true);
            ds.UpdateTablesFKChildren("pol_policies_situations", "pols_policy_situation_id", situations);
            ds.Tables["ris_risks_situations"].UpdateKeyFromDict("riss_risk_situation_id", risks, true);
            ds.UpdateTablesFKChildren("ris_risks_situations", "riss_risk_situation_id", risks);
            // riss_policy_id is copied after renumbering because the policy id may have just
            // changed; First needs the situation of each risk to still be in the table.
            foreach (DataRow rissDr in ds.Tables["ris_risks_situations"].Rows)
                rissDr["riss_policy_id"] = ds.Tables["pol_policies_situations"].AsEnumerable().First(r => r.AsInt("pols_policy_situation_id") == rissDr.AsInt("riss_policy_situation_id"))["pols_policy_id"];

            PolicyValidateTables validateTables = new PolicyValidateTables();
            // The PolicyTables order keeps parents saved before children, and absent tables are
            // skipped.
            foreach (string tableName in PolicyTables.Where(t => ds.Tables.Contains(t)))
            {
                // The complements of the situations and risks that are not validated stay out.
                if (tableName == "pol_cpl" || tableName == "ris_cpl")
                {
                    // The complement keys already hold the new ids, so they are checked against
                    // the map's values, not its keys.
                    Dictionary<int, int> ids = tableName == "pol_cpl" ? situations : risks;
                    string column = tableName == "pol_cpl" ? "pcpl_situation_id" : "rcpl_situation_id";
                    foreach (DataRow cplDr in ds.Tables[tableName].AsEnumerable().Where(r => !ids.ContainsValue(r.AsInt(column))).ToList())
                        ds.Tables[tableName].Rows.Remove(cplDr);
                }
                // Every row except the policies is saved as an insert, whatever state it had
                // before.
                if (tableName != "pol_policies")
                    ds.Tables[tableName].SetRowsState(DataRowState.Added);
                validateTables.AddDataTable(ds.Tables[tableName]);
            }

            // A quotation gets no invoices, so its response lists none.
            if (!PolicyOperationHelper.IsQuotation(operation))
            {
                Invoices invoices = new Invoices(db);
                invoices.Calcul(db, user, ds, true, request, null, null, null);
                // The invoice's new id (PrepareCalculTables) goes to its rows through the cascading keys.
                ds.SetTablesForeignKeys(AcceptRejectRule.Cascade, Rule.Cascade, Rule.Cascade, null, false, null);
                foreach (DataTable table in invoices.PrepareCalculTables(ds, db, user, new Dictionary<int, PolicySituationInfo>()))
                    validateTables.AddDataTable(table);
            }
            // Policy tables and invoice tables are saved together in one Save call, in the order
            // they were added.
            validateTables.Save(db);

            // Requested situations that were not kept are left out of the response.
            foreach (PolicyVPolicy requested in request.Policies.Where(p => situations.ContainsKey(p.CalculPolicySituationID)))
            {
                int situationID = situations[requested.CalculPolicySituationID];
                PolicyVPolicy policy = new PolicyVPolicy()
                {
                    CalculPolicyID = requested.CalculPolicyID,
                    CalculPolicySituationID = requested.CalculPolicySituationID,
                    ValidationPolicyID = ds.Tables["pol_policies_situations"].AsEnumerable().First(r => r.AsInt("pols_policy_situation_id") == situationID).AsInt("pols_policy_id"),
                    ValidationPolicyIDSpecified = true,
                    ValidationPolicySituationID = situationID,
                    ValidationPolicySituationIDSpecified = true,
                    ValidationActCode = DBC.PolicyOperationsDict[operation].ToString(),
                    Risks = risks.Where(r => ds.Tables["ris_risks_situations"].AsEnumerable().Any(rissDr => rissDr.AsInt("riss_risk_situation_id") == r.Value && rissDr.AsInt("riss_policy_situation_id") == situationID))
                                 .Select(r => new PolicyVRisk() { CalculRiskSituationID = r.Key, ValidationRiskSituationID = r.Value }).ToList(),
                    Invoices = !ds.Tables.Contains("acc_invoices") ? new List<PolicyVInvoice>() :
                        ds.Tables["acc_invoices"].AsEnumerable().Where(r => r.AsInt("inv_policy_situation_id") == situationID).Select(r => new PolicyVInvoice() { InvoiceID = r.AsInt("inv_invoice_id") }).ToList()
                };
                response.AddPolicy(policy);
            }
            // This is reached only when no risk was refused, so validation is reported as
            // successful and the saved DataSet is returned.
            response.IsValidationOK = true;
            return new AisBOResult(ds) { XmlObject = response };
        }
    }
}
