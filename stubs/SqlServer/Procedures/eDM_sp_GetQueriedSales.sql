-- Stand-in for the ERP database's stored procedure (see README.md beside this file): @UserID's
-- sales documents in progress (in approval, on hold or awaiting an approver: Status 3, 6, 7).
CREATE PROCEDURE [dbo].[eDM_sp_GetQueriedSales]
    @UserID varchar(15)
AS
BEGIN
    SET NOCOUNT ON
    SELECT [eDM_Sales_ID] FROM [dbo].[eDM10300] WHERE [USERID] = @UserID AND [Status] IN (3, 6, 7)
END
GO
