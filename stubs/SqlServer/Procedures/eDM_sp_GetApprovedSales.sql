-- Stand-in for the ERP database's stored procedure (see README.md beside this file): @UserID's
-- sales documents that are through approval (ready for the ERP, processed, or approved: Status 2, 4, 5).
CREATE PROCEDURE [dbo].[eDM_sp_GetApprovedSales]
    @UserID varchar(15)
AS
BEGIN
    SET NOCOUNT ON
    SELECT [eDM_Sales_ID] FROM [dbo].[eDM10300] WHERE [USERID] = @UserID AND [Status] IN (2, 4, 5)
END
GO
