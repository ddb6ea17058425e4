-- Stand-in for the ERP database's stored procedure (see README.md beside this file): @UserID's
-- expenses that are through approval (ready for the ERP, processed, or approved: Status 2, 4, 5).
CREATE PROCEDURE [dbo].[eDM_sp_GetApprovedExpenses]
    @UserID varchar(15)
AS
BEGIN
    SET NOCOUNT ON
    SELECT [eDM_Expense_ID] FROM [dbo].[eDM10600] WHERE [USERID] = @UserID AND [Status] IN (2, 4, 5)
END
GO
