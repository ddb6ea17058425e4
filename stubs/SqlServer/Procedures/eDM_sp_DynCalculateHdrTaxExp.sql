-- Stand-in for the ERP database's stored procedure (see README.md beside this file): a
-- expense's tax: the sum of its lines' tax (eDM10601), and the tax schedule of its first line's expense type (eDME0002).
CREATE PROCEDURE [dbo].[eDM_sp_DynCalculateHdrTaxExp]
    @INTERID varchar(5),
    @eDM_Expense_ID varchar(42),
    @TaxAmount decimal(19,5) OUTPUT,
    @OrigTaxAmount decimal(19,5) OUTPUT,
    @TaxScheduleID char(15) OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    SELECT @TaxAmount = ISNULL(SUM([TaxAmount]), 0), @OrigTaxAmount = ISNULL(SUM([OriginatingTaxAmount]), 0)
        FROM [dbo].[eDM10601] WHERE [eDM_Expense_ID] = @eDM_Expense_ID
    SELECT TOP (1) @TaxScheduleID = ISNULL(t.[TAXSCHID], '') FROM [dbo].[eDM10601] l
        LEFT JOIN [dbo].[eDME0002] t ON t.[eDM_ExpenseType_ID] = l.[eDM_ExpenseType_ID]
        WHERE l.[eDM_Expense_ID] = @eDM_Expense_ID ORDER BY l.[ORD]
    SET @TaxScheduleID = ISNULL(@TaxScheduleID, '')
    RETURN 0
END
GO
