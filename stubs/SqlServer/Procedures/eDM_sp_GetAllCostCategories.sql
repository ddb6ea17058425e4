-- Stand-in for the ERP database's stored procedure (see README.md beside this file): every cost
-- category (PA01001).
CREATE PROCEDURE [dbo].[eDM_sp_GetAllCostCategories]
    @COMPANY varchar(5)
AS
BEGIN
    SET NOCOUNT ON
    SELECT [PACOSTCATID], [PACOSTCATNME] FROM [dbo].[PA01001] ORDER BY [PACOSTCATID]
END
GO
