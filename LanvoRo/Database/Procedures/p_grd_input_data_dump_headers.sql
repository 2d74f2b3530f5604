-- Grid of the input data dump headers of one type ('%' for all).
CREATE PROCEDURE [dbo].[p_grd_input_data_dump_headers]
    @type_code nvarchar(20)
AS
BEGIN
    SET NOCOUNT ON

    SELECT iddh_header_id, iddh_type_code, iddh_name, iddh_last_update
    FROM input_data_dump_header
    WHERE @type_code = '%' OR iddh_type_code = @type_code
    ORDER BY iddh_header_id
END
