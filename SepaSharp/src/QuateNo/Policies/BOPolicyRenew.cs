/*
 * Loads the requested situations for renewal, refuses the whole request if any one of them cannot
 * be renewed, and moves each risk's invoice period forward by the months of its split. It then
 * gives situations and risks temporary negated ids and rates them again with
 * BOPolicyCalcul.Calcul. Without direct validation, the calculation's response and GUID are
 * returned for a later validation. With it, that GUID is passed straight to
 * BOPolicyValidate.Validate.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using LanvoRo;
using TalmeRex;

namespace QuateNo.Policies
{
    /// <summary>
    /// Renews policy situations (PolicyRDataModel.PoliciesSituationsList) for their next period:
    /// the situations are calculated again (BOPolicyCalcul) as new situations of the operation
    /// RENEW and, when asked (Validate.DoValidateDirectly), validated (BOPolicyValidate).
    /// </summary>
    public class BOPolicyRenew
    {
        public AisBOResult Renew(DBDatabase db, LanvoRo_Cmd cmd, AisCustomData customData)
        {
            PolicyRDataModel request = cmd.GetXmlParamAsObj<PolicyRDataModel>();

            // The ids go to the stored procedure as one table parameter, one row per requested
            // situation id.
            DataTable situationsIds = DBC.GetTableTypeInstance("type_table_id");
            foreach (int situationID in request.PoliciesSituationsList)
                situationsIds.Rows.Add(situationID);
            DataSet ds = db.ExecuteDataSetStoredProcedure("p_pol_policies_situations_get_for_renew", new string[] { "table_id" }, new object[] { situationsIds });

            // An incomplete situation, a quotation or a policy renewed tacitly is not renewed here;
            // one refusal refuses the whole request.
            List<PolicyError> errors = new List<PolicyError>();
            DataRowDictByKey<string> renewTypes = ds.Tables["nm_pol_renew_types"].ToDataRowDictByKey<string>("nmprt_renew_type_code", false);
            foreach (DataRow polsDr in ds.Tables["pol_policies_situations"].Rows)
            {
                string refusal = null;
                // The checks run in order and stop at the first refusal, so each situation gets at
                // most one error.
                if (polsDr.ValueBool("pols_incomplete_situation"))
                    refusal = STRC.MSG_CANNOT_RENEW_INCOMPLETE_SITUATION;
                else if (PolicyOperationHelper.IsQuotation(polsDr.AsString("pols_operation_code").ToEnum<PolicyOperation>()))
                    refusal = STRC.MSG_CANNOT_RENEW_OPERATION_POLICY;
                else if (renewTypes[polsDr.AsString("pols_renew_type_code")].ValueBool("nmprt_tacit"))
                    refusal = STRC.MSG_CANNOT_RENEW_TACIT_POLICY;
                if (refusal != null)
                    errors.Add(new PolicyError() { Code = refusal, PolicySituationID = polsDr.AsInt("pols_policy_situation_id") });
            }
            // This response has neither a CalculGuid nor a DataSet, so nothing is cached or saved.
            if (errors.Count > 0)
                return new AisBOResult() { XmlObject = new PolicyVResponseDataModel() { Errors = errors, Policies = new List<PolicyVPolicy>() } };

            // The next period of each risk follows its last one and lasts the months of the
            // situation's split; situations and risks take temporary ids (the old ones negated),
            // each risk keeping its old situation.
            Dictionary<int, int> situations = new Dictionary<int, int>();
            Dictionary<int, int> risks = new Dictionary<int, int>();
            foreach (DataRow polsDr in ds.Tables["pol_policies_situations"].Rows)
            {
                int situationID = polsDr.AsInt("pols_policy_situation_id");
                short months = PolicyCommon.GetPolicyRenewSplitMonths(ds.Tables["nm_pol_renew_types_split"], polsDr.AsString("pols_renew_type_code"), polsDr.AsString("pols_renew_split_code"), true);
                foreach (DataRow rissDr in ds.Tables["ris_risks_situations"].AsEnumerable().Where(r => r.AsInt("riss_policy_situation_id") == situationID))
                {
                    // A period ending on the last day of a month restarts on the first of the
                    // next; with 12 months it ends the day before the same day a year later.
                    DateTime startDate = rissDr.AsDateTime("riss_perception_invoice_end_date").AddDays(1);
                    rissDr["riss_perception_invoice_start_date"] = startDate;
                    rissDr["riss_perception_invoice_end_date"] = startDate.AddMonths(months).AddDays(-1);
                    // The old id is copied before renumbering, so the new risk still points to the
                    // situation it renews.
                    rissDr["riss_risk_situation_id_old"] = rissDr["riss_risk_situation_id"];
                    // Dictionary.Add throws if the loaded risks hold the same id twice.
                    risks.Add(rissDr.AsInt("riss_risk_situation_id"), -rissDr.AsInt("riss_risk_situation_id"));
                }
                polsDr["pols_operation_code"] = PolicyOperation.RENEW.ToString();
                situations.Add(situationID, -situationID);
            }
            // Situations are renumbered first and then risks, each key followed by the foreign
            // keys of its child tables; the policies keep their ids.
            ds.Tables["pol_policies_situations"].UpdateKeyFromDict("pols_policy_situation_id", situations, true);
            ds.UpdateTablesFKChildren("pol_policies_situations", "pols_policy_situation_id", situations);
            ds.Tables["ris_risks_situations"].UpdateKeyFromDict("riss_risk_situation_id", risks, true);
            ds.UpdateTablesFKChildren("ris_risks_situations", "riss_risk_situation_id", risks);

            // Calcul drops any ris_variables and ris_variables_taxes already loaded and rebuilds
            // them from the workbook.
            AisBOResult calcul = new BOPolicyCalcul().Calcul(db, ds);
            PolicyVResponseDataModel calculResponse = (PolicyVResponseDataModel)calcul.XmlObject;
            // A null CalculGuid means required complement fields were missing, so there is nothing
            // cached to validate.
            if (!request.Validate.DoValidateDirectly || calculResponse.CalculGuid == null)
                return calcul;

            PolicyVRequestDataModel validateRequest = new PolicyVRequestDataModel()
            {
                CalculGuid = calculResponse.CalculGuid,
                Operation = PolicyCOperation.RENEW,
                Policies = calculResponse.Policies
            };
            // The calculation's response already lists the renewed policies with their calculation
            // ids, so all of them are validated.
            return new BOPolicyValidate().Validate(db, validateRequest, customData.User);
        }
    }
}
