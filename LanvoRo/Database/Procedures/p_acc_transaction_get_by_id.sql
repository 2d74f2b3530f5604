-- The account of a transaction and its acc_transactions row (BOAffectations reloads the
-- transaction it has just written).
CREATE PROCEDURE [dbo].[p_acc_transaction_get_by_id]
    @account_id int
AS
BEGIN
    SET NOCOUNT ON

    SELECT * FROM acc_accounts WHERE a_account_id = @account_id
    SELECT * FROM acc_transactions WHERE atrn_transaction_id = @account_id
END
