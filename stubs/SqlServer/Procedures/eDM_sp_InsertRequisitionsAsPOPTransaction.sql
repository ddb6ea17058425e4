-- Stand-in for the ERP database's stored procedure (see README.md beside this file): posts an
-- approved requisition (Status 2) into the ERP's purchasing as purchase orders, one a vendor
-- ('PO' and nine digits, past the highest posted). The posting is recorded in eDM_Postings
-- (ledger POP, one row a line, PO line = requisition line), each line is linked to its order in
-- eDM_RequisitionsPOPLink, and the requisition becomes processed (Status 4). Returns one row per
-- error (ErrorDesc), none when it was posted; the errors are also kept in eDM_ProcessingErrors
-- (DocumentType 'Requisition', the requisition's earlier ones cleared), where the approval screens read them.
CREATE PROCEDURE [dbo].[eDM_sp_InsertRequisitionsAsPOPTransaction]
    @RequisitionID varchar(21)
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @Status int, @Vendor nvarchar(15), @Last int, @PO varchar(17)
    DELETE FROM [dbo].[eDM_ProcessingErrors] WHERE [VoucherNumber] = @RequisitionID AND [DocumentType] = 'Requisition'
    SELECT @Status = [Status] FROM [dbo].[eDM10400] WHERE [eDM_Requisition_ID] = @RequisitionID
    IF ISNULL(@Status, -1) <> 2
    BEGIN
        INSERT INTO [dbo].[eDM_ProcessingErrors] ([VoucherNumber], [DocumentType], [ErrorCode], [ErrorDesc])
        VALUES (@RequisitionID, 'Requisition', 1, 'Requisition ' + RTRIM(@RequisitionID) + ' is not ready for the ERP')
        SELECT CAST(@RequisitionID AS varchar(21)) AS [RequisitionID], 0 AS [ORD],
               CAST('Requisition ' + RTRIM(@RequisitionID) + ' is not ready for the ERP' AS varchar(255)) AS [ErrorDesc]
        RETURN 1
    END
    IF EXISTS (SELECT 1 FROM [dbo].[eDM10401] WHERE [eDM_Requisition_ID] = @RequisitionID AND ISNULL([VENDORID], '') = '')
    BEGIN
        INSERT INTO [dbo].[eDM_ProcessingErrors] ([VoucherNumber], [DocumentType], [ErrorCode], [ErrorDesc])
        SELECT @RequisitionID, 'Requisition', 2, 'Line ' + CAST([ORD] AS varchar(10)) + ' has no vendor'
            FROM [dbo].[eDM10401] WHERE [eDM_Requisition_ID] = @RequisitionID AND ISNULL([VENDORID], '') = ''
        SELECT CAST(@RequisitionID AS varchar(21)) AS [RequisitionID], [ORD],
               CAST('Line ' + CAST([ORD] AS varchar(10)) + ' has no vendor' AS varchar(255)) AS [ErrorDesc]
            FROM [dbo].[eDM10401] WHERE [eDM_Requisition_ID] = @RequisitionID AND ISNULL([VENDORID], '') = ''
        RETURN 1
    END

    SELECT DISTINCT [VENDORID] INTO #vendors FROM [dbo].[eDM10401] WHERE [eDM_Requisition_ID] = @RequisitionID
    WHILE EXISTS (SELECT 1 FROM #vendors)
    BEGIN
        SELECT TOP (1) @Vendor = [VENDORID] FROM #vendors ORDER BY [VENDORID]
        SELECT @Last = MAX(CAST(SUBSTRING([ERPNumber], 3, 15) AS int)) FROM [dbo].[eDM_Postings] WHERE [Ledger] = 'POP'
        SET @PO = 'PO' + RIGHT('000000000' + CAST(ISNULL(@Last, 0) + 1 AS varchar(10)), 9)
        INSERT INTO [dbo].[eDM_Postings] ([Ledger], [DocumentID], [ORD], [ERPNumber], [PartyID], [ITEMNMBR], [ACTINDX],
            [QUANTITY], [Amount], [CURNCYID], [INTERID], [USERID], [Voided], [PostedAt])
        SELECT 'POP', @RequisitionID, l.[ORD], @PO, l.[VENDORID], l.[ITEMNMBR], l.[ACTINDX], l.[QUANTITY], l.[OREXTCST],
               l.[CURNCYID], h.[INTERID], h.[USERID], 0, GETDATE()
            FROM [dbo].[eDM10401] l JOIN [dbo].[eDM10400] h ON h.[eDM_Requisition_ID] = l.[eDM_Requisition_ID]
            WHERE l.[eDM_Requisition_ID] = @RequisitionID AND l.[VENDORID] = @Vendor
        DELETE FROM [dbo].[eDM_RequisitionsPOPLink] WHERE [eDM_Requisition_ID] = @RequisitionID
            AND [Requisition_ORD] IN (SELECT [ORD] FROM [dbo].[eDM10401] WHERE [eDM_Requisition_ID] = @RequisitionID AND [VENDORID] = @Vendor)
        INSERT INTO [dbo].[eDM_RequisitionsPOPLink] ([eDM_Requisition_ID], [Requisition_ORD], [PONUMBER], [eDM_POP_Purch_No], [IntegrationTimestamp])
        SELECT @RequisitionID, [ORD], @PO, @PO, GETDATE() FROM [dbo].[eDM10401]
            WHERE [eDM_Requisition_ID] = @RequisitionID AND [VENDORID] = @Vendor
        DELETE FROM #vendors WHERE [VENDORID] = @Vendor
    END
    DROP TABLE #vendors
    UPDATE [dbo].[eDM10400] SET [Status] = 4 WHERE [eDM_Requisition_ID] = @RequisitionID
    SELECT CAST(NULL AS varchar(21)) AS [RequisitionID], 0 AS [ORD], CAST(NULL AS varchar(255)) AS [ErrorDesc] WHERE 1 = 0
    RETURN 0
END
GO
