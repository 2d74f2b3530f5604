using System.Data;
using LanvoRo;

namespace QuateNo.Accounting.Invoices
{
    /// <summary>
    /// Retrocessions of the introducers: what each introducer of a policy situation gets on each
    /// variable of its invoices.
    /// </summary>
    public class IntRetrocession
    {
        /// <summary>
        /// For each invoice variable of the DataSet (acc_invoices_policies_variables and
        /// acc_invoices_risks_variables, one row per variable and introducer of the situation:
        /// polsi_introducer_id, polsi_commission_percent, polsi_fixed_value,
        /// polsi_commission_sharing_deduced) adds the introducer's row to the _introducers table of
        /// the DataSet; its value is the introducer's commission on the variable's Tf
        /// (VariableAmount.CalculComm: a percent, or the amount itself when fixed). With an
        /// introducer id, only that introducer's rows are added.
        /// </summary>
        public void Calcul(DBDatabase db, AisUser user, DataSet ds, int? introducerId)
        {
            AddIntroducers(ds.Tables["acc_invoices_policies_variables"], ds.Tables["acc_invoices_policies_variables_introducers"], "policy_situation_id", introducerId);
            AddIntroducers(ds.Tables["acc_invoices_risks_variables"], ds.Tables["acc_invoices_risks_variables_introducers"], "risk_situation_id", introducerId);
        }

        private void AddIntroducers(DataTable variables, DataTable introducers, string situationField, int? introducerId)
        {
            string p = DBC.PrefixesTables[variables.TableName];
            string pi = DBC.PrefixesTables[introducers.TableName];

            foreach (DataRow varDr in variables.Rows)
            {
                int varIntroducerId = varDr.AsInt("polsi_introducer_id");
                if (introducerId.HasValue && introducerId.Value != varIntroducerId)
                    continue;

                DataRow dr = introducers.AddEmptyRow(true);
                dr[pi + "invoice_id"] = varDr.AsInt(p + "invoice_id");
                dr[pi + situationField] = varDr.AsInt(p + situationField);
                dr[pi + "variable_id"] = varDr.AsInt(p + "variable_id");
                dr[pi + "introducer_id"] = varIntroducerId;
                dr[pi + "value"] = VariableAmount.CalculComm(varDr.ValueDecimal(p + "tf"), varDr.ValueDecimal("polsi_commission_percent"), varDr.ValueBool("polsi_fixed_value"));
                dr[pi + "commission_sharing_deduced"] = varDr.ValueBool("polsi_commission_sharing_deduced");
            }
        }
    }
}
