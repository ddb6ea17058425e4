-- Stand-in for the ERP database's stored procedure (see README.md beside this file): posts an
-- approved requisition (Status 2) into the ERP's purchasing as purchase orders, one a vendor
-- ('PO' and nine digits, past the highest posted). The posting is recorded in eDM_Postings
-- (ledger POP, one row a line, PO line = requisition line), each line is linked to its order in
-- eDM_RequisitionsPOPLink, the order's printout rows are written to eDMPOPrintReport, and the
-- requisition becomes processed (Status 4). Returns one row per error (ErrorDesc), none when it
-- was posted; the errors are also kept in eDM_ProcessingErrors (DocumentType 'Requisition', the
-- requisition's earlier ones cleared), where the approval screens read them.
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
        -- the order as the ERP prints it: company, vendor and its address, ship-to (the delivery
        -- address, else the line's site), its lines and totals
        INSERT INTO [dbo].[eDMPOPrintReport] ([PONUMBER], [DOCDATE], [CMPNYNAM], [ADDRESS1], [ADDRESS2], [ADDRESS3], [CITY], [STATE], [ZIPCODE], [COUNTRY],
            [VENDORID], [VENDNAME], [PURCHADDRESS1], [PURCHADDRESS2], [PURCHADDRESS3], [PURCHCITY], [PURCHSTATE], [PURCHZIPCODE], [PURCHCOUNTRY],
            [ShiptoADDRESS1], [ShiptoADDRESS2], [ShiptoADDRESS3], [ShiptoCITY], [ShiptoSTATE], [ShiptoZIPCODE], [ShiptoCOUNTRY], [SHIPMTHD], [PYMTRMID],
            [InterID], [LineNumber], [ITEMNMBR], [ITEMDESC], [REQDATE], [UOFM], [QTYORDER], [UNITCOST], [EXTDCOST], [LineSHIPMTHD],
            [SUBTOTAL], [TRDISAMT], [FRTAMNT], [MSCCHAMT], [TAXAMNT], [FOB], [CMMTTEXT], [CRNCYSYM], [CURNCYID], [CMMTTEXTHDR], [USERDEF1], [USERDEF2], [USERDEF3], [USERDEF4])
        SELECT @PO, GETDATE(), ISNULL(c.[CMPNYNAM], h.[INTERID]), '', '', '', '', '', '', '',
               l.[VENDORID], ISNULL(v.[VENDNAME], ISNULL(l.[VENDNAME], '')), ISNULL(a.[ADDRESS1], ''), ISNULL(a.[ADDRESS2], ''), ISNULL(a.[ADDRESS3], ''),
               ISNULL(a.[CITY], ''), ISNULL(a.[STATE], ''), ISNULL(a.[ZIPCODE], ''), ISNULL(a.[COUNTRY], ''),
               COALESCE(d.[ADDRESS1], s.[ADDRESS1], ''), COALESCE(d.[ADDRESS2], s.[ADDRESS2], ''), COALESCE(d.[ADDRESS3], s.[ADDRESS3], ''),
               COALESCE(d.[CITY], s.[CITY], ''), COALESCE(d.[STATE], s.[STATE], ''), COALESCE(d.[ZIPCODE], s.[ZIPCODE], ''), COALESCE(d.[COUNTRY], s.[COUNTRY], ''), '', '',
               h.[INTERID], l.[ORD], ISNULL(l.[ITEMNMBR], ''), ISNULL(l.[ITEMDESC], ''), ISNULL(l.[REQDATE], h.[DOCDATE]), ISNULL(l.[UOFM], ''),
               l.[QUANTITY], l.[UNITCOST], l.[OREXTCST], '',
               (SELECT SUM(t.[OREXTCST]) FROM [dbo].[eDM10401] t WHERE t.[eDM_Requisition_ID] = @RequisitionID AND t.[VENDORID] = @Vendor), 0, 0, 0,
               (SELECT ISNULL(SUM(t.[OriginatingTaxAmount]), 0) FROM [dbo].[eDM10401] t WHERE t.[eDM_Requisition_ID] = @RequisitionID AND t.[VENDORID] = @Vendor),
               '', '', m.[CRNCYSYM], ISNULL(l.[CURNCYID], ''), '', '', '', '', ''
            FROM [dbo].[eDM10401] l JOIN [dbo].[eDM10400] h ON h.[eDM_Requisition_ID] = l.[eDM_Requisition_ID]
            LEFT JOIN [dbo].[eDMCompanies] c ON c.[INTERID] = h.[INTERID]
            LEFT JOIN [dbo].[PM00200] v ON v.[VENDORID] = l.[VENDORID]
            LEFT JOIN [dbo].[PM00300] a ON a.[VENDORID] = v.[VENDORID] AND a.[ADRSCODE] = v.[VADDCDPR]
            LEFT JOIN [dbo].[eDM_DeliveryAddress] d ON d.[eDM_Requisition_ID] = l.[eDM_Requisition_ID]
            LEFT JOIN [dbo].[IV40700] s ON s.[LOCNCODE] = l.[LOCNCODE]
            LEFT JOIN [dbo].[MC40200] m ON m.[CURNCYID] = l.[CURNCYID]
            WHERE l.[eDM_Requisition_ID] = @RequisitionID AND l.[VENDORID] = @Vendor
        DELETE FROM #vendors WHERE [VENDORID] = @Vendor
    END
    DROP TABLE #vendors
    UPDATE [dbo].[eDM10400] SET [Status] = 4 WHERE [eDM_Requisition_ID] = @RequisitionID
    SELECT CAST(NULL AS varchar(21)) AS [RequisitionID], 0 AS [ORD], CAST(NULL AS varchar(255)) AS [ErrorDesc] WHERE 1 = 0
    RETURN 0
END
GO
