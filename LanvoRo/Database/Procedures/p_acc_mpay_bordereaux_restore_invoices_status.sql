-- Gives the invoices of a cancelled bordereau back the monthly payment status they had before it
-- was sent.
CREATE PROCEDURE p_acc_mpay_bordereaux_restore_invoices_status
    @bordereau_id int
AS
BEGIN
    SET NOCOUNT ON;

    UPDATE acc_invoices
    SET inv_monthly_payment_status_code = (SELECT mpaybd_monthly_payment_status_code FROM acc_mpay_bordereaux_details
        WHERE mpaybd_bordereau_id = @bordereau_id AND mpaybd_invoice_id = inv_invoice_id)
    WHERE inv_invoice_id IN (SELECT mpaybd_invoice_id FROM acc_mpay_bordereaux_details WHERE mpaybd_bordereau_id = @bordereau_id);
END
