-- Stand-in for the ERP database's stored procedure (see README.md beside this file): what is left
-- to approve on an expense besides @UserID's own rows: Unapproved counts the open approval rows
-- of other approvers at the expense's current (visible) step that are not ticked Approved.
CREATE PROCEDURE [dbo].[eDM_sp_SubmitApprovalsSelectionExpTest]
    @UserID varchar(15),
    @eDM_Expense_ID nvarchar(21)
AS
BEGIN
    SET NOCOUNT ON
    SELECT CAST(@eDM_Expense_ID AS varchar(21)) AS [ExpenseID], CAST(COUNT(*) AS smallint) AS [Unapproved]
        FROM [dbo].[eDM10602]
        WHERE [eDM_Expense_ID] = @eDM_Expense_ID AND [USERID] <> @UserID
          AND [Visible] = 1 AND [Processed] = 0 AND [Approved] = 0
END
GO
