-- Stand-in for the ERP database's stored procedure (see README.md beside this file): puts an
-- expense back to its last status. One whose posting into the ERP failed (ready for the ERP, 2)
-- is approved again (5), as the list in progress offers it to be sent to the ERP. One approved (5)
-- or on hold (6) goes back to @UserID, its last approver: his rows at his last step are open
-- again (visible, unticked) and no row stays held; the callers set its status. @ErrorMessage
-- says why nothing changed, empty when it did.
CREATE PROCEDURE [dbo].[eDM_sp_ChangeToLastStatusExp]
    @ExpenseID varchar(21),
    @UserID varchar(15),
    @ErrorMessage varchar(1000) OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    SET @ErrorMessage = ''
    UPDATE [dbo].[eDM10600] SET [Status] = 5 WHERE [eDM_Expense_ID] = @ExpenseID AND [Status] = 2
    IF @@ROWCOUNT = 1
        RETURN 0
    IF NOT EXISTS (SELECT 1 FROM [dbo].[eDM10600] WHERE [eDM_Expense_ID] = @ExpenseID AND [Status] IN (5, 6))
    BEGIN
        SET @ErrorMessage = 'Expense ' + RTRIM(@ExpenseID) + ' is neither on hold nor approved'
        RETURN 1
    END
    UPDATE [dbo].[eDM10602] SET [Processed] = 0, [Visible] = 1, [Approved] = 0, [Rejected] = 0, [Status] = 0, [eDM_Received_Date] = GETDATE()
        WHERE [eDM_Expense_ID] = @ExpenseID AND [USERID] = @UserID AND [ApprovalsOrder] = (SELECT MAX(m.[ApprovalsOrder])
            FROM [dbo].[eDM10602] m WHERE m.[eDM_Expense_ID] = @ExpenseID AND m.[USERID] = @UserID)
    UPDATE [dbo].[eDM10602] SET [eDM_Approval_Hold] = 0 WHERE [eDM_Expense_ID] = @ExpenseID
    RETURN 0
END
GO
