-- Stand-in for the ERP database's stored procedure (see README.md beside this file): a
-- requisition's tax: the sum of its lines' tax (eDM10401), and the tax schedule of its first line's site.
CREATE PROCEDURE [dbo].[eDM_sp_DynCalculateHdrTax]
    @INTERID varchar(5),
    @eDM_Requisition_ID varchar(42),
    @TaxAmount decimal(19,5) OUTPUT,
    @OrigTaxAmount decimal(19,5) OUTPUT,
    @TaxScheduleID char(15) OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    SELECT @TaxAmount = ISNULL(SUM([TaxAmount]), 0), @OrigTaxAmount = ISNULL(SUM([OriginatingTaxAmount]), 0)
        FROM [dbo].[eDM10401] WHERE [eDM_Requisition_ID] = @eDM_Requisition_ID
    SELECT TOP (1) @TaxScheduleID = ISNULL([SiteTaxScheduleID], '') FROM [dbo].[eDM10401]
        WHERE [eDM_Requisition_ID] = @eDM_Requisition_ID ORDER BY [ORD]
    SET @TaxScheduleID = ISNULL(@TaxScheduleID, '')
    RETURN 0
END
GO
