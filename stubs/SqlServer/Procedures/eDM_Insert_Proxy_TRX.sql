-- Stand-in for the ERP database's stored procedure (see README.md beside this file): logs what
-- @ProxyU did on @user's behalf to document @Vchr (eDM_ProxyLog).
CREATE PROCEDURE [dbo].[eDM_Insert_Proxy_TRX]
    @Vchr varchar(21),
    @user varchar(15),
    @ProxyU varchar(15),
    @comp varchar(5),
    @comment varchar(500)
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO [dbo].[eDM_ProxyLog] ([Vchr], [USERID], [ProxyUser], [INTERID], [Comment], [DateTimeEntered])
    VALUES (@Vchr, @user, @ProxyU, @comp, ISNULL(@comment, ''), GETDATE())
    RETURN 0
END
GO
