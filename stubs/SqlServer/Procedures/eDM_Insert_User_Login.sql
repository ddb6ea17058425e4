-- Stand-in for the ERP database's stored procedure (see ../README.md): logs one sign-in attempt
-- of @user in eDM_User_Login, with the time and whether the password was right (@pass 1) or
-- not (0).
CREATE PROCEDURE [dbo].[eDM_Insert_User_Login]
    @user varchar(15),
    @pass tinyint
AS
BEGIN
    SET NOCOUNT ON

    INSERT INTO [dbo].[eDM_User_Login] ([USERID], [LoginDate], [Pass])
    VALUES (@user, GETDATE(), @pass)

    RETURN 0
END
GO
