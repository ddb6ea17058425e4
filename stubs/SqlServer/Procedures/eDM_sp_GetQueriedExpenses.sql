-- Stand-in for the ERP database's stored procedure (see README.md beside this file): @UserID's
-- expenses in progress (in approval, approved but not in the ERP, on hold or awaiting an approver:
-- Status 3, 5, 6, 7), and those @UserID placed in query as their approver (held, eDM_Approval_Hold 6).
CREATE PROCEDURE [dbo].[eDM_sp_GetQueriedExpenses]
    @UserID varchar(15)
AS
BEGIN
    SET NOCOUNT ON
    SELECT [eDM_Expense_ID] FROM [dbo].[eDM10600] h WHERE ([USERID] = @UserID AND [Status] IN (3, 5, 6, 7))
        OR ([Status] = 6 AND EXISTS (SELECT 1 FROM [dbo].[eDM10602] a WHERE a.[eDM_Expense_ID] = h.[eDM_Expense_ID] AND a.[USERID] = @UserID AND a.[eDM_Approval_Hold] = 6))
END
GO
