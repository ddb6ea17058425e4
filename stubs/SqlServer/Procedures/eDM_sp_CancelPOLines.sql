-- Stand-in for the ERP database's stored procedure (see README.md beside this file): cancels the
-- lines of a purchase order that are not received in full (eDM_Postings, ledger POP: Status 5).
-- Returns one row per line that could not be (PONumber, ORD, ErrorCode, ErrorDesc): received in full.
CREATE PROCEDURE [dbo].[eDM_sp_CancelPOLines]
    @PONumber varchar(17)
AS
BEGIN
    SET NOCOUNT ON
    SELECT [ORD], [QUANTITY], ISNULL((SELECT SUM(r.[QTYReceived]) FROM [dbo].[eDM_Receipts] r WHERE r.[PONUMBER] = p.[ERPNumber] AND r.[PO_ORD] = p.[ORD]), 0) AS [Received]
        INTO #lines FROM [dbo].[eDM_Postings] p WHERE [Ledger] = 'POP' AND [ERPNumber] = @PONumber AND [Voided] = 0
    UPDATE [dbo].[eDM_Postings] SET [Status] = 5
        WHERE [Ledger] = 'POP' AND [ERPNumber] = @PONumber AND [ORD] IN (SELECT [ORD] FROM #lines WHERE [Received] < [QUANTITY])
    SELECT CAST(@PONumber AS varchar(17)) AS [PONumber], [ORD], 1 AS [ErrorCode], CAST('Line ' + CAST([ORD] AS varchar(10)) + ' is received' AS varchar(255)) AS [ErrorDesc]
        FROM #lines WHERE [Received] >= [QUANTITY]
    DROP TABLE #lines
END
GO
