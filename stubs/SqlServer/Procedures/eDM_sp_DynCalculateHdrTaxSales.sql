-- Stand-in for the ERP database's stored procedure (see README.md beside this file): a
-- sales document's tax: the sum of its lines' tax (eDM10301), and the tax schedule of its first line's site.
CREATE PROCEDURE [dbo].[eDM_sp_DynCalculateHdrTaxSales]
    @INTERID varchar(5),
    @eDM_Sales_ID varchar(42),
    @TaxAmount decimal(19,5) OUTPUT,
    @OrigTaxAmount decimal(19,5) OUTPUT,
    @TaxScheduleID char(15) OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    SELECT @TaxAmount = ISNULL(SUM([TaxAmount]), 0), @OrigTaxAmount = ISNULL(SUM([OriginatingTaxAmount]), 0)
        FROM [dbo].[eDM10301] WHERE [eDM_Sales_ID] = @eDM_Sales_ID
    SELECT TOP (1) @TaxScheduleID = ISNULL([SiteTaxScheduleID], '') FROM [dbo].[eDM10301]
        WHERE [eDM_Sales_ID] = @eDM_Sales_ID ORDER BY [ORD]
    SET @TaxScheduleID = ISNULL(@TaxScheduleID, '')
    RETURN 0
END
GO
