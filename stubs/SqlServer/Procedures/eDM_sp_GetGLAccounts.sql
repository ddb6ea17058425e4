-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the active
-- accounts (GL00100): number, index and description.
CREATE PROCEDURE [dbo].[eDM_sp_GetGLAccounts]
    @COMPANY varchar(5) = NULL,
    @USERID varchar(15) = NULL,
    @STYPE smallint = 0
AS
BEGIN
    SET NOCOUNT ON
    SELECT [ACTINDX], [ACTNUMST], [ACTDESCR], [ACTNUMBR_1], [ACTNUMBR_2], [ACTNUMBR_3], [ACTNUMBR_4], [ACTNUMBR_5],
           [ACTNUMBR_6], [ACTNUMBR_7], [ACTNUMBR_8], [ACTNUMBR_9] FROM [dbo].[GL00100] WHERE [ACTIVE] = 1 ORDER BY [ACTNUMST]
END
GO
