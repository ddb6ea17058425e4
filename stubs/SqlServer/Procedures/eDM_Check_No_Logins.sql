-- Stand-in for the ERP database's stored procedure (see ../README.md): whether the user has used
-- up the sign-in attempts allowed (TooManyLogins 1) from the log that eDM_Insert_User_Login
-- writes: three failed attempts in the last 15 minutes, after the user's last successful one.
CREATE PROCEDURE [dbo].[eDM_Check_No_Logins]
    @user varchar(15)
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @LastPass datetime
    DECLARE @Failed int

    SELECT @LastPass = MAX([LoginDate]) FROM [dbo].[eDM_User_Login]
        WHERE [USERID] = @user AND [Pass] = 1
    SELECT @Failed = COUNT(*) FROM [dbo].[eDM_User_Login]
        WHERE [USERID] = @user AND [Pass] = 0
          AND [LoginDate] > DATEADD(minute, -15, GETDATE())
          AND (@LastPass IS NULL OR [LoginDate] > @LastPass)

    SELECT CASE WHEN @Failed >= 3 THEN 1 ELSE 0 END AS [TooManyLogins]
    RETURN 0
END
GO
