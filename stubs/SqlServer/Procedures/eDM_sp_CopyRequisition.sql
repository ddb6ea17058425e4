-- Stand-in for the ERP database's stored procedure (see README.md beside this file): copies a
-- requisition into a new draft of @USERID under the next requisition number (its lines, or only
-- those of purchase order @PONumber when one is given), dated today. Returns the new number.
CREATE PROCEDURE [dbo].[eDM_sp_CopyRequisition]
    @RequisitionID varchar(21),
    @PONumber varchar(17),
    @USERID varchar(15)
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @Last int, @NextID nvarchar(21)
    IF NOT EXISTS (SELECT 1 FROM [dbo].[eDM10400] WHERE [eDM_Requisition_ID] = @RequisitionID)
    BEGIN
        SELECT CAST(NULL AS varchar(21)) AS [NextRequisitionID] WHERE 1 = 0
        RETURN 1
    END
    SELECT @Last = MAX(CAST(SUBSTRING([ID], 4, 18) AS int)) FROM (
        SELECT [eDM_Requisition_ID] AS [ID] FROM [dbo].[eDM10400]
        UNION SELECT [eDM_Requisition_ID] FROM [dbo].[eDM30400]
        UNION SELECT [eDM_Requisition_ID] FROM [dbo].[eDM_ReservedRequisitionNumbers]) AS [ids]
        WHERE [ID] LIKE 'REQ%' AND ISNUMERIC(SUBSTRING([ID], 4, 18)) = 1
    SET @NextID = 'REQ' + RIGHT('0000000000' + CAST(ISNULL(@Last, 0) + 1 AS varchar(10)), 10)

    INSERT INTO [dbo].[eDM10401] ([eDM_Requisition_ID], [ORD], [VENDORID], [VENDNAME], [ITEMNMBR], [ITEMDESC], [ACTINDX],
        [PAPROJNUMBER], [PACOSTCATID], [REQDATE], [LOCNCODE], [CURNCYID], [QUANTITY], [EXTDCOST], [OREXTCST], [UOFM], [UNITCOST],
        [DPCurrency], [DPCurrencyOriginating], [DPQuantity], [TaxAmount], [OriginatingTaxAmount], [ItemTaxScheduleID],
        [SiteTaxScheduleID], [BudgetAmount], [OrigBudgetAmount], [TaxDetail])
    SELECT @NextID, l.[ORD], l.[VENDORID], l.[VENDNAME], l.[ITEMNMBR], l.[ITEMDESC], l.[ACTINDX], l.[PAPROJNUMBER], l.[PACOSTCATID],
        l.[REQDATE], l.[LOCNCODE], l.[CURNCYID], l.[QUANTITY], l.[EXTDCOST], l.[OREXTCST], l.[UOFM], l.[UNITCOST], l.[DPCurrency],
        l.[DPCurrencyOriginating], l.[DPQuantity], l.[TaxAmount], l.[OriginatingTaxAmount], l.[ItemTaxScheduleID],
        l.[SiteTaxScheduleID], l.[BudgetAmount], l.[OrigBudgetAmount], l.[TaxDetail]
        FROM [dbo].[eDM10401] l
        WHERE l.[eDM_Requisition_ID] = @RequisitionID AND (ISNULL(@PONumber, '') = '' OR EXISTS (SELECT 1 FROM [dbo].[eDM_RequisitionsPOPLink] k
            WHERE k.[eDM_Requisition_ID] = l.[eDM_Requisition_ID] AND k.[Requisition_ORD] = l.[ORD] AND k.[PONUMBER] = @PONumber))
    INSERT INTO [dbo].[eDM10400] ([eDM_Requisition_ID], [DOCTYPE], [DOCDATE], [SUBTOTAL], [ORSUBTOT], [CURNCYID], [Status],
        [eDM_Document_Path], [INTERID], [USERID], [TaxAmount], [OriginatingTaxAmount], [TaxScheduleID])
    SELECT @NextID, [DOCTYPE], CAST(CONVERT(varchar(8), GETDATE(), 112) AS datetime),
        ISNULL((SELECT SUM([EXTDCOST]) FROM [dbo].[eDM10401] WHERE [eDM_Requisition_ID] = @NextID), 0),
        ISNULL((SELECT SUM([OREXTCST]) FROM [dbo].[eDM10401] WHERE [eDM_Requisition_ID] = @NextID), 0),
        [CURNCYID], 0, [eDM_Document_Path], [INTERID], @USERID,
        (SELECT SUM([TaxAmount]) FROM [dbo].[eDM10401] WHERE [eDM_Requisition_ID] = @NextID),
        (SELECT SUM([OriginatingTaxAmount]) FROM [dbo].[eDM10401] WHERE [eDM_Requisition_ID] = @NextID), [TaxScheduleID]
        FROM [dbo].[eDM10400] WHERE [eDM_Requisition_ID] = @RequisitionID
    SELECT CAST(@NextID AS varchar(21)) AS [NextRequisitionID]
    RETURN 0
END
GO
