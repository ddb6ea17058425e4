-- Stand-in for the ERP database's stored procedure (see README.md beside this file): copies an
-- expense into a new draft of @USERID under the next expense number (its lines, or only those
-- posted as @GPNumber when one is given), dated today. Returns the new number.
CREATE PROCEDURE [dbo].[eDM_sp_CopyExpense]
    @ExpenseID varchar(21),
    @GPNumber varchar(17),
    @USERID varchar(15)
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @Last int, @NextID nvarchar(21)
    IF NOT EXISTS (SELECT 1 FROM [dbo].[eDM10600] WHERE [eDM_Expense_ID] = @ExpenseID)
    BEGIN
        SELECT CAST(NULL AS varchar(21)) AS [NextExpenseID] WHERE 1 = 0
        RETURN 1
    END
    SELECT @Last = MAX(CAST(SUBSTRING([ID], 4, 18) AS int)) FROM (
        SELECT [eDM_Expense_ID] AS [ID] FROM [dbo].[eDM10600]
        UNION SELECT [eDM_Expense_ID] FROM [dbo].[eDM_ReservedExpenseNumbers]) AS [ids]
        WHERE [ID] LIKE 'EXP%' AND ISNUMERIC(SUBSTRING([ID], 4, 18)) = 1
    SET @NextID = 'EXP' + RIGHT('0000000000' + CAST(ISNULL(@Last, 0) + 1 AS varchar(10)), 10)
    SELECT * INTO #lines FROM [dbo].[eDM10601] l
        WHERE l.[eDM_Expense_ID] = @ExpenseID AND (ISNULL(@GPNumber, '') = '' OR EXISTS (SELECT 1 FROM [dbo].[eDM_ExpensesGPLink] k
            WHERE k.[eDM_Expense_ID] = l.[eDM_Expense_ID] AND k.[Expense_ORD] = l.[ORD] AND k.[GPNo] = @GPNumber))
    UPDATE #lines SET [eDM_Expense_ID] = @NextID, [EXPDATE] = CAST(CONVERT(varchar(8), GETDATE(), 112) AS datetime)
    INSERT INTO [dbo].[eDM10601] SELECT * FROM #lines
    DROP TABLE #lines
    INSERT INTO [dbo].[eDM10600] ([eDM_Expense_ID], [DOCTYPE], [DOCDATE], [SUBTOTAL], [ORSUBTOT], [CURNCYID], [Status],
        [eDM_Document_Path], [INTERID], [USERID], [TaxAmount], [OriginatingTaxAmount], [TaxScheduleID])
    SELECT @NextID, [DOCTYPE], CAST(CONVERT(varchar(8), GETDATE(), 112) AS datetime),
        ISNULL((SELECT SUM([EXTDCOST]) FROM [dbo].[eDM10601] WHERE [eDM_Expense_ID] = @NextID), 0),
        ISNULL((SELECT SUM([OREXTCST]) FROM [dbo].[eDM10601] WHERE [eDM_Expense_ID] = @NextID), 0),
        [CURNCYID], 0, [eDM_Document_Path], [INTERID], @USERID,
        (SELECT SUM([TaxAmount]) FROM [dbo].[eDM10601] WHERE [eDM_Expense_ID] = @NextID),
        (SELECT SUM([OriginatingTaxAmount]) FROM [dbo].[eDM10601] WHERE [eDM_Expense_ID] = @NextID), [TaxScheduleID]
        FROM [dbo].[eDM10600] WHERE [eDM_Expense_ID] = @ExpenseID
    SELECT CAST(@NextID AS varchar(21)) AS [NextExpenseID]
    RETURN 0
END
GO
