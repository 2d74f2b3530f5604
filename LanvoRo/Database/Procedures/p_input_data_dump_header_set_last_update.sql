-- Stamps the headers with the moment of their last save.
CREATE PROCEDURE [dbo].[p_input_data_dump_header_set_last_update]
    @header_ids AisInt32Array READONLY
AS
BEGIN
    SET NOCOUNT ON

    UPDATE input_data_dump_header
    SET iddh_last_update = GETUTCDATE()
    WHERE iddh_header_id IN (SELECT value FROM @header_ids)
END
