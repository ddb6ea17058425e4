-- Stand-in for the ERP database's stored procedure (see README.md beside this file): posts a sales
-- document that is ready for the ERP (Status 2) into sales order processing as one document of
-- the sales set-up's document ID (eDM_SalesSetup, SOP40200), numbered by that document ID's next
-- number (which moves on). The posting is recorded in eDM_Postings (ledger SOP, a row a line),
-- each line is linked to it in eDM_SalesSOPLink, the document's printout is written to
-- eDMSOPPrintReport (a row a line) and eDMSOPPrint (the document, which the finance view lists;
-- SOPTYPE the sale's DOCTYPE + 2, as the print reads it) and the sales document becomes processed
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
    -- the document as the ERP prints it: company, customer and its address (bill-to), ship-to (the
    -- sale's delivery address, else the customer's), its lines and totals
    INSERT INTO [dbo].[eDMSOPPrintReport] ([SOPNUMBE], [SOPTYPE], [DOCDATE], [DUEDATE], [CUSTNAME], [CSTPONBR], [CNTCPRSN], [LOCATNNM],
        [ADDRESS1], [ADDRESS2], [ADDRESS3], [CITY], [STATE], [ZIPCODE], [COUNTRY],
        [BillToADDRESS1], [BillToADDRESS2], [BillToADDRESS3], [BillToCITY], [BillToSTATE], [BillToZIPCODE], [BillToCOUNTRY], [CUSTNMBR],
        [ShipToName], [ShiptoADDRESS1], [ShiptoADDRESS2], [ShiptoADDRESS3], [ShiptoCITY], [ShiptoSTATE], [ShiptoZIPCODE], [ShiptoCOUNTRY],
        [SHIPMTHD], [ShiptoTaxSchd], [PYMTRMID], [InterID], [LNITMSEQ], [ITEMNMBR], [ITEMDESC], [UOFM], [QUANTITY], [UNITPRCE], [XTNDPRC],
        [LineSHIPMTHD], [ITMTSHID], [SUBTOTAL], [TRDISAMT], [FRTAMNT], [MISCAMNT], [TAXAMNT], [CMMTTEXT], [CRNCYSYM], [CURNCYID], [CMMTTEXTHDR],
        [USRTAB01], [USRTAB02], [USRTAB03], [USRDAT01], [USRDAT02], [USERDEF1], [USERDEF2], [USERDEF3], [USERDEF4], [USERDEF5],
        [UDF1], [UDF2], [UDF3], [UDF4], [UDF5], [ITMCLSCD], [BANKNAME], [BankADDRESS2], [BankADDRESS3], [BankCITY], [BankSTATE], [BankZIPCODE],
        [BankCOUNTRY], [EFTBankAcct], [BankIDNum], [IntlBankAcctNum], [VATRegCode], [BankUserDef1], [BankUserDef2])
    SELECT @Number, h.[DOCTYPE] + 2, h.[DOCDATE], h.[DUEDATE], ISNULL(c.[CUSTNAME], ''), h.[CSTPONBR], ISNULL(c.[CNTCPRSN], ''),
           ISNULL((SELECT MAX(k.[CMPNYNAM]) FROM [dbo].[eDMCompanies] k WHERE k.[INTERID] = h.[INTERID]), h.[INTERID]), '', '', '', '', '', '', '',
           ISNULL(a.[ADDRESS1], ''), ISNULL(a.[ADDRESS2], ''), ISNULL(a.[ADDRESS3], ''), ISNULL(a.[CITY], ''), ISNULL(a.[STATE], ''),
           ISNULL(a.[ZIP], ''), ISNULL(a.[COUNTRY], ''), h.[CUSTNMBR], COALESCE(d.[LOCNDSCR], c.[CUSTNAME], ''),
           COALESCE(d.[ADDRESS1], a.[ADDRESS1], ''), COALESCE(d.[ADDRESS2], a.[ADDRESS2], ''), COALESCE(d.[ADDRESS3], a.[ADDRESS3], ''),
           COALESCE(d.[CITY], a.[CITY], ''), COALESCE(d.[STATE], a.[STATE], ''), COALESCE(d.[ZIPCODE], a.[ZIP], ''), COALESCE(d.[COUNTRY], a.[COUNTRY], ''),
           '', h.[TaxScheduleID], ISNULL(c.[PYMTRMID], ''), h.[INTERID], l.[ORD], l.[ITEMNMBR], l.[ITEMDESC], l.[UOFM], l.[QUANTITY], l.[UNITCOST], l.[OREXTCST],
           '', l.[ItemTaxScheduleID], (SELECT SUM(t.[OREXTCST]) FROM [dbo].[eDM10301] t WHERE t.[eDM_Sales_ID] = @SalesID), 0, 0, 0,
           (SELECT ISNULL(SUM(t.[OriginatingTaxAmount]), 0) FROM [dbo].[eDM10301] t WHERE t.[eDM_Sales_ID] = @SalesID), l.[ITEMCMMT], m.[CRNCYSYM],
           h.[CURNCYID], '', '', '', '', CAST('19000101' AS datetime), CAST('19000101' AS datetime), '', '', '', '', '',
           '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', ''
        FROM [dbo].[eDM10301] l JOIN [dbo].[eDM10300] h ON h.[eDM_Sales_ID] = l.[eDM_Sales_ID]
        LEFT JOIN [dbo].[RM00101] c ON c.[CUSTNMBR] = h.[CUSTNMBR]
        LEFT JOIN [dbo].[RM00102] a ON a.[CUSTNMBR] = c.[CUSTNMBR] AND a.[ADRSCODE] = c.[ADRSCODE]
        LEFT JOIN [dbo].[eDM_DeliveryAddressSales] d ON d.[eDM_Sales_ID] = h.[eDM_Sales_ID] AND d.[CUSTNMBR] = h.[CUSTNMBR]
        LEFT JOIN [dbo].[MC40200] m ON m.[CURNCYID] = h.[CURNCYID]
        WHERE l.[eDM_Sales_ID] = @SalesID
    INSERT INTO [dbo].[eDMSOPPrint] ([SOPNUMBE], [SOPTYPE], [DOCDATE], [DUEDATE], [CUSTNAME], [CSTPONBR], [CNTCPRSN], [LOCATNNM],
        [ADDRESS1], [ADDRESS2], [ADDRESS3], [CITY], [STATE], [ZIPCODE], [COUNTRY],
        [BillToADDRESS1], [BillToADDRESS2], [BillToADDRESS3], [BillToCITY], [BillToSTATE], [BillToZIPCODE], [BillToCOUNTRY], [CUSTNMBR],
        [ShipToName], [ShiptoADDRESS1], [ShiptoADDRESS2], [ShiptoADDRESS3], [ShiptoCITY], [ShiptoSTATE], [ShiptoZIPCODE], [ShiptoCOUNTRY],
        [SHIPMTHD], [ShiptoTaxSchd], [PYMTRMID], [InterID], [SUBTOTAL], [TRDISAMT], [FRTAMNT], [MISCAMNT], [TAXAMNT], [CRNCYSYM], [CURNCYID], [CMMTTEXTHDR],
        [USRTAB01], [USRTAB02], [USRTAB03], [USRDAT01], [USRDAT02], [USERDEF1], [USERDEF2], [USERDEF3], [USERDEF4], [USERDEF5],
        [BANKNAME], [BankADDRESS1], [BankADDRESS2], [BankADDRESS3], [BankCITY], [BankSTATE], [BankZIPCODE], [BankCOUNTRY],
        [EFTBankAcct], [BankIDNum], [IntlBankAcctNum], [VATRegCode], [BankUserDef1], [BankUserDef2])
    SELECT DISTINCT [SOPNUMBE], [SOPTYPE], [DOCDATE], [DUEDATE], [CUSTNAME], [CSTPONBR], [CNTCPRSN], [LOCATNNM],
        [ADDRESS1], [ADDRESS2], [ADDRESS3], [CITY], [STATE], [ZIPCODE], [COUNTRY],
        [BillToADDRESS1], [BillToADDRESS2], [BillToADDRESS3], [BillToCITY], [BillToSTATE], [BillToZIPCODE], [BillToCOUNTRY], [CUSTNMBR],
        [ShipToName], [ShiptoADDRESS1], [ShiptoADDRESS2], [ShiptoADDRESS3], [ShiptoCITY], [ShiptoSTATE], [ShiptoZIPCODE], [ShiptoCOUNTRY],
        [SHIPMTHD], ISNULL([ShiptoTaxSchd], ''), [PYMTRMID], [InterID], [SUBTOTAL], [TRDISAMT], [FRTAMNT], [MISCAMNT], [TAXAMNT], [CRNCYSYM], ISNULL([CURNCYID], ''), [CMMTTEXTHDR],
        [USRTAB01], [USRTAB02], [USRTAB03], [USRDAT01], [USRDAT02], [USERDEF1], [USERDEF2], [USERDEF3], [USERDEF4], [USERDEF5],
        [BANKNAME], '', [BankADDRESS2], [BankADDRESS3], [BankCITY], [BankSTATE], [BankZIPCODE], [BankCOUNTRY],
        [EFTBankAcct], [BankIDNum], [IntlBankAcctNum], [VATRegCode], [BankUserDef1], [BankUserDef2]
        FROM [dbo].[eDMSOPPrintReport] WHERE [SOPNUMBE] = @Number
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
