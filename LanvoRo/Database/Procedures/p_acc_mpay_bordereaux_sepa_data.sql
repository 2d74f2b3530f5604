-- One row per direct debit of the bordereau (columns as SepaSharp.SepaRouter reads them): the
-- creditor from the payment mode of the monthly payments, the debtor from the bank account and
-- mandate of the invoice's policy (named as the account's holder, else as the client).
CREATE PROCEDURE p_acc_mpay_bordereaux_sepa_data
    @bordereau_id int
AS
BEGIN
    SET NOCOUNT ON;

    SELECT pmt_creditor_name AS CdtrNm,
        pmt_creditor_identifier AS CdtrSchmeId,
        pmt_iban AS IBANlot,
        pmt_bic AS BIClot,
        a_currency_code AS devise_code,
        pmt_country_code AS Ctry,
        pmt_file_name AS Fichier,
        CONVERT(nvarchar(35), inv_invoice_id) AS EndToEndId,
        a_amount AS InstdAmt,
        polacc_mandate_reference AS MndtId,
        polacc_mandate_date AS DtOfSgntr,
        ISNULL(aacc_holder, adr_complete_name) AS DbtrNm,
        polacc_account_number AS DbtrIBAN,
        aacc_bic AS DbtrBIC,
        mpayb_reference AS RmtInf
    FROM acc_mpay_bordereaux
        INNER JOIN acc_mpay_bordereaux_details ON mpaybd_bordereau_id = mpayb_bordereau_id
        INNER JOIN acc_invoices ON inv_invoice_id = mpaybd_invoice_id
        INNER JOIN acc_accounts ON a_account_id = inv_invoice_id
        INNER JOIN act_actors ON act_actor_id = a_actor_id
        LEFT JOIN adr_addresses ON adr_address_id = act_address_id
        INNER JOIN pol_policies_situations ON pols_policy_situation_id = inv_policy_situation_id
        LEFT JOIN pol_policies_accounts ON polacc_policy_id = pols_policy_id
        LEFT JOIN act_accounts ON aacc_account_number = polacc_account_number
        LEFT JOIN nm_payment_modes ON pmt_monthly_payment = 1
    WHERE mpayb_bordereau_id = @bordereau_id
    ORDER BY inv_invoice_id;
END
