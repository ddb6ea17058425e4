-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the values of
-- the sales user-defined lists (SOP40600), list by list.
CREATE PROCEDURE [dbo].[eDM_sp_GetSalesUserDefList]
    @COMPANY char(5)
AS
BEGIN
    SET NOCOUNT ON
    SELECT [INDEX1], [USTABVAL] FROM [dbo].[SOP40600] ORDER BY [INDEX1], [USTABVAL]
END
GO
