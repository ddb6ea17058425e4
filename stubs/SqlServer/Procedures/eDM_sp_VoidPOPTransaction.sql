-- Stand-in for the ERP database's stored procedure (see README.md beside this file): voids a
-- purchase order in the ERP (its posting rows) unless something was received on it. Returns one
-- row per error (ErrorDesc), none when it was voided.
CREATE PROCEDURE [dbo].[eDM_sp_VoidPOPTransaction]
    @UserID varchar(15),
    @PONUMBER varchar(17)
AS
BEGIN
    SET NOCOUNT ON
    IF NOT EXISTS (SELECT 1 FROM [dbo].[eDM_Postings] WHERE [Ledger] = 'POP' AND [ERPNumber] = @PONUMBER AND [Voided] = 0)
        SELECT CAST(@PONUMBER AS varchar(17)) AS [PONUMBER], CAST('Purchase order ' + RTRIM(@PONUMBER) + ' is not open' AS varchar(255)) AS [ErrorDesc]
    ELSE IF EXISTS (SELECT 1 FROM [dbo].[eDM_Receipts] WHERE [PONUMBER] = @PONUMBER)
        SELECT CAST(@PONUMBER AS varchar(17)) AS [PONUMBER], CAST('Purchase order ' + RTRIM(@PONUMBER) + ' has receipts' AS varchar(255)) AS [ErrorDesc]
    ELSE
    BEGIN
        UPDATE [dbo].[eDM_Postings] SET [Voided] = 1 WHERE [Ledger] = 'POP' AND [ERPNumber] = @PONUMBER
        DELETE FROM [dbo].[eDM_Receivings_TEMP] WHERE [PONUMBER] = @PONUMBER
        SELECT CAST(NULL AS varchar(17)) AS [PONUMBER], CAST(NULL AS varchar(255)) AS [ErrorDesc] WHERE 1 = 0
    END
END
GO
