using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using LanvoRo;
using QuateNo.Accounting.Common;
using QuateNo.TablesAndRows;
using TalmeRex;

namespace QuateNo.Policies
{
    /// <summary>
    /// Rates the risks of the policies of the DataSet (pol_policies, pol_policies_situations,
    /// ris_risks_situations, and when given the complements pol_cpl, ris_cpl and the client's
    /// act_cpl or act_clients) in the Excel workbook of each policy's product and branch
    /// (pr_products_branches.prdb_excel_file_name), and keeps the calculation under a new GUID
    /// (PolicyCalculCache) for its validation and its invoicing.
    /// </summary>
    public class BOPolicyCalcul
    {
        public AisBOResult Calcul(DBDatabase db, LanvoRo_Cmd cmd, AisCustomData customData)
        {
            return Calcul(db, cmd.DataSet);
        }

        /// <summary>
        /// For each policy situation, with its product's parameters (p_pr_products_get_params_by_code):
        /// - the complement fields its rating requires (scf_tariff_required) must be filled in
        /// pol_cpl and ris_cpl; a missing one is an error of the response and nothing is kept;
        /// - for each risk situation the values of the policy, situation, client and risk rows go
        /// into the names named after their columns, the linked actors' fields into the
        /// "column.field" names; the workbook is calculated and each product variable gets its
        /// ris_variables row from the names "column__variable code" (its risv_premium name is
        /// required);
        /// - a premium above prdv_max_value or below prdv_min_value refuses the risk
        /// (RiskNotAccepted, error of the response);
        /// - the premium split and prorated for the risk's invoice period (RowPrProductsVariablesEx,
        /// Prorata) is the tf; each tax of the variable for the branch
        /// (pr_products_variables_taxes, acc_taxes) gets its ris_variables_taxes row at its rate
        /// (nm_taxes) of the tf; the taxes are their sum and ti = tf + taxes.
        /// </summary>
        internal AisBOResult Calcul(DBDatabase db, DataSet ds)
        {
            PolicyVResponseDataModel response = new PolicyVResponseDataModel
            {
                CalculGuid = Guid.NewGuid().ToString(),
                Errors = new List<PolicyError>(),
                Policies = new List<PolicyVPolicy>()
            };
            Dictionary<string, RiskNotAccepted> risksNotAccepted = new Dictionary<string, RiskNotAccepted>();
            bool fieldsMissing = false;

            ds.RemoveTables(new List<string>() { "ris_variables", "ris_variables_taxes" });
            DataTable risVariables = DBC.GetTableTypeInstance("ris_variables");
            ds.Tables.Add(risVariables);
            TableRisVariablesTaxes risVariablesTaxes = new TableRisVariablesTaxes(null);
            ds.Tables.Add(risVariablesTaxes.Table);

            foreach (DataRow polsDr in ds.Tables["pol_policies_situations"].Rows)
            {
                int policySituationID = polsDr.AsInt("pols_policy_situation_id");
                DataRow polDr = ds.Tables["pol_policies"].AsEnumerable().First(r => r.AsInt("pol_policy_id") == polsDr.AsInt("pols_policy_id"));
                DataRow[] risks = ds.Tables["ris_risks_situations"].AsEnumerable().Where(r => r.AsInt("riss_policy_situation_id") == policySituationID).ToArray();
                string productCode = polDr.AsString("pol_product_code");
                DataSet productParams = db.ExecuteDataSetStoredProcedure("p_pr_products_get_params_by_code", new string[] { "product_code", "branch_id" }, new object[] { productCode, polDr.AsInt("pol_branch_id") });
                response.ProductCode = productCode;

                DataRow polCplDr = GetRow(ds, "pol_cpl", "pcpl_situation_id", policySituationID);
                ProductRequiredFields requiredFields = new ProductRequiredFields(productParams);
                CheckRequiredFields(requiredFields.PoliciesFields, polCplDr, policySituationID, requiredFields.PoliciesErrors);
                foreach (DataRow rissDr in risks)
                    CheckRequiredFields(requiredFields.RisksFields, GetRow(ds, "ris_cpl", "rcpl_situation_id", rissDr.AsInt("riss_risk_situation_id")), rissDr.AsInt("riss_risk_situation_id"), requiredFields.RisksErrors);
                foreach (var policyErrors in requiredFields.PoliciesErrors)
                    response.Errors.AddRange(policyErrors.Value.Select(f => new PolicyError() { Code = STRC.MSG_POLICY_FIELD_REQUIRED, PolicySituationID = policySituationID, Field = f }));
                foreach (var riskErrors in requiredFields.RisksErrors)
                    response.Errors.AddRange(riskErrors.Value.Select(f => new PolicyError() { Code = STRC.MSG_RISK_FIELD_REQUIRED, PolicySituationID = policySituationID, RiskSituationID = riskErrors.Key, Field = f }));
                if (requiredFields.PoliciesErrors.Count > 0 || requiredFields.RisksErrors.Count > 0)
                {
                    fieldsMissing = true;
                    continue;
                }

                AisExcel excel = AisExcelFactory.GetAisExcel(productCode, productParams.Tables["pr_products_branches"].Rows[0].AsString("prdb_excel_file_name"), db, ds);
                DataRow clientDr = GetRow(ds, "act_cpl", "acpl_actor_id", polDr.ValueInt("pol_client_id")) ?? GetRow(ds, "act_clients", "cli_actor_id", polDr.ValueInt("pol_client_id"));
                PolicyVPolicy policy = new PolicyVPolicy() { CalculPolicyID = polDr.AsInt("pol_policy_id"), CalculPolicySituationID = policySituationID, Risks = new List<PolicyVRisk>() };

                foreach (DataRow rissDr in risks)
                {
                    int riskSituationID = rissDr.AsInt("riss_risk_situation_id");
                    SetValues(excel, new DataRow[] { polDr, polsDr, polCplDr, clientDr, rissDr, GetRow(ds, "ris_cpl", "rcpl_situation_id", riskSituationID) });
                    excel.Calculate();

                    decimal ratio = Prorata.RatioStartEndDate(rissDr.AsDateTime("riss_perception_invoice_start_date"), rissDr.AsDateTime("riss_perception_invoice_end_date"));
                    foreach (DataRow prdvDr in productParams.Tables["pr_products_variables"].Rows)
                    {
                        string variableCode = prdvDr.AsString("prdv_variable_code");
                        if (!excel.Names.ContainsKey("risv_premium__" + variableCode))
                            throw new PridalinException(LanvoRoErrorTypesEnum.NotFound, STRC.MSG_ERR_WORKSHEET_NAME_NOT_FOUND, "Excel name not found", "risv_premium__" + variableCode);

                        DataRow varDr = risVariables.AddEmptyRow(true);
                        foreach (DataColumn column in risVariables.Columns)
                        {
                            if (excel.Names.ContainsKey(column.ColumnName + "__" + variableCode))
                                varDr[column] = excel.GetValue(column.ColumnName + "__" + variableCode, column.DataType);
                        }
                        varDr["risv_risk_situation_id"] = riskSituationID;
                        varDr["risv_variable_id"] = prdvDr.AsInt("prdv_variable_id");

                        decimal premium = varDr.ValueDecimal("risv_premium");
                        string rangeError = null;
                        if (!prdvDr.IsNull("prdv_max_value") && premium > prdvDr.AsDecimal("prdv_max_value"))
                            rangeError = STRC.MSG_ERR_VALUE_ABOVE_MAX;
                        else if (!prdvDr.IsNull("prdv_min_value") && premium < prdvDr.AsDecimal("prdv_min_value"))
                            rangeError = STRC.MSG_ERR_VALUE_BELOW_MIN;
                        if (rangeError != null)
                        {
                            string key = InputOutputData.RiskKey(riskSituationID, rissDr.ValueString("riss_formula_code"));
                            RiskNotAccepted notAccepted;
                            if (!risksNotAccepted.TryGetValue(key, out notAccepted))
                            {
                                notAccepted = new RiskNotAccepted() { RiskSituationId = riskSituationID, RiskSituationDataRow = rissDr, FormulaCode = rissDr.ValueString("riss_formula_code") };
                                risksNotAccepted.Add(key, notAccepted);
                            }
                            notAccepted.Errors.Add(varDr);
                            response.Errors.Add(new PolicyError() { Code = rangeError, PolicySituationID = policySituationID, RiskSituationID = riskSituationID, Field = variableCode });
                        }

                        decimal variableRatio, variableCoefReduction;
                        new RowPrProductsVariablesEx(prdvDr).Calcul(polsDr.ValueStringNoError("pols_renew_split_code"), ratio, out variableRatio, out variableCoefReduction);
                        decimal factor = variableRatio * variableCoefReduction;
                        varDr["risv_premium_splited"] = Math.Round(premium * factor, 2);
                        varDr["risv_tf"] = varDr["risv_premium_splited"];
                        decimal taxes = 0;
                        foreach (DataRow taxDr in productParams.Tables["pr_products_variables_taxes"].AsEnumerable().Where(r => r.AsString("prdvt_variable_code") == variableCode))
                        {
                            decimal tax = Math.Round(varDr.ValueDecimal("risv_tf") * taxDr.AsDecimal("nmtax_rate") / 100, 2);
                            risVariablesTaxes.Add(riskSituationID, prdvDr.AsInt("prdv_variable_id"), taxDr.AsInt("tax_tax_id"), tax, taxDr.AsDecimal("nmtax_rate"), false, false);
                            taxes += tax;
                        }
                        varDr["risv_taxes"] = taxes;
                        varDr["risv_ti"] = varDr.ValueDecimal("risv_tf") + varDr.ValueDecimal("risv_taxes");
                    }
                    policy.Risks.Add(new PolicyVRisk() { CalculRiskSituationID = riskSituationID });
                }
                response.Policies.Add(policy);
            }

            if (fieldsMissing)
            {
                response.CalculGuid = null;
                return new AisBOResult() { XmlObject = response };
            }

            PolicyCalculCache.AddCalculToCache(new PolicyCalculCache(response.CalculGuid, ds) { RisksNotAccepted = risksNotAccepted });
            response.IsValidationOK = response.Errors.Count == 0;
            return new AisBOResult(ds) { XmlObject = response };
        }

