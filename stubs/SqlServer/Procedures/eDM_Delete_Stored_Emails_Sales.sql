-- Stand-in for the ERP database's stored procedure (see README.md beside this file): clears the
-- sales document e-mails @user stored for sending (eDM00044) before a new round; success 1 when done.
CREATE PROCEDURE [dbo].[eDM_Delete_Stored_Emails_Sales]
    @user char(15)
AS
BEGIN
    SET NOCOUNT ON
    DELETE FROM [dbo].[eDM00044] WHERE [eDM_User_ID] = @user
    SELECT CASE WHEN @@ERROR = 0 THEN 1 ELSE 0 END AS [success]
END
GO
