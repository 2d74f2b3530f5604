-- The monthly payments bordereau; with @return_details, its invoices with their account, policy
-- and the bank account the policy is paid from.
CREATE PROCEDURE p_acc_mpay_bordereaux_find_by_id
    @bordereau_id int,
    @return_details bit
AS
BEGIN
    SET NOCOUNT ON;

    SELECT * FROM acc_mpay_bordereaux WHERE mpayb_bordereau_id = @bordereau_id;

    IF @return_details = 1
        SELECT inv_invoice_id, a_account_id, a_branch_id, a_amount, a_currency_code, a_actor_id,
            inv_operation_code__last, inv_monthly_payment_status_code, pols_policy_id, polacc_account_number
        FROM acc_mpay_bordereaux_details
            INNER JOIN acc_invoices ON inv_invoice_id = mpaybd_invoice_id
            INNER JOIN acc_accounts ON a_account_id = inv_invoice_id
            INNER JOIN pol_policies_situations ON pols_policy_situation_id = inv_policy_situation_id
            LEFT JOIN pol_policies_accounts ON polacc_policy_id = pols_policy_id
        WHERE mpaybd_bordereau_id = @bordereau_id
        ORDER BY inv_invoice_id;
END
