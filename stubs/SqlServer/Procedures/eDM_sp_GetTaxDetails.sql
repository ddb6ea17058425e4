-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the tax
-- details (TX00201) of the tax schedules of the expense types an expense's lines use.
CREATE PROCEDURE [dbo].[eDM_sp_GetTaxDetails]
    @COMPANY char(5),
    @ExpenseID char(21)
AS
BEGIN
    SET NOCOUNT ON
    SELECT DISTINCT d.[TAXDTLID], d.[TXDTLDSC], d.[TXDTLPCT], d.[TXDTLBSE], d.[TXDTLTYP], d.[TXDTLTYP] AS [TAXSTPTP]
        FROM [dbo].[eDM10601] l JOIN [dbo].[eDME0002] t ON t.[eDM_ExpenseType_ID] = l.[eDM_ExpenseType_ID]
        JOIN [dbo].[TX00102] s ON s.[TAXSCHID] = t.[TAXSCHID] JOIN [dbo].[TX00201] d ON d.[TAXDTLID] = s.[TAXDTLID]
        WHERE l.[eDM_Expense_ID] = @ExpenseID ORDER BY d.[TAXDTLID]
END
GO
