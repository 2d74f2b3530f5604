-- Deletes the transactions bordereaux listed with their accounts, companies, details, introducers
-- and departments.
CREATE PROCEDURE p_acc_trn_bordereaux_delete_by_table_id
    @table_id type_table_id READONLY
AS
BEGIN
    SET NOCOUNT ON;

    DELETE FROM acc_trn_bordereaux_accounts WHERE trnbacc_bordereau_id IN (SELECT id FROM @table_id);
    DELETE FROM acc_trn_bordereaux_companies WHERE trnbcie_bordereau_id IN (SELECT id FROM @table_id);
    DELETE FROM acc_trn_bordereaux_details WHERE trnbd_bordereau_id IN (SELECT id FROM @table_id);
    DELETE FROM acc_trn_bordereaux_introducers WHERE trnbint_bordereau_id IN (SELECT id FROM @table_id);
    DELETE FROM acc_trn_bordereaux_departments WHERE trnbdep_bordereau_id IN (SELECT id FROM @table_id);
    DELETE FROM acc_trn_bordereaux WHERE trnb_bordereau_id IN (SELECT id FROM @table_id);
END
