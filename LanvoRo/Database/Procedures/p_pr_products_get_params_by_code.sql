-- The parameters of a product that its calculation reads, for a branch: the product, its row of
-- the branch (rating workbook), its variables, its family, and the policy (pol_cpl) and risk
-- (ris_cpl) complement fields of the family's scenarios, and the variables' taxes of the branch
-- with their rate and their id (acc_taxes).
CREATE PROCEDURE p_pr_products_get_params_by_code
    @product_code nvarchar(20),
    @branch_id int
AS
BEGIN
    SET NOCOUNT ON;

    SELECT * FROM pr_products WHERE prd_product_code = @product_code;
    SELECT * FROM pr_products_branches WHERE prdb_product_code = @product_code AND prdb_branch_id = @branch_id;
    SELECT * FROM pr_products_variables WHERE prdv_product_code = @product_code;
    SELECT pr_families.* FROM pr_families INNER JOIN pr_products ON prd_family_code = pf_family_code WHERE prd_product_code = @product_code;
    SELECT dyn_scenarios_fields.* FROM dyn_scenarios_fields
        INNER JOIN pr_families ON scf_scen_code = pf_policy_scen_code
        INNER JOIN pr_products ON prd_family_code = pf_family_code
        WHERE prd_product_code = @product_code AND scf_table_name = 'pol_cpl';
    SELECT dyn_scenarios_fields.* FROM dyn_scenarios_fields
        INNER JOIN pr_families ON scf_scen_code = pf_risk_scen_code
        INNER JOIN pr_products ON prd_family_code = pf_family_code
        WHERE prd_product_code = @product_code AND scf_table_name = 'ris_cpl';
    SELECT pr_products_variables_taxes.*, tax_tax_id, nmtax_rate FROM pr_products_variables_taxes
        INNER JOIN nm_taxes ON nmtax_tax_code = prdvt_tax_code
        INNER JOIN acc_taxes ON tax_tax_code = prdvt_tax_code
        WHERE prdvt_product_code = @product_code AND prdvt_branch_id = @branch_id;
END
