-- The accounts listed (bordereaux accounts, claims bordereaux accounts) with the bordereaux and
-- claims bordereaux rows they belong to, to be settled by one payment.
CREATE PROCEDURE p_acc_account_actors_by_table_id
    @table_id type_table_id READONLY
AS
BEGIN
    SET NOCOUNT ON;

    SELECT a.* FROM acc_accounts a WHERE a.a_account_id IN (SELECT id FROM @table_id);
    SELECT b.* FROM acc_bordereaux b WHERE b.bdr_bordereau_id IN (SELECT id FROM @table_id);
    SELECT c.* FROM acc_cl_bordereaux_accounts c WHERE c.clba_account_id IN (SELECT id FROM @table_id);
END
