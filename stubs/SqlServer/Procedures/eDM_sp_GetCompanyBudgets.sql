-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the budgets
-- of a company (the ledger's budget master GL00200), as RequisitionAdmin lists them to choose the
-- one a company's requisitions are checked against: BudgetID, BudgetComment.
CREATE PROCEDURE [dbo].[eDM_sp_GetCompanyBudgets]
    @COMPANY char(5)
AS
BEGIN
    SET NOCOUNT ON
    SELECT [BUDGETID] AS [BudgetID], [BUDCOMNT] AS [BudgetComment] FROM [dbo].[GL00200] ORDER BY [BUDGETID]
END
GO
