-- Stand-in for the ERP database's stored procedure (see README.md beside this file): with
-- rejection by line, the lines an approver rejected (eDM_ExpensesApprovalsDetails_TEMP, Rejected)
-- leave the expense for a new draft of its requester under the next expense number; the expense
-- keeps the approved lines and its totals follow. Returns the new number (none when no line was
-- rejected).
CREATE PROCEDURE [dbo].[eDM_sp_UpdateExpenseUnapproved]
    @ExpenseID varchar(21)
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @Last int, @NextID nvarchar(21)
    IF NOT EXISTS (SELECT 1 FROM [dbo].[eDM_ExpensesApprovalsDetails_TEMP] WHERE [eDM_Expense_ID] = @ExpenseID AND [Rejected] = 1)
    BEGIN
        SELECT CAST(NULL AS varchar(21)) AS [NextExpenseID] WHERE 1 = 0
        RETURN 0
    END
    SELECT @Last = MAX(CAST(SUBSTRING([ID], 4, 18) AS int)) FROM (
        SELECT [eDM_Expense_ID] AS [ID] FROM [dbo].[eDM10600]
        UNION SELECT [eDM_Expense_ID] FROM [dbo].[eDM_ReservedExpenseNumbers]) AS [ids]
        WHERE [ID] LIKE 'EXP%' AND ISNUMERIC(SUBSTRING([ID], 4, 18)) = 1
    SET @NextID = 'EXP' + RIGHT('0000000000' + CAST(ISNULL(@Last, 0) + 1 AS varchar(10)), 10)
    INSERT INTO [dbo].[eDM10600] ([eDM_Expense_ID], [DOCTYPE], [DOCDATE], [SUBTOTAL], [ORSUBTOT], [CURNCYID], [Status],
        [eDM_Document_Path], [INTERID], [USERID], [TaxAmount], [OriginatingTaxAmount], [TaxScheduleID])
    SELECT @NextID, [DOCTYPE], [DOCDATE], 0, 0, [CURNCYID], 0, [eDM_Document_Path], [INTERID], [USERID], 0, 0, [TaxScheduleID]
        FROM [dbo].[eDM10600] WHERE [eDM_Expense_ID] = @ExpenseID
    UPDATE [dbo].[eDM10601] SET [eDM_Expense_ID] = @NextID
        WHERE [eDM_Expense_ID] = @ExpenseID AND [ORD] IN (SELECT [ORD] FROM [dbo].[eDM_ExpensesApprovalsDetails_TEMP]
            WHERE [eDM_Expense_ID] = @ExpenseID AND [Rejected] = 1)
    DELETE FROM [dbo].[eDM_ExpensesApprovalsDetails_TEMP] WHERE [eDM_Expense_ID] = @ExpenseID AND [Rejected] = 1
    UPDATE [dbo].[eDM10600] SET
        [SUBTOTAL] = ISNULL((SELECT SUM(l.[EXTDCOST]) FROM [dbo].[eDM10601] l WHERE l.[eDM_Expense_ID] = [eDM10600].[eDM_Expense_ID]), 0),
        [ORSUBTOT] = ISNULL((SELECT SUM(l.[OREXTCST]) FROM [dbo].[eDM10601] l WHERE l.[eDM_Expense_ID] = [eDM10600].[eDM_Expense_ID]), 0),
        [TaxAmount] = ISNULL((SELECT SUM(l.[TaxAmount]) FROM [dbo].[eDM10601] l WHERE l.[eDM_Expense_ID] = [eDM10600].[eDM_Expense_ID]), 0),
        [OriginatingTaxAmount] = ISNULL((SELECT SUM(l.[OriginatingTaxAmount]) FROM [dbo].[eDM10601] l WHERE l.[eDM_Expense_ID] = [eDM10600].[eDM_Expense_ID]), 0)
        WHERE [eDM_Expense_ID] IN (@ExpenseID, @NextID)
    SELECT CAST(@NextID AS varchar(21)) AS [NextExpenseID]
    RETURN 0
END
GO
