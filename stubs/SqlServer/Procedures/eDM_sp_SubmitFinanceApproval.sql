-- Stand-in for the ERP database's stored procedure (see README.md beside this file): sends an
-- expense that is through its approvers, or has none (ready for the ERP, 2), to the finance
-- (administrator's) final approval when the expense set-up asks for it (eDME0007
-- eDM_Admin_Final_Approval 0, as the screens read it): an approval row of user and list 'Fin' for
-- each line (ORD the line's), visible, at the step after the last, and the expense awaits the
-- administrator (Status 7). Otherwise, or when its 'Fin' step was made already, it stays as it is
-- and the return status is 1.
CREATE PROCEDURE [dbo].[eDM_sp_SubmitFinanceApproval]
    @ExpenseID nvarchar(21)
AS
BEGIN
    SET NOCOUNT ON
    IF NOT EXISTS (SELECT 1 FROM [dbo].[eDME0007] WHERE [eDM_Admin_Final_Approval] = 0)
        OR NOT EXISTS (SELECT 1 FROM [dbo].[eDM10600] WHERE [eDM_Expense_ID] = @ExpenseID AND [Status] = 2)
        OR EXISTS (SELECT 1 FROM [dbo].[eDM10602] WHERE [eDM_Expense_ID] = @ExpenseID AND [USERID] = 'Fin')
        RETURN 1
    INSERT INTO [dbo].[eDM10602] ([eDM_Expense_ID], [ORD], [eDM_List_Order], [USERID], [eDM_List_ID],
        [eDM_Approval_Hold], [Status], [eDM_Received_Date], [eDM_Approval_Date], [ApprovalsOrder], [Requestor],
        [TotalPrice], [INTERID], [Approved], [Rejected], [Processed], [Visible])
    SELECT @ExpenseID, l.[ORD], ISNULL((SELECT MAX(a.[eDM_List_Order]) FROM [dbo].[eDM10602] a WHERE a.[eDM_Expense_ID] = @ExpenseID), 0) + 1,
        'Fin', 'Fin', 0, 0, GETDATE(), CAST('19000101' AS datetime),
        ISNULL((SELECT MAX(a.[ApprovalsOrder]) FROM [dbo].[eDM10602] a WHERE a.[eDM_Expense_ID] = @ExpenseID), 0) + 1, h.[USERID],
        h.[SUBTOTAL], h.[INTERID], 0, 0, 0, 1
        FROM [dbo].[eDM10601] l JOIN [dbo].[eDM10600] h ON h.[eDM_Expense_ID] = l.[eDM_Expense_ID]
        WHERE l.[eDM_Expense_ID] = @ExpenseID
    UPDATE [dbo].[eDM10600] SET [Status] = 7 WHERE [eDM_Expense_ID] = @ExpenseID
    RETURN 0
END
GO
