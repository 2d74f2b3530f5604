-- The account of an advance and its acc_advances row.
CREATE PROCEDURE [dbo].[p_acc_advance_get_by_id]
    @account_id int
AS
BEGIN
    SET NOCOUNT ON

    SELECT * FROM acc_accounts WHERE a_account_id = @account_id
    SELECT * FROM acc_advances WHERE adv_advance_id = @account_id
END
