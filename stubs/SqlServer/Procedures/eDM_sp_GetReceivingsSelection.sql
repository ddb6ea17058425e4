-- Stand-in for the ERP database's stored procedure (see README.md beside this file): fills
-- @UserID's receiving list (eDM_Receivings_TEMP) anew with the purchase order lines still to be
-- received (posted, not voided, received less than ordered) of the requisitions the user made,
-- or of all users' when the user is in eDM_RequisitionsReceiptAllUsers, and returns it.
CREATE PROCEDURE [dbo].[eDM_sp_GetReceivingsSelection]
    @UserID varchar(15)
AS
BEGIN
    SET NOCOUNT ON
    DELETE FROM [dbo].[eDM_Receivings_TEMP] WHERE [USERID] = @UserID
    INSERT INTO [dbo].[eDM_Receivings_TEMP] ([ID], [PONUMBER], [PO_ORD], [USERID], [eDM_Requisition_ID], [Requisition_ORD],
        [INTERID], [VENDORID], [VENDNAME], [ITEMNMBR], [ITEMDESC], [UOFM], [QTYReceived], [QTYOrdered], [QUANTITY], [CurrencyID],
        [UnitPrice], [TotalPrice], [Selected], [VendorDocNumber], [ReceiptDate], [DOCDATE], [DPCurrency], [DPCurrencyOriginating],
        [DPQuantity], [REQDATE])
    SELECT ROW_NUMBER() OVER (ORDER BY p.[ERPNumber], p.[ORD]), p.[ERPNumber], p.[ORD], @UserID, l.[eDM_Requisition_ID], l.[ORD],
        h.[INTERID], l.[VENDORID], l.[VENDNAME], l.[ITEMNMBR], l.[ITEMDESC], l.[UOFM],
        ISNULL((SELECT SUM(r.[QTYReceived]) FROM [dbo].[eDM_Receipts] r WHERE r.[PONUMBER] = p.[ERPNumber] AND r.[PO_ORD] = p.[ORD]), 0),
        p.[QUANTITY], p.[QUANTITY] - ISNULL((SELECT SUM(r.[QTYReceived]) FROM [dbo].[eDM_Receipts] r WHERE r.[PONUMBER] = p.[ERPNumber] AND r.[PO_ORD] = p.[ORD]), 0),
        ISNULL(l.[CURNCYID], ''), l.[UNITCOST], l.[OREXTCST], 0, '', CAST(CONVERT(varchar(8), GETDATE(), 112) AS datetime), h.[DOCDATE],
        l.[DPCurrency], l.[DPCurrencyOriginating], l.[DPQuantity], l.[REQDATE]
        FROM [dbo].[eDM_Postings] p
        JOIN [dbo].[eDM10401] l ON l.[eDM_Requisition_ID] = p.[DocumentID] AND l.[ORD] = p.[ORD]
        JOIN [dbo].[eDM10400] h ON h.[eDM_Requisition_ID] = l.[eDM_Requisition_ID]
        WHERE p.[Ledger] = 'POP' AND p.[Voided] = 0
          AND (h.[USERID] = @UserID OR EXISTS (SELECT 1 FROM [dbo].[eDM_RequisitionsReceiptAllUsers] u WHERE u.[USERID] = @UserID))
          AND p.[QUANTITY] > ISNULL((SELECT SUM(r.[QTYReceived]) FROM [dbo].[eDM_Receipts] r WHERE r.[PONUMBER] = p.[ERPNumber] AND r.[PO_ORD] = p.[ORD]), 0)
    SELECT [ID], [PONUMBER], [PO_ORD], [USERID], [eDM_Requisition_ID], [Requisition_ORD], [INTERID], [VENDORID], [VENDNAME],
        [ITEMNMBR], [ITEMDESC], [UOFM], [QTYReceived], [QTYOrdered], [QUANTITY], [CurrencyID], [UnitPrice], [TotalPrice], [Selected],
        [VendorDocNumber], [ReceiptDate], [DOCDATE], [DPCurrency], [DPCurrencyOriginating], [DPQuantity], [REQDATE]
        FROM [dbo].[eDM_Receivings_TEMP] WHERE [USERID] = @UserID ORDER BY [ID]
END
GO
