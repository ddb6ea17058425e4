-- Stand-in for the ERP database's stored procedure (see README.md beside this file): receives
-- @UserID's selected lines of the receiving list (QUANTITY now received, up to what is still
-- open) into the ERP as receipts (eDM_Receipts, 'RCT' and nine digits, one receipt a purchase
-- order, the vendor's document number and date as entered), then drops them from the list.
-- Returns one row per error (ErrorDesc), none when all were received.
CREATE PROCEDURE [dbo].[eDM_sp_ReceivePOPTransaction]
    @UserID varchar(15)
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @PO varchar(17), @Last int, @Receipt varchar(17)
    SELECT t.[PONUMBER], t.[PO_ORD], CAST('Line ' + CAST(t.[PO_ORD] AS varchar(10)) + ' of ' + RTRIM(t.[PONUMBER])
            + ' receives more than is open' AS varchar(255)) AS [ErrorDesc] INTO #errors
        FROM [dbo].[eDM_Receivings_TEMP] t JOIN [dbo].[eDM_Postings] p ON p.[Ledger] = 'POP' AND p.[ERPNumber] = t.[PONUMBER] AND p.[ORD] = t.[PO_ORD]
        WHERE t.[USERID] = @UserID AND t.[Selected] = 1
          AND t.[QUANTITY] > p.[QUANTITY] - ISNULL((SELECT SUM(r.[QTYReceived]) FROM [dbo].[eDM_Receipts] r WHERE r.[PONUMBER] = t.[PONUMBER] AND r.[PO_ORD] = t.[PO_ORD]), 0)
    SELECT DISTINCT [PONUMBER] INTO #orders FROM [dbo].[eDM_Receivings_TEMP] t
        WHERE [USERID] = @UserID AND [Selected] = 1 AND [QUANTITY] > 0
          AND NOT EXISTS (SELECT 1 FROM #errors e WHERE e.[PONUMBER] = t.[PONUMBER] AND e.[PO_ORD] = t.[PO_ORD])
    WHILE EXISTS (SELECT 1 FROM #orders)
    BEGIN
        SELECT TOP (1) @PO = [PONUMBER] FROM #orders ORDER BY [PONUMBER]
        SELECT @Last = MAX(CAST(SUBSTRING([POPRCTNM], 4, 14) AS int)) FROM [dbo].[eDM_Receipts]
        SET @Receipt = 'RCT' + RIGHT('000000000' + CAST(ISNULL(@Last, 0) + 1 AS varchar(10)), 9)
        INSERT INTO [dbo].[eDM_Receipts] ([POPRCTNM], [RCPTLNNM], [PONUMBER], [PO_ORD], [QTYReceived], [VendorDocNumber], [ReceiptDate], [USERID], [INTERID])
        SELECT @Receipt, ROW_NUMBER() OVER (ORDER BY t.[PO_ORD]), t.[PONUMBER], t.[PO_ORD], t.[QUANTITY], t.[VendorDocNumber], t.[ReceiptDate], @UserID, t.[INTERID]
            FROM [dbo].[eDM_Receivings_TEMP] t WHERE t.[USERID] = @UserID AND t.[Selected] = 1 AND t.[QUANTITY] > 0 AND t.[PONUMBER] = @PO
              AND NOT EXISTS (SELECT 1 FROM #errors e WHERE e.[PONUMBER] = t.[PONUMBER] AND e.[PO_ORD] = t.[PO_ORD])
        DELETE FROM [dbo].[eDM_Receivings_TEMP] WHERE [USERID] = @UserID AND [Selected] = 1 AND [PONUMBER] = @PO
            AND NOT EXISTS (SELECT 1 FROM #errors e WHERE e.[PONUMBER] = [eDM_Receivings_TEMP].[PONUMBER] AND e.[PO_ORD] = [eDM_Receivings_TEMP].[PO_ORD])
        DELETE FROM #orders WHERE [PONUMBER] = @PO
    END
    SELECT [PONUMBER], [PO_ORD], [ErrorDesc] FROM #errors
    DROP TABLE #errors
    DROP TABLE #orders
END
GO
