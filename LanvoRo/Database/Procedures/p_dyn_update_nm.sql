-- Run by the parameter export (EXPORT_IMPORT_PARAMETERS Export) before the parameters are read.
-- It takes no parameter and returns nothing; what it brings up to date is not in the code that
-- calls it, so it changes nothing here.
CREATE PROCEDURE [dbo].[p_dyn_update_nm]
AS
BEGIN
    SET NOCOUNT ON
END
