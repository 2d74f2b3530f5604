-- Deletes a policy situation when it is the last one of its policy: its invoices with their
-- accounts, its risks with their variables and complements, its complements and the situation.
-- The situation before it becomes the policy's last one; a policy left without situation is
-- deleted. Returns the policy.
CREATE PROCEDURE p_policy_delete_last_situation_by_id
    @policy_situation_id int
AS
BEGIN
    SET NOCOUNT ON;

    DECLARE @policy_id int;
    DECLARE @invoices TABLE (id int);
    DECLARE @risks TABLE (id int);
    SELECT @policy_id = pol_policy_id FROM pol_policies WHERE pol_last_policy_situation_id = @policy_situation_id;

    IF @policy_id IS NOT NULL
    BEGIN
        INSERT INTO @invoices (id) SELECT inv_invoice_id FROM acc_invoices WHERE inv_policy_situation_id = @policy_situation_id;
        INSERT INTO @risks (id) SELECT riss_risk_situation_id FROM ris_risks_situations WHERE riss_policy_situation_id = @policy_situation_id;

        DELETE FROM acc_invoices_risks_variables_taxes WHERE invrisvt_invoice_id IN (SELECT id FROM @invoices);
        DELETE FROM acc_invoices_risks_variables_commission_taxes WHERE invrisvct_invoice_id IN (SELECT id FROM @invoices);
        DELETE FROM acc_invoices_risks_variables_introducers WHERE invrisvi_invoice_id IN (SELECT id FROM @invoices);
        DELETE FROM acc_invoices_risks_variables_cies WHERE invrisvc_invoice_id IN (SELECT id FROM @invoices);
        DELETE FROM acc_invoices_risks_variables WHERE invrisv_invoice_id IN (SELECT id FROM @invoices);
        DELETE FROM acc_invoices_risks_situations WHERE invris_invoice_id IN (SELECT id FROM @invoices);
        DELETE FROM acc_invoices_policies_variables_taxes WHERE invpolvt_invoice_id IN (SELECT id FROM @invoices);
        DELETE FROM acc_invoices_policies_variables_commission_taxes WHERE invpolvct_invoice_id IN (SELECT id FROM @invoices);
        DELETE FROM acc_invoices_policies_variables_introducers WHERE invpolvi_invoice_id IN (SELECT id FROM @invoices);
        DELETE FROM acc_invoices_policies_variables_cies WHERE invpolvc_invoice_id IN (SELECT id FROM @invoices);
        DELETE FROM acc_invoices_policies_variables WHERE invpolv_invoice_id IN (SELECT id FROM @invoices);
        DELETE FROM acc_invoices_operations WHERE invop_invoice_id IN (SELECT id FROM @invoices);
        DELETE FROM acc_invoices WHERE inv_invoice_id IN (SELECT id FROM @invoices);
        DELETE FROM acc_accounts WHERE a_account_id IN (SELECT id FROM @invoices);

        DELETE FROM ris_variables_taxes WHERE risvt_risk_situation_id IN (SELECT id FROM @risks);
        DELETE FROM ris_variables WHERE risv_risk_situation_id IN (SELECT id FROM @risks);
        DELETE FROM ris_cpl WHERE rcpl_situation_id IN (SELECT id FROM @risks);
        DELETE FROM ris_risks_situations WHERE riss_risk_situation_id IN (SELECT id FROM @risks);
        DELETE FROM pol_cpl WHERE pcpl_situation_id = @policy_situation_id;
        DELETE FROM pol_policies_situations WHERE pols_policy_situation_id = @policy_situation_id;

        UPDATE pol_policies SET pol_last_policy_situation_id = (SELECT MAX(pols_policy_situation_id) FROM pol_policies_situations WHERE pols_policy_id = @policy_id)
        WHERE pol_policy_id = @policy_id;
        DELETE FROM pol_policies WHERE pol_policy_id = @policy_id AND pol_last_policy_situation_id IS NULL;
    END

    SELECT * FROM pol_policies WHERE pol_policy_id = @policy_id;
END
