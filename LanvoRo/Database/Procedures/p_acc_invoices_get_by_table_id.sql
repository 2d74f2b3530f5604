-- The accounts of the ids, with the invoices among them (invoice id = account id).
CREATE PROCEDURE [dbo].[p_acc_invoices_get_by_table_id]
    @table_id type_table_id READONLY
AS
BEGIN
    SET NOCOUNT ON

    SELECT a.* FROM acc_accounts a INNER JOIN @table_id t ON t.id = a.a_account_id
    SELECT i.* FROM acc_invoices i INNER JOIN @table_id t ON t.id = i.inv_invoice_id
END
