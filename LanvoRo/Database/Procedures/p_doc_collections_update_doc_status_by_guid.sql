-- Status of a mailed document (M to mail again, S sent) with the error of its send, if any, in
-- dcd_obs. Document id -1 stands for every document of the mailing (the SMTP client could not be
-- set up).
CREATE PROCEDURE [dbo].[p_doc_collections_update_doc_status_by_guid]
    @document_id int,
    @guid nvarchar(50),
    @status_code nvarchar(2),
    @execution_utc_date datetime,
    @error nvarchar(512)
AS
BEGIN
    SET NOCOUNT ON

    UPDATE doc_collections_docs
    SET dcd_status_code = @status_code,
        dcd_mail_utc_date = @execution_utc_date,
        dcd_obs = CASE WHEN @error = '' THEN NULL ELSE @error END
    WHERE dcd_mail_guid = @guid
      AND (@document_id = -1 OR dcd_document_id = @document_id)
END
