-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the companies
-- whose requisitions are checked against budgets (eDM_RequisitionsBudgets), with their names.
CREATE PROCEDURE [dbo].[eDM_sp_GetCompaniesWithBudgets]
AS
BEGIN
    SET NOCOUNT ON
    SELECT DISTINCT b.[INTERID], ISNULL(c.[CMPNYNAM], '') AS [CMPNYNAM]
        FROM [dbo].[eDM_RequisitionsBudgets] b LEFT JOIN [dbo].[eDMCompanies] c ON c.[INTERID] = b.[INTERID]
        ORDER BY b.[INTERID]
END
GO
