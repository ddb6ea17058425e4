-- Stand-in for the ERP database's stored procedure (see README.md beside this file): brings a
-- purchase order's status up to date with its receipts (eDM_Postings, ledger POP): a line received
-- in full becomes received (4), the others released (2); cancelled lines (5) stay.
CREATE PROCEDURE [dbo].[eDM_Change_Status_PO]
    @PONumber char(17)
AS
BEGIN
    SET NOCOUNT ON
    UPDATE [dbo].[eDM_Postings] SET [Status] = CASE WHEN [QUANTITY] <= ISNULL((SELECT SUM(r.[QTYReceived]) FROM [dbo].[eDM_Receipts] r
            WHERE r.[PONUMBER] = [eDM_Postings].[ERPNumber] AND r.[PO_ORD] = [eDM_Postings].[ORD]), 0) THEN 4 ELSE 2 END
        WHERE [Ledger] = 'POP' AND [ERPNumber] = @PONumber AND [Status] <> 5
    RETURN 0
END
GO
