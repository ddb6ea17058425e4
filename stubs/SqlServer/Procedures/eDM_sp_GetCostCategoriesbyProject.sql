-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the cost
-- categories of a project (PA01301), IsInventory 1 for those used with inventory items (PA01001).
CREATE PROCEDURE [dbo].[eDM_sp_GetCostCategoriesbyProject]
    @COMPANY varchar(5),
    @PROJECT varchar(15)
AS
BEGIN
    SET NOCOUNT ON
    SELECT DISTINCT b.[PACOSTCATID], CASE WHEN c.[PATU] = 1 THEN 1 ELSE 0 END AS [IsInventory]
        FROM [dbo].[PA01301] b JOIN [dbo].[PA01001] c ON c.[PACOSTCATID] = b.[PACOSTCATID]
        WHERE b.[PAPROJNUMBER] = @PROJECT
        ORDER BY b.[PACOSTCATID]
END
GO
