-- The accounts and the invoices of the bordereau's invoices, to be lettered and marked.
CREATE PROCEDURE p_acc_mpay_bordereaux_get_invoices
    @bordereau_id int
AS
BEGIN
    SET NOCOUNT ON;

    SELECT a.* FROM acc_accounts a
    WHERE a.a_account_id IN (SELECT mpaybd_invoice_id FROM acc_mpay_bordereaux_details WHERE mpaybd_bordereau_id = @bordereau_id);

    SELECT i.* FROM acc_invoices i
    WHERE i.inv_invoice_id IN (SELECT mpaybd_invoice_id FROM acc_mpay_bordereaux_details WHERE mpaybd_bordereau_id = @bordereau_id);
END
