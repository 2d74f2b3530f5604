-- The policy situations whose ids are listed, with their policies, their complements, their risks
-- and the risks' complements, and the renewal types and splits.
CREATE PROCEDURE p_pol_policies_situations_get_for_renew
    @table_id type_table_id READONLY
AS
BEGIN
    SET NOCOUNT ON;

    SELECT * FROM pol_policies_situations WHERE pols_policy_situation_id IN (SELECT id FROM @table_id);
    SELECT * FROM pol_policies WHERE pol_policy_id IN (SELECT pols_policy_id FROM pol_policies_situations WHERE pols_policy_situation_id IN (SELECT id FROM @table_id));
    SELECT * FROM pol_cpl WHERE pcpl_situation_id IN (SELECT id FROM @table_id);
    SELECT * FROM ris_risks_situations WHERE riss_policy_situation_id IN (SELECT id FROM @table_id);
    SELECT ris_cpl.* FROM ris_cpl INNER JOIN ris_risks_situations ON rcpl_situation_id = riss_risk_situation_id WHERE riss_policy_situation_id IN (SELECT id FROM @table_id);
    SELECT * FROM nm_pol_renew_types;
    SELECT * FROM nm_pol_renew_types_split;
END
