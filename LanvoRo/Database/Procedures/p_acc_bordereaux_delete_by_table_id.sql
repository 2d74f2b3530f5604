-- Deletes the bordereaux whose ids (their accounts' ids) are listed, with their details and their
-- account.
CREATE PROCEDURE p_acc_bordereaux_delete_by_table_id
    @table_id type_table_id READONLY
AS
BEGIN
    SET NOCOUNT ON;

    DELETE FROM acc_bordereaux_variables_commission_taxes WHERE bdrvct_bordereau_id IN (SELECT id FROM @table_id);
    DELETE FROM acc_bordereaux_variables_taxes WHERE bdrvt_bordereau_id IN (SELECT id FROM @table_id);
    DELETE FROM acc_bordereaux_variables WHERE bdrv_bordereau_id IN (SELECT id FROM @table_id);
    DELETE FROM acc_bordereaux_details WHERE bdrd_bordereau_id IN (SELECT id FROM @table_id);
    DELETE FROM acc_bordereaux_products WHERE bdrp_bordereau_id IN (SELECT id FROM @table_id);
    DELETE FROM acc_bordereaux_companies WHERE bdrcie_bordereau_id IN (SELECT id FROM @table_id);
    DELETE FROM acc_bordereaux WHERE bdr_bordereau_id IN (SELECT id FROM @table_id);
    DELETE FROM acc_accounts WHERE a_account_id IN (SELECT id FROM @table_id);
END
