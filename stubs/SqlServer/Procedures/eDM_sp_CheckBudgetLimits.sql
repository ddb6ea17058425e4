-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the lines of
-- a requisition whose amount is over their budget amount, with the requisition's total.
CREATE PROCEDURE [dbo].[eDM_sp_CheckBudgetLimits]
    @RequisitionID varchar(21)
AS
BEGIN
    SET NOCOUNT ON
    SELECT CAST(l.[eDM_Requisition_ID] AS varchar(21)) AS [RequisitionID], l.[ORD], l.[EXTDCOST], l.[BudgetAmount],
           (SELECT SUM(t.[EXTDCOST]) FROM [dbo].[eDM10401] t WHERE t.[eDM_Requisition_ID] = l.[eDM_Requisition_ID]) AS [TotalReqAmount]
        FROM [dbo].[eDM10401] l
        WHERE l.[eDM_Requisition_ID] = @RequisitionID AND l.[BudgetAmount] IS NOT NULL AND l.[EXTDCOST] > l.[BudgetAmount]
END
GO
