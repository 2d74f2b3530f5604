/*
 * Splits the TF, taxes and TI amounts of each invoice variable row across companies and returns
 * them as a new per-company table. Each repartition row's premium part is the multiplier. Column
 * names come from policy or risk prefixes, chosen by the variables table's name. Each repartition
 * row yields a rounded share, and the rounding remainder is added to the first share so the shares
 * sum back to the variable's amount. Commission columns are always set to zero.
 */
using System;
using System.Data;

namespace LanvoRo
{
    public class RepartitionCommon
    {
        public static DataTable CalculVariablesRepartition(DataTable tableRep, DataTable tableVariables, int decimals)
        {
            // Any table name other than the policies one falls back to the risk column set.
            bool toPolicies = tableVariables.TableName.EqualsICIC("acc_invoices_policies_variables");
            string tableToCreate = toPolicies ? "acc_invoices_policies_variables_cies" : "acc_invoices_risks_variables_cies";
            string tf = toPolicies ? "invpolv_tf" : "invrisv_tf";
            string tfComp = toPolicies ? "invpolvc_tf" : "invrisvc_tf";
            string taxes = toPolicies ? "invpolv_taxes" : "invrisv_taxes";
            string taxesComp = toPolicies ? "invpolvc_taxes" : "invrisvc_taxes";
            string ti = toPolicies ? "invpolv_ti" : "invrisv_ti";
            string tiComp = toPolicies ? "invpolvc_ti" : "invrisvc_ti";
            string invoiceId = toPolicies ? "invpolv_invoice_id" : "invrisv_invoice_id";
            string invoiceIdComp = toPolicies ? "invpolvc_invoice_id" : "invrisvc_invoice_id";
            string situation = toPolicies ? "invpolv_policy_situation_id" : "invrisv_risk_situation_id";
            string situationComp = toPolicies ? "invpolvc_policy_situation_id" : "invrisvc_risk_situation_id";
            string variable = toPolicies ? "invpolv_variable_id" : "invrisv_variable_id";
            string variableComp = toPolicies ? "invpolvc_variable_id" : "invrisvc_variable_id";
            string companyComp = toPolicies ? "invpolvc_company_id" : "invrisvc_company_id";
            string tfComm = toPolicies ? "invpolvc_commission_tf" : "invrisvc_commission_tf";
            string taxesComm = toPolicies ? "invpolvc_commission_taxes" : "invrisvc_commission_taxes";
            string tiComm = toPolicies ? "invpolvc_commission_ti" : "invrisvc_commission_ti";

            DataTable table = DBC.GetTableTypeInstance(tableToCreate) as DataTable;

            foreach(DataRow rVar in tableVariables.Rows)
            {
                decimal varTF = rVar.ValueDecimal(tf);
                decimal varTaxes = rVar.ValueDecimal(taxes);
                decimal varTI = rVar.ValueDecimal(ti);

                decimal totComTF = 0;
                decimal totTaxes = 0;
                decimal totComTI = 0;
                DataRow rFirst = null;

                // Each company row copies the variable's invoice, situation and variable ids so it
                // can be traced back to its source row.
                foreach (DataRow rRep in tableRep.Rows) 
                {
                    DataRow rNew = table.AddEmptyRow(false);
                    if (rFirst == null) rFirst = rNew;
                    rNew[invoiceIdComp] = rVar.AsInt(invoiceId);
                    rNew[situationComp] = rVar.AsInt(situation);
                    rNew[variableComp] = rVar.AsInt(variable);
                    rNew[companyComp] = rRep.AsInt("polsr_company_id");
                    // Math.Round uses banker's rounding here, so midpoint values round to the even
                    // digit.
                    decimal value = Math.Round(varTF * rRep.ValueDecimal("polsr_premium_part"), decimals);
                    totComTF += value;
                    rNew[tfComp] = value;
                    value = Math.Round(varTaxes * rRep.ValueDecimal("polsr_premium_part"), decimals);
                    totTaxes += value;
                    rNew[taxesComp] = value;
                    value = Math.Round(varTI * rRep.ValueDecimal("polsr_premium_part"), decimals);
                    totComTI += value;
                    rNew[tiComp] = value;
                    rNew[tfComm] = 0;
                    rNew[taxesComm] = 0;
                    rNew[tiComm] = 0;
                }

                // With an empty repartition table no rows are created, and nothing is left to
                // adjust.
                if (rFirst == null) continue;
                DataRow rComp = rFirst;
                // Example with decimals 2: varTF 0.05 and two parts of 0.5 give 0.025 each, which
                // rounds to 0.02. The total is 0.04, so the 0.01 remainder goes to the first row,
                // which becomes 0.03.
                if(varTF-totComTF !=0) rComp[tfComp] = rComp.ValueDecimal(tfComp)+varTF-totComTF;
                if (varTaxes - totTaxes != 0) rComp[taxesComp] = rComp.ValueDecimal(taxesComp) + varTaxes - totTaxes;
                if (varTI - totComTI != 0) rComp[tiComp] = rComp.ValueDecimal(tiComp) + varTI - totComTI;
            }


            return table;


        }
    }
}
