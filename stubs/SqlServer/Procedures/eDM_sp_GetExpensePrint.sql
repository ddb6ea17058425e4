-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the lines of
-- every expense with their header's user, date and the employee's name (eDMUsers), for printing.
CREATE PROCEDURE [dbo].[eDM_sp_GetExpensePrint]
AS
BEGIN
    SET NOCOUNT ON
    SELECT l.[eDM_Expense_ID], l.[ORD], l.[eDM_ExpenseType_ID], l.[EXPDATE], CAST(l.[Mileage] AS smallint) AS [Mileage], l.[MileRate],
           l.[CURNCYID], l.[eDM_Reimbursable], l.[eDM_Billable], l.[CUSTNMBR], l.[DSCRIPTN], l.[EXTDCOST], l.[TaxAmount], l.[BudgetAmount],
           h.[USERID], h.[DOCDATE], CAST(ISNULL(u.[USERNAME], h.[USERID]) AS varchar(38)) AS [EMPLNAME]
        FROM [dbo].[eDM10601] l JOIN [dbo].[eDM10600] h ON h.[eDM_Expense_ID] = l.[eDM_Expense_ID]
        LEFT JOIN [dbo].[eDMUsers] u ON u.[USERID] = h.[USERID]
        ORDER BY l.[eDM_Expense_ID], l.[ORD]
END
GO
