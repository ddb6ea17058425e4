-- Stand-in for the ERP database's stored procedure (see ../README.md): the user's own sales
-- documents that are in progress: sent for approval (they have approval rows) and not yet
-- finished (an approval row not yet processed), one row each, by number.
CREATE PROCEDURE [dbo].[eDM_sp_GetQueriedSales]
    @UserID varchar(15)
AS
BEGIN
    SET NOCOUNT ON
    SELECT [eDM_Sales_ID] FROM [dbo].[eDM10300]
        WHERE [USERID] = @UserID
          AND [eDM_Sales_ID] IN (SELECT [eDM_Sales_ID] FROM [dbo].[eDM10302] WHERE [Processed] = 0)
        ORDER BY [eDM_Sales_ID]
    RETURN 0
END
GO
