-- The labels of values of linked table fields (MelvoRix, word fusion): for each table, field
-- (without the prefix of its table) and value given, the labels of the value in the link table of
-- the field (md_fields.fld_link_table_name, md_link_values); a value without label gives no row.
CREATE PROCEDURE [dbo].[p_fields_linked_tables_values]
    @fields_names_codes type_table_name_field_name_field_value READONLY
AS
BEGIN
    SET NOCOUNT ON

    SELECT v.table_name AS fld_table_name, v.field_name AS fld_field_name, v.field_value, lval_l1, lval_l2, lval_l3
    FROM @fields_names_codes v
    INNER JOIN md_tables ON tbl_table_name = v.table_name
    INNER JOIN md_fields ON fld_table_name = v.table_name AND fld_field_name = tbl_prefix + '_' + v.field_name
    INNER JOIN md_link_values ON lval_link_table_name = fld_link_table_name AND lval_value = v.field_value
END
