-- Stand-in for the ERP database's stored procedure (see README.md beside this file): puts a
-- purchase order on hold (@HoldType 1) or takes it off (0) (eDM_Postings, ledger POP). One row per
-- error (PONumber, ErrorCode, ErrorDesc), none when done.
CREATE PROCEDURE [dbo].[eDM_sp_POPlaceONHOLD]
    @PONumber varchar(17),
    @HoldType tinyint
AS
BEGIN
    SET NOCOUNT ON
    UPDATE [dbo].[eDM_Postings] SET [Hold] = @HoldType WHERE [Ledger] = 'POP' AND [ERPNumber] = @PONumber AND [Voided] = 0
    IF @@ROWCOUNT = 0
        SELECT CAST(@PONumber AS varchar(17)) AS [PONumber], 1 AS [ErrorCode], CAST('Purchase order ' + RTRIM(@PONumber) + ' is not open' AS varchar(91)) AS [ErrorDesc]
    ELSE
        SELECT CAST(NULL AS varchar(17)) AS [PONumber], 0 AS [ErrorCode], CAST(NULL AS varchar(91)) AS [ErrorDesc] WHERE 1 = 0
END
GO
