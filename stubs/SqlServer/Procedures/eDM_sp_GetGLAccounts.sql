-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the active
-- accounts (GL00100): number, index and description.
CREATE PROCEDURE [dbo].[eDM_sp_GetGLAccounts]
    @COMPANY varchar(5) = NULL,
    @USERID varchar(15) = NULL,
    @STYPE smallint = 0
AS
BEGIN
    SET NOCOUNT ON
    SELECT [ACTINDX], [ACTNUMST], [ACTDESCR] FROM [dbo].[GL00100] WHERE [ACTIVE] = 1 ORDER BY [ACTNUMST]
END
GO
