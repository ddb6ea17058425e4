-- Stand-in for the ERP database's stored procedure (see README.md beside this file): sends a draft
-- or rejected expense for approval, as eDM_sp_SubmitRequisition does for requisitions: approval
-- rows (eDM10602) for the approvers above the requester in the requester's approval list
-- (eDM0002), the first step visible, each approver's row ORD 1 (see README.md, Conventions);
-- Status 3 (in approval), or 2 (ready for the ERP) when there is no approver. @IO_err 0 when it
-- went, else the error number with @IO_errstr.
CREATE PROCEDURE [dbo].[eDM_sp_SubmitExpense]
    @ExpenseID nvarchar(21),
    @IO_err smallint OUTPUT,
    @IO_errstr nvarchar(500) OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @User nvarchar(15), @Company nvarchar(5), @Total decimal(19,5), @Status int, @List char(15), @Level int, @Approvers int
    SELECT @IO_err = 0, @IO_errstr = ''
    SELECT @User = [USERID], @Company = [INTERID], @Total = [SUBTOTAL], @Status = [Status]
        FROM [dbo].[eDM10600] WHERE [eDM_Expense_ID] = @ExpenseID
    IF @User IS NULL
        SELECT @IO_err = 1, @IO_errstr = 'Expense ' + RTRIM(@ExpenseID) + ' does not exist'
    ELSE IF @Status NOT IN (0, 1)
        SELECT @IO_err = 2, @IO_errstr = 'Expense ' + RTRIM(@ExpenseID) + ' has been submitted already'
    ELSE IF NOT EXISTS (SELECT 1 FROM [dbo].[eDM10601] WHERE [eDM_Expense_ID] = @ExpenseID)
        SELECT @IO_err = 3, @IO_errstr = 'Expense ' + RTRIM(@ExpenseID) + ' has no lines'
    IF @IO_err <> 0
        RETURN 1
    SELECT TOP (1) @List = [eDM_List_ID], @Level = [eDM_List_Order] FROM [dbo].[eDM0002] WHERE [USERID] = @User ORDER BY [eDM_List_ID]
    IF @List IS NULL
    BEGIN
        SELECT @IO_err = 4, @IO_errstr = 'No approval list holds the user ' + RTRIM(@User)
        RETURN 1
    END
    DELETE FROM [dbo].[eDM10602] WHERE [eDM_Expense_ID] = @ExpenseID
    INSERT INTO [dbo].[eDM10602] ([eDM_Expense_ID], [ORD], [eDM_List_Order], [USERID], [eDM_List_ID],
        [eDM_Approval_Hold], [Status], [eDM_Received_Date], [eDM_Approval_Date], [ApprovalsOrder], [Requestor],
        [TotalPrice], [INTERID], [Approved], [Rejected], [Processed], [Visible])
    SELECT @ExpenseID, ROW_NUMBER() OVER (PARTITION BY [eDM_List_Order] ORDER BY [USERID]), [eDM_List_Order], [USERID], [eDM_List_ID],
        0, 0, GETDATE(), CAST('19000101' AS datetime), DENSE_RANK() OVER (ORDER BY [eDM_List_Order]), @User,
        @Total, @Company, 0, 0, 0, CASE WHEN [eDM_List_Order] = (SELECT MIN([eDM_List_Order]) FROM [dbo].[eDM0002]
            WHERE [eDM_List_ID] = @List AND [eDM_List_Order] > @Level) THEN 1 ELSE 0 END
    FROM [dbo].[eDM0002] WHERE [eDM_List_ID] = @List AND [eDM_List_Order] > @Level
    SET @Approvers = @@ROWCOUNT
    UPDATE [dbo].[eDM10600] SET [Status] = CASE WHEN @Approvers = 0 THEN 2 ELSE 3 END WHERE [eDM_Expense_ID] = @ExpenseID
    DELETE FROM [dbo].[eDM_ReservedExpenseNumbers] WHERE [eDM_Expense_ID] = @ExpenseID
    RETURN 0
END
GO
