-- Stand-in for the ERP database's stored procedure (see README.md beside this file): returns, as
-- its status, how many lines of the sales document can be ordered (a quantity and an item or
-- description); 0 means it is not ready.
CREATE PROCEDURE [dbo].[eDM_sp_IsSaleReadyToSubmit]
    @SalesID nvarchar(21)
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @Ready int
    SELECT @Ready = COUNT(*) FROM [dbo].[eDM10301]
        WHERE [eDM_Sales_ID] = @SalesID AND [QUANTITY] > 0 AND (ISNULL([ITEMNMBR], '') <> '' OR ISNULL([ITEMDESC], '') <> '')
    RETURN @Ready
END
GO
