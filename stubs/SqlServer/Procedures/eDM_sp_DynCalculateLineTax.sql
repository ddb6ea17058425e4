-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the tax of a
-- requisition line: the tax details common to the item's tax schedule (IV00101) and the site's
-- (IV40700) give the rate (TX00102, TX00201), applied to the line's functional and originating
-- amounts. The two schedules come back too.
CREATE PROCEDURE [dbo].[eDM_sp_DynCalculateLineTax]
    @INTERID varchar(5),
    @eDM_Requisition_ID varchar(42),
    @ORD int,
    @TaxAmount decimal(19,5) OUTPUT,
    @OrigTaxAmount decimal(19,5) OUTPUT,
    @ItemScheduleID char(15) OUTPUT,
    @SiteTaxScheduleID char(15) OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @Rate decimal(19,5), @Net decimal(19,5), @OrigNet decimal(19,5)
    SELECT @ItemScheduleID = ISNULL(i.[ITMTSHID], ''), @SiteTaxScheduleID = ISNULL(s.[STAXSCHD], ''), @Net = l.[EXTDCOST], @OrigNet = l.[OREXTCST]
        FROM [dbo].[eDM10401] l LEFT JOIN [dbo].[IV00101] i ON i.[ITEMNMBR] = l.[ITEMNMBR] LEFT JOIN [dbo].[IV40700] s ON s.[LOCNCODE] = l.[LOCNCODE]
        WHERE l.[eDM_Requisition_ID] = @eDM_Requisition_ID AND l.[ORD] = @ORD
    SELECT @Rate = SUM(d.[TXDTLPCT]) FROM [dbo].[TX00201] d
        WHERE d.[TAXDTLID] IN (SELECT [TAXDTLID] FROM [dbo].[TX00102] WHERE [TAXSCHID] = @ItemScheduleID)
          AND d.[TAXDTLID] IN (SELECT [TAXDTLID] FROM [dbo].[TX00102] WHERE [TAXSCHID] = @SiteTaxScheduleID)
    SET @TaxAmount = ROUND(ISNULL(@Net, 0) * ISNULL(@Rate, 0) / 100, 2)
    SET @OrigTaxAmount = ROUND(ISNULL(@OrigNet, 0) * ISNULL(@Rate, 0) / 100, 2)
    RETURN 0
END
GO
