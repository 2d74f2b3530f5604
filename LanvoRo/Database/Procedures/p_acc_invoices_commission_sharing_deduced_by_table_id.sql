-- For each invoice of the ids and each of its introducers, the commission shared with the
-- introducer that the client deduces from his payment (the introducers' values marked
-- commission_sharing_deduced), with the invoice's actor (the client).
CREATE PROCEDURE [dbo].[p_acc_invoices_commission_sharing_deduced_by_table_id]
    @table_id type_table_id READONLY
AS
BEGIN
    SET NOCOUNT ON

    SELECT v.invoice_id AS invoice_id, a.a_actor_id AS actor_id, v.introducer_id AS introducer_id, convert(decimal(18, 2), sum(v.value)) AS value
    FROM (SELECT invpolvi_invoice_id AS invoice_id, invpolvi_introducer_id AS introducer_id, invpolvi_value AS value
          FROM acc_invoices_policies_variables_introducers WHERE invpolvi_commission_sharing_deduced = 1
          UNION ALL
          SELECT invrisvi_invoice_id, invrisvi_introducer_id, invrisvi_value
          FROM acc_invoices_risks_variables_introducers WHERE invrisvi_commission_sharing_deduced = 1) v
    INNER JOIN @table_id t ON t.id = v.invoice_id
    INNER JOIN acc_accounts a ON a.a_account_id = v.invoice_id
    GROUP BY v.invoice_id, a.a_actor_id, v.introducer_id
END
