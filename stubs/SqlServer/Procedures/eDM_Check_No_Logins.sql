-- Stand-in for the ERP database's stored procedure (see README.md beside this file): whether @user
-- has used up the sign-ins allowed: TooManyLogins 1 after three failed attempts in a row since the
-- last good one (eDM_User_Login), else 0.
CREATE PROCEDURE [dbo].[eDM_Check_No_Logins]
    @user varchar(15)
AS
BEGIN
    SET NOCOUNT ON
    SELECT CASE WHEN COUNT(*) >= 3 THEN 1 ELSE 0 END AS [TooManyLogins] FROM [dbo].[eDM_User_Login]
        WHERE [USERID] = @user AND [Pass] = 0
          AND [LoginDate] > ISNULL((SELECT MAX(g.[LoginDate]) FROM [dbo].[eDM_User_Login] g WHERE g.[USERID] = @user AND g.[Pass] = 1), '19000101')
END
GO
