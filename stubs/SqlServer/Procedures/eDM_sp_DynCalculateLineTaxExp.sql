-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the tax of an
-- expense line: the rate of its expense type's tax schedule (eDME0002, TX00102, TX00201) applied to
-- its functional and originating amounts; the schedule and its first tax detail come back too.
CREATE PROCEDURE [dbo].[eDM_sp_DynCalculateLineTaxExp]
    @INTERID varchar(5),
    @eDM_Expense_ID varchar(42),
    @ORD int,
    @TaxAmount decimal(19,5) OUTPUT,
    @OrigTaxAmount decimal(19,5) OUTPUT,
    @SiteTaxScheduleID char(15) OUTPUT,
    @TaxDetailID char(15) OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @Rate decimal(19,5), @Net decimal(19,5), @OrigNet decimal(19,5)
    SELECT @SiteTaxScheduleID = ISNULL(t.[TAXSCHID], ''), @Net = l.[EXTDCOST], @OrigNet = l.[OREXTCST]
        FROM [dbo].[eDM10601] l LEFT JOIN [dbo].[eDME0002] t ON t.[eDM_ExpenseType_ID] = l.[eDM_ExpenseType_ID]
        WHERE l.[eDM_Expense_ID] = @eDM_Expense_ID AND l.[ORD] = @ORD
    SET @SiteTaxScheduleID = ISNULL(@SiteTaxScheduleID, '')
    SELECT @TaxDetailID = MIN(s.[TAXDTLID]), @Rate = SUM(d.[TXDTLPCT])
        FROM [dbo].[TX00102] s JOIN [dbo].[TX00201] d ON d.[TAXDTLID] = s.[TAXDTLID] WHERE s.[TAXSCHID] = @SiteTaxScheduleID
    SET @TaxDetailID = ISNULL(@TaxDetailID, '')
    SET @TaxAmount = ROUND(ISNULL(@Net, 0) * ISNULL(@Rate, 0) / 100, 2)
    SET @OrigTaxAmount = ROUND(ISNULL(@OrigNet, 0) * ISNULL(@Rate, 0) / 100, 2)
    RETURN 0
END
GO
