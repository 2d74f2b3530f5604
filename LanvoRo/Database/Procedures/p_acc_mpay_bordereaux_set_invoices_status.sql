-- Gives the invoices of the bordereau whose monthly payment status is like @from_monthly_payment_status_code
-- the status @to_monthly_payment_status_code; the status they had is kept in the bordereau's details.
CREATE PROCEDURE p_acc_mpay_bordereaux_set_invoices_status
    @bordereau_id int,
    @from_monthly_payment_status_code nvarchar(10),
    @to_monthly_payment_status_code nvarchar(10)
AS
BEGIN
    SET NOCOUNT ON;

    UPDATE acc_mpay_bordereaux_details
    SET mpaybd_monthly_payment_status_code = (SELECT inv_monthly_payment_status_code FROM acc_invoices WHERE inv_invoice_id = mpaybd_invoice_id)
    WHERE mpaybd_bordereau_id = @bordereau_id
        AND mpaybd_invoice_id IN (SELECT inv_invoice_id FROM acc_invoices WHERE ISNULL(inv_monthly_payment_status_code, '') LIKE @from_monthly_payment_status_code);

    UPDATE acc_invoices
    SET inv_monthly_payment_status_code = @to_monthly_payment_status_code
    WHERE inv_invoice_id IN (SELECT mpaybd_invoice_id FROM acc_mpay_bordereaux_details WHERE mpaybd_bordereau_id = @bordereau_id)
        AND ISNULL(inv_monthly_payment_status_code, '') LIKE @from_monthly_payment_status_code;
END
