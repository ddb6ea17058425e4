-- Stand-in for the ERP database's stored procedure (see README.md beside this file): adds a market
-- place line to a draft requisition (next line number; the vendor's name from PM00200; amount =
-- quantity x unit price) and updates the requisition's totals. @Status 0, or 1 with @ErrorMessage.
CREATE PROCEDURE [dbo].[eDM_sp_InsertMarketPlaceRequisitionLine]
    @RequisitionID nvarchar(21),
    @VendorID nvarchar(15),
    @ITEMNMBR nvarchar(30),
    @ITEMDESC nvarchar(100),
    @CurrencyID nvarchar(15),
    @Quantity decimal(19,5),
    @UnitOfMeasure nvarchar(8),
    @UnitPrice decimal(19,5),
    @TaxSchedule nvarchar(15),
    @TaxAmount decimal(19,5),
    @Status int OUTPUT,
    @ErrorMessage nvarchar(500) OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    IF NOT EXISTS (SELECT 1 FROM [dbo].[eDM10400] WHERE [eDM_Requisition_ID] = @RequisitionID AND [Status] = 0)
    BEGIN
        SELECT @Status = 1, @ErrorMessage = 'Requisition ' + RTRIM(@RequisitionID) + ' is not an open draft'
        RETURN 1
    END
    INSERT INTO [dbo].[eDM10401] ([eDM_Requisition_ID], [ORD], [VENDORID], [VENDNAME], [ITEMNMBR], [ITEMDESC], [CURNCYID], [QUANTITY],
        [EXTDCOST], [OREXTCST], [UOFM], [UNITCOST], [TaxAmount], [OriginatingTaxAmount], [ItemTaxScheduleID])
    SELECT @RequisitionID, ISNULL(MAX(l.[ORD]), 0) + 1, @VendorID, (SELECT [VENDNAME] FROM [dbo].[PM00200] WHERE [VENDORID] = @VendorID),
        @ITEMNMBR, @ITEMDESC, @CurrencyID, @Quantity, ROUND(@Quantity * @UnitPrice, 5), ROUND(@Quantity * @UnitPrice, 5), @UnitOfMeasure,
        @UnitPrice, ISNULL(@TaxAmount, 0), ISNULL(@TaxAmount, 0), @TaxSchedule
        FROM [dbo].[eDM10401] l WHERE l.[eDM_Requisition_ID] = @RequisitionID
    UPDATE [dbo].[eDM10400] SET
        [SUBTOTAL] = (SELECT SUM([EXTDCOST]) FROM [dbo].[eDM10401] WHERE [eDM_Requisition_ID] = @RequisitionID),
        [ORSUBTOT] = (SELECT SUM([OREXTCST]) FROM [dbo].[eDM10401] WHERE [eDM_Requisition_ID] = @RequisitionID),
        [TaxAmount] = (SELECT SUM([TaxAmount]) FROM [dbo].[eDM10401] WHERE [eDM_Requisition_ID] = @RequisitionID),
        [OriginatingTaxAmount] = (SELECT SUM([OriginatingTaxAmount]) FROM [dbo].[eDM10401] WHERE [eDM_Requisition_ID] = @RequisitionID)
        WHERE [eDM_Requisition_ID] = @RequisitionID
    SELECT @Status = 0, @ErrorMessage = ''
    RETURN 0
END
GO
