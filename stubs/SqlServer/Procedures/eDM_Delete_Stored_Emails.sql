-- Stand-in for the ERP database's stored procedure (see README.md beside this file): clears the
-- invoice e-mails of @user's last round before a new one (eDM00041_vw, those @user stored, and
-- eDM00063, those already sent); success 1.
CREATE PROCEDURE [dbo].[eDM_Delete_Stored_Emails]
    @user char(15)
AS
BEGIN
    SET NOCOUNT ON
    DELETE FROM [dbo].[eDM00041_vw] WHERE [eDM_User_ID] = @user
    DELETE FROM [dbo].[eDM00063] WHERE [USERID] = @user AND [eDM_Email_Sent] = 1
    SELECT CASE WHEN @@ERROR = 0 THEN 1 ELSE 0 END AS [success]
END
GO
