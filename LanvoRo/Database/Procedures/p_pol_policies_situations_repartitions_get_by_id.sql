-- The companies' shares of a policy situation.
CREATE PROCEDURE [dbo].[p_pol_policies_situations_repartitions_get_by_id]
    @policy_situation_id int
AS
BEGIN
    SET NOCOUNT ON

    SELECT * FROM pol_policies_situations_repartitions WHERE polsr_policy_situation_id = @policy_situation_id
END
