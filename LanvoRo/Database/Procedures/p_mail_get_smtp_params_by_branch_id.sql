-- The SMTP server of a branch (act_branches.br_smtpserver_code): one nm_smtp_servers row, or none
-- when the branch has no server.
CREATE PROCEDURE [dbo].[p_mail_get_smtp_params_by_branch_id]
    @branch_id int
AS
BEGIN
    SET NOCOUNT ON

    SELECT smtp_smtpserver_code, smtp_l1, smtp_lx, smtp_l2, smtp_l3, smtp_host, smtp_username, smtp_password, smtp_port
    FROM act_branches
    INNER JOIN nm_smtp_servers ON smtp_smtpserver_code = br_smtpserver_code
    WHERE br_actor_id = @branch_id
END
