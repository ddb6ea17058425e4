-- Stand-in for the ERP database's stored procedure (see README.md beside this file): clears the
-- requisition e-mails @user stored for sending (eDM00042) before a new round; success 1 when done.
CREATE PROCEDURE [dbo].[eDM_Delete_Stored_Emails_Reqs]
    @user char(15)
AS
BEGIN
    SET NOCOUNT ON
    DELETE FROM [dbo].[eDM00042] WHERE [eDM_User_ID] = @user
    SELECT CASE WHEN @@ERROR = 0 THEN 1 ELSE 0 END AS [success]
END
GO
