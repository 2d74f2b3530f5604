-- The policy situation (or all the situations of its policy), its policy, the introducers of the
-- situations returned and, when asked, the invoices of the situation.
CREATE PROCEDURE [dbo].[p_pol_policies_situation_invoice_unit_rate_data]
    @policy_situation_id int,
    @return_all_policy_situations bit,
    @return_policy_situation_invoices_list bit
AS
BEGIN
    SET NOCOUNT ON

    DECLARE @policy_id int
    SELECT @policy_id = pols_policy_id FROM pol_policies_situations WHERE pols_policy_situation_id = @policy_situation_id

    SELECT * FROM pol_policies_situations
    WHERE pols_policy_situation_id = @policy_situation_id OR (@return_all_policy_situations = 1 AND pols_policy_id = @policy_id)

    SELECT * FROM pol_policies WHERE pol_policy_id = @policy_id

    SELECT si.* FROM pol_policies_situations_introducers si
    INNER JOIN pol_policies_situations s ON s.pols_policy_situation_id = si.polsi_policy_situation_id
    WHERE s.pols_policy_situation_id = @policy_situation_id OR (@return_all_policy_situations = 1 AND s.pols_policy_id = @policy_id)

    IF @return_policy_situation_invoices_list = 1
        SELECT * FROM acc_invoices WHERE inv_policy_situation_id = @policy_situation_id
END
