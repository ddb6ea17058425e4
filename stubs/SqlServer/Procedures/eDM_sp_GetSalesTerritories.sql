-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the sales
-- territories (RM00303) with their salesperson.
CREATE PROCEDURE [dbo].[eDM_sp_GetSalesTerritories]
    @COMPANY varchar(5) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT [SALSTERR], [SLTERDSC], [SLPRSNID], CAST(ROW_NUMBER() OVER (ORDER BY [SALSTERR]) AS int) AS [rec_id] FROM [dbo].[RM00303] ORDER BY [SALSTERR]
END
GO
