-- For the invoices given, each policy and risk variable with each introducer of the invoice's
-- situation that has no introducer row for it yet: the variable (its Tf) and the introducer's
-- retrocession (percent or fixed amount, commission sharing deduced or not).
CREATE PROCEDURE [dbo].[p_policies_situations_invoices_missing_retrocession]
    @input_invoices IntTable READONLY
AS
BEGIN
    SET NOCOUNT ON

    SELECT v.invpolv_invoice_id, v.invpolv_policy_situation_id, v.invpolv_variable_id, v.invpolv_tf,
           si.polsi_introducer_id, si.polsi_commission_percent, si.polsi_fixed_value, si.polsi_commission_sharing_deduced
    FROM acc_invoices_policies_variables v
    INNER JOIN @input_invoices ii ON ii.value = v.invpolv_invoice_id
    INNER JOIN pol_policies_situations_introducers si ON si.polsi_policy_situation_id = v.invpolv_policy_situation_id
    WHERE NOT EXISTS (SELECT 1 FROM acc_invoices_policies_variables_introducers vi
                      WHERE vi.invpolvi_invoice_id = v.invpolv_invoice_id AND vi.invpolvi_policy_situation_id = v.invpolv_policy_situation_id
                        AND vi.invpolvi_variable_id = v.invpolv_variable_id AND vi.invpolvi_introducer_id = si.polsi_introducer_id)

    SELECT v.invrisv_invoice_id, v.invrisv_risk_situation_id, v.invrisv_variable_id, v.invrisv_tf,
           si.polsi_introducer_id, si.polsi_commission_percent, si.polsi_fixed_value, si.polsi_commission_sharing_deduced
    FROM acc_invoices_risks_variables v
    INNER JOIN @input_invoices ii ON ii.value = v.invrisv_invoice_id
    INNER JOIN acc_invoices i ON i.inv_invoice_id = v.invrisv_invoice_id
    INNER JOIN pol_policies_situations_introducers si ON si.polsi_policy_situation_id = i.inv_policy_situation_id
    WHERE NOT EXISTS (SELECT 1 FROM acc_invoices_risks_variables_introducers vi
                      WHERE vi.invrisvi_invoice_id = v.invrisv_invoice_id AND vi.invrisvi_risk_situation_id = v.invrisv_risk_situation_id
                        AND vi.invrisvi_variable_id = v.invrisv_variable_id AND vi.invrisvi_introducer_id = si.polsi_introducer_id)
END