        /// <summary>
        /// The row of the table whose column holds the id, null when the DataSet has no such table
        /// or row.
        /// </summary>
        private static DataRow GetRow(DataSet ds, string tableName, string columnName, int id)
        {
            if (!ds.Tables.Contains(tableName))
                return null;
            return ds.Tables[tableName].AsEnumerable().FirstOrDefault(r => r.ValueInt(columnName) == id);
        }

        /// <summary>
        /// Adds to the errors of the id the fields the rating requires that the complement row
        /// leaves empty.
        /// </summary>
        private static void CheckRequiredFields(Dictionary<string, RowDynScenariosFields> fields, DataRow cplDr, int id, Dictionary<int, List<string>> errors)
        {
            foreach (RowDynScenariosFields field in fields.Values.Where(f => f.ScfTariffRequired))
            {
                if (cplDr != null && cplDr.Table.Columns.Contains(field.ScfFieldName) && !cplDr.IsNull(field.ScfFieldName))
                    continue;
                if (!errors.ContainsKey(id))
                    errors.Add(id, new List<string>());
                errors[id].Add(field.ScfFieldName);
            }
        }

        /// <summary>
        /// Writes the rows' values into the names named after their columns, and into each
        /// "column.field" name the field of the actor whose id the column holds.
        /// </summary>
        private static void SetValues(AisExcel excel, DataRow[] rows)
        {
            foreach (DataRow row in rows.Where(r => r != null))
            {
                foreach (DataColumn column in row.Table.Columns)
                    excel.SetValue(column.ColumnName, row[column]);
            }

            CplAisActorFields actors = (CplAisActorFields)excel.Tag;
            foreach (AisExcelSheet sheet in excel.AisSheets.Values)
            {
                foreach (var name in sheet.CplActorExcelNames)
                {
                    DataRow row = rows.FirstOrDefault(r => r != null && r.Table.Columns.Contains(name.Value.Prefix));
                    DataRow actorDr = null;
                    if (row != null && !row.IsNull(name.Value.Prefix))
                        actors.ParentActorsTables[name.Value.Prefix].RowDictBykey.TryGetValue(row.AsInt(name.Value.Prefix), out actorDr);
                    excel.SetValue(name.Key, actorDr == null ? DBNull.Value : actorDr[name.Value.FieldName]);
                }
            }
        }
    }
}
