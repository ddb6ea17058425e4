-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the account
-- number (GL00100) an expense type posts to (eDME0002).
CREATE PROCEDURE [dbo].[eDM_sp_GetExpenseTypeAccount]
    @COMPANY varchar(5),
    @EXPTYPE varchar(15),
    @EMPID varchar(15)
AS
BEGIN
    SET NOCOUNT ON
    SELECT CAST(RTRIM(g.[ACTNUMST]) AS varchar(29)) AS [acctNo]
        FROM [dbo].[eDME0002] t JOIN [dbo].[GL00100] g ON g.[ACTINDX] = t.[ACTINDX]
        WHERE t.[eDM_ExpenseType_ID] = @EXPTYPE
END
GO
