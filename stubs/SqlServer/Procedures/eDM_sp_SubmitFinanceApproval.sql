-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the finance
-- (administrator's) final approval of an expense that is through its approvers (approved, 5, or
-- awaiting the administrator, 7): it becomes ready for the ERP (Status 2).
CREATE PROCEDURE [dbo].[eDM_sp_SubmitFinanceApproval]
    @ExpenseID nvarchar(21)
AS
BEGIN
    SET NOCOUNT ON
    UPDATE [dbo].[eDM10600] SET [Status] = 2 WHERE [eDM_Expense_ID] = @ExpenseID AND [Status] IN (5, 7)
    RETURN CASE WHEN @@ROWCOUNT = 1 THEN 0 ELSE 1 END
END
GO
