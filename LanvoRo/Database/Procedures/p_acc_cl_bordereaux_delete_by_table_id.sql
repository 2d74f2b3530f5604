-- Deletes the claims bordereaux listed, with their companies, variables and the client accounts
-- they created.
CREATE PROCEDURE p_acc_cl_bordereaux_delete_by_table_id
    @table_id type_table_id READONLY
AS
BEGIN
    SET NOCOUNT ON;

    DECLARE @accounts TABLE (id int);
    INSERT INTO @accounts (id) SELECT clba_account_id FROM acc_cl_bordereaux_accounts WHERE clba_bordereau_id IN (SELECT id FROM @table_id);

    DELETE FROM acc_cl_bordereaux_accounts_details WHERE clbad_bordereau_id IN (SELECT id FROM @table_id);
    DELETE FROM acc_cl_bordereaux_accounts WHERE clba_bordereau_id IN (SELECT id FROM @table_id);
    DELETE FROM acc_accounts WHERE a_account_id IN (SELECT id FROM @accounts);
    DELETE FROM acc_cl_bordereaux_companies WHERE clbcie_bordereau_id IN (SELECT id FROM @table_id);
    DELETE FROM acc_cl_bordereaux_variables WHERE clbvar_bordereau_id IN (SELECT id FROM @table_id);
    DELETE FROM acc_cl_bordereaux WHERE clb_bordereau_id IN (SELECT id FROM @table_id);
END
