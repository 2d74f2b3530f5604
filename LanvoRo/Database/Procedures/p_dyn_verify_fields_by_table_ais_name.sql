-- The field names of @fields that md_fields does not describe for the table.
CREATE PROCEDURE [dbo].[p_dyn_verify_fields_by_table_ais_name]
    @table_name nvarchar(128),
    @fields AisStringNvarcharArray READONLY
AS
BEGIN
    SET NOCOUNT ON

    SELECT f.value AS name
    FROM @fields f
    WHERE NOT EXISTS (SELECT 1 FROM md_fields WHERE fld_table_name = @table_name AND fld_field_name = f.value)
END
