-- Stand-in for the ERP database's stored procedure (see README.md beside this file): posts a sales
-- document that is ready for the ERP (Status 2) into sales order processing as one document of
-- the sales set-up's document ID (eDM_SalesSetup, SOP40200), numbered by that document ID's next
-- number (which moves on). The posting is recorded in eDM_Postings (ledger SOP, a row a line),
-- each line is linked to it in eDM_SalesSOPLink and the sales document becomes processed
-- (Status 4). Returns one row per error (SaleID, ErrorCode, ErrorDesc), none when it was posted;
-- the errors are also kept in eDM_ProcessingErrors (DocumentType 'Sale', the document's earlier
-- ones cleared), where the approval screens read them.
CREATE PROCEDURE [dbo].[eDM_sp_InsertSalesAsSOPTransaction]
    @SalesID varchar(21)
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @Status int, @DocID char(15), @Number varchar(21), @Digits int
    DELETE FROM [dbo].[eDM_ProcessingErrors] WHERE [VoucherNumber] = @SalesID AND [DocumentType] = 'Sale'
    SELECT @Status = [Status] FROM [dbo].[eDM10300] WHERE [eDM_Sales_ID] = @SalesID
    SELECT TOP (1) @DocID = [SaleDocumentID] FROM [dbo].[eDM_SalesSetup] ORDER BY [setupID]
    SELECT @Number = RTRIM([SOPNUMBE]) FROM [dbo].[SOP40200] WHERE [DOCID] = @DocID
    IF ISNULL(@Status, -1) <> 2 OR @Number IS NULL
    BEGIN
        INSERT INTO [dbo].[eDM_ProcessingErrors] ([VoucherNumber], [DocumentType], [ErrorCode], [ErrorDesc])
        VALUES (@SalesID, 'Sale', CASE WHEN ISNULL(@Status, -1) <> 2 THEN 1 ELSE 2 END,
               CASE WHEN ISNULL(@Status, -1) <> 2 THEN 'Sales document ' + RTRIM(@SalesID) + ' is not ready for the ERP'
                    ELSE 'The sales document ID ' + RTRIM(ISNULL(@DocID, '')) + ' is not set up' END)
        SELECT CAST([VoucherNumber] AS varchar(25)) AS [SaleID], [ErrorCode], CAST([ErrorDesc] AS varchar(4000)) AS [ErrorDesc]
            FROM [dbo].[eDM_ProcessingErrors] WHERE [VoucherNumber] = @SalesID AND [DocumentType] = 'Sale'
        RETURN 1
    END
    INSERT INTO [dbo].[eDM_Postings] ([Ledger], [DocumentID], [ORD], [ERPNumber], [PartyID], [ITEMNMBR], [ACTINDX],
        [QUANTITY], [Amount], [CURNCYID], [INTERID], [USERID], [Voided], [PostedAt])
    SELECT 'SOP', @SalesID, l.[ORD], @Number, h.[CUSTNMBR], l.[ITEMNMBR], l.[ACTINDX], l.[QUANTITY], l.[OREXTCST],
           l.[CURNCYID], h.[INTERID], h.[USERID], 0, GETDATE()
        FROM [dbo].[eDM10301] l JOIN [dbo].[eDM10300] h ON h.[eDM_Sales_ID] = l.[eDM_Sales_ID]
        WHERE l.[eDM_Sales_ID] = @SalesID
    DELETE FROM [dbo].[eDM_SalesSOPLink] WHERE [eDM_Sales_ID] = @SalesID
    INSERT INTO [dbo].[eDM_SalesSOPLink] ([eDM_Sales_ID], [Sales_ORD], [SOPNUMBE], [SOP_ORD], [IntegrationTimestamp])
    SELECT @SalesID, [ORD], @Number, [ORD], GETDATE() FROM [dbo].[eDM10301] WHERE [eDM_Sales_ID] = @SalesID
    -- the document ID's next number: its trailing digits plus one, as long as before
    SET @Digits = PATINDEX('%[^0-9]%', REVERSE(@Number)) - 1
    IF @Digits < 0 SET @Digits = LEN(@Number)
    UPDATE [dbo].[SOP40200] SET [SOPNUMBE] = LEFT(@Number, LEN(@Number) - @Digits)
        + RIGHT(REPLICATE('0', @Digits) + CAST(CAST(RIGHT(@Number, @Digits) AS bigint) + 1 AS varchar(20)), @Digits)
        WHERE [DOCID] = @DocID
    UPDATE [dbo].[eDM10300] SET [Status] = 4 WHERE [eDM_Sales_ID] = @SalesID
    SELECT CAST(NULL AS varchar(25)) AS [SaleID], CAST(NULL AS int) AS [ErrorCode], CAST(NULL AS varchar(4000)) AS [ErrorDesc] WHERE 1 = 0
    RETURN 0
END
GO
