-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the budget
-- set-up rows of a company (eDM_RequisitionsBudgets).
CREATE PROCEDURE [dbo].[eDM_sp_GetCompanyBudgets]
    @COMPANY char(5)
AS
BEGIN
    SET NOCOUNT ON
    SELECT [setupID], [INTERID] FROM [dbo].[eDM_RequisitionsBudgets] WHERE [INTERID] = @COMPANY
END
GO
