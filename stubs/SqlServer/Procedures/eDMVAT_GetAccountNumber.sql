-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the account
-- number of an account index (GL00100).
CREATE PROCEDURE [dbo].[eDMVAT_GetAccountNumber]
    @INTERID varchar(5),
    @ACTINDX int,
    @AcctNumber varchar(200) OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    SELECT @AcctNumber = RTRIM([ACTNUMST]) FROM [dbo].[GL00100] WHERE [ACTINDX] = @ACTINDX
    SET @AcctNumber = ISNULL(@AcctNumber, '')
    RETURN 0
END
GO
