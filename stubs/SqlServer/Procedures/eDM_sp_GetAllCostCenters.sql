-- Stand-in for the ERP database's stored procedure (see README.md beside this file): every cost
-- centre (eDM_CostCenters), for the record search.
CREATE PROCEDURE [dbo].[eDM_sp_GetAllCostCenters]
    @COMPANY varchar(5) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT [PACOSTCTRID], [PACOSTCTRNME] FROM [dbo].[eDM_CostCenters] ORDER BY [PACOSTCTRID]
END
GO
