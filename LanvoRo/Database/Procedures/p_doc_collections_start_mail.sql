-- Starts the mailing of documents of collections (@table_id: the documents' ids). A document is
-- mailed when it is in status M (to mail) and has a mail template (nm_mails), a document object
-- (obj_objects) and a recipient (dcd_actor_id) whose address has a mail. Those get the mailing's
-- guid and moment and come back with their object, the recipient's address and the template's
-- sender, copy, subjects and bodies; the mails are written in the language of the user who starts
-- the mailing (@language_code). The others keep their status and get in dcd_obs the key of the
-- first condition they miss (@error_mail_status_code, @error_mail_template,
-- @error_mail_object_id, @error_mail_addr). @error_mail_auth, the key for a sender that may not
-- send, has no condition here: the sender is the template's.
CREATE PROCEDURE [dbo].[p_doc_collections_start_mail]
    @table_id type_table_id READONLY,
    @guid nvarchar(50),
    @execution_utc_date datetime,
    @language_code nvarchar(2),
    @error_mail_template nvarchar(100),
    @error_mail_status_code nvarchar(100),
    @error_mail_object_id nvarchar(100),
    @error_mail_addr nvarchar(100),
    @error_mail_auth nvarchar(100)
AS
BEGIN
    SET NOCOUNT ON

    UPDATE doc_collections_docs
    SET dcd_obs = CASE
            WHEN dcd_status_code <> 'M' THEN @error_mail_status_code
            WHEN dcd_mail_code IS NULL THEN @error_mail_template
            WHEN NOT EXISTS (SELECT 1 FROM obj_objects WHERE obj_object_id = dcd_object_id) THEN @error_mail_object_id
            WHEN NOT EXISTS (SELECT 1 FROM act_actors INNER JOIN adr_addresses ON adr_address_id = act_address_id
                             WHERE act_actor_id = dcd_actor_id AND adr_mail <> '') THEN @error_mail_addr
            ELSE NULL END
    WHERE dcd_document_id IN (SELECT id FROM @table_id)

    UPDATE doc_collections_docs
    SET dcd_mail_guid = @guid,
        dcd_mail_utc_date = @execution_utc_date
    WHERE dcd_document_id IN (SELECT id FROM @table_id)
      AND dcd_obs IS NULL

    SELECT dcd_collection_id, dcd_document_id, dcd_mail_guid, dcd_output_type_code,
        @language_code AS lng_language_code,
        obj_object_id, obj_is_compressed, obj_compression_type, obj_binary,
        act_internal_reference,
        mail_from, mail_from_display, mail_cc, mail_cc_display,
        mail_subject_l1, mail_subject_l2, mail_subject_l3, mail_body_l1, mail_body_l2, mail_body_l3,
        adr_mail, adr_complete_name
    FROM doc_collections_docs
    INNER JOIN obj_objects ON obj_object_id = dcd_object_id
    INNER JOIN act_actors ON act_actor_id = dcd_actor_id
    INNER JOIN adr_addresses ON adr_address_id = act_address_id
    INNER JOIN nm_mails ON mail_mail_code = dcd_mail_code
    WHERE dcd_mail_guid = @guid
    ORDER BY dcd_document_id
END
