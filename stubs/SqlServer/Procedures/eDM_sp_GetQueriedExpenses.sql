-- Stand-in for the ERP database's stored procedure (see README.md beside this file): @UserID's
-- expenses in progress (in approval, on hold or awaiting an approver: Status 3, 6, 7).
CREATE PROCEDURE [dbo].[eDM_sp_GetQueriedExpenses]
    @UserID varchar(15)
AS
BEGIN
    SET NOCOUNT ON
    SELECT [eDM_Expense_ID] FROM [dbo].[eDM10600] WHERE [USERID] = @UserID AND [Status] IN (3, 6, 7)
END
GO
