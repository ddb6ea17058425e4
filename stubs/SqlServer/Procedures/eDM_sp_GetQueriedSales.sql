-- Stand-in for the ERP database's stored procedure (see README.md beside this file): @UserID's
-- sales documents in progress (in approval, approved but not in the ERP, on hold or awaiting an approver:
-- Status 3, 5, 6, 7), and those @UserID placed in query as their approver (held, eDM_Approval_Hold 6).
CREATE PROCEDURE [dbo].[eDM_sp_GetQueriedSales]
    @UserID varchar(15)
AS
BEGIN
    SET NOCOUNT ON
    SELECT [eDM_Sales_ID] FROM [dbo].[eDM10300] h WHERE ([USERID] = @UserID AND [Status] IN (3, 5, 6, 7))
        OR ([Status] = 6 AND EXISTS (SELECT 1 FROM [dbo].[eDM10302] a WHERE a.[eDM_Sales_ID] = h.[eDM_Sales_ID] AND a.[USERID] = @UserID AND a.[eDM_Approval_Hold] = 6))
END
GO
