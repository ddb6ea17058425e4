-- Stand-in for the ERP database's stored procedure (see README.md beside this file): posts an
-- expense that is ready for the ERP (Status 2) into payables as one voucher ('VCH' and nine
-- digits) of the employee's vendor (eDME0008), its lines on their accounts. The posting is
-- recorded in eDM_Postings (ledger PM, a row a line), each line is linked to the voucher in
-- eDM_ExpensesGPLink and the expense becomes processed (Status 4). Returns one row per error
-- (ExpenseID, ErrorCode, ErrorDesc), none when it was posted; the errors are also kept in
-- eDM_ProcessingErrors (DocumentType 'Expense', the expense's earlier ones cleared), where the
-- approval screens read them.
CREATE PROCEDURE [dbo].[eDM_sp_InsertExpensesAsPMTransaction]
    @ExpenseID varchar(21)
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @Status int, @User nvarchar(15), @Vendor char(15), @Last int, @Voucher varchar(21)
    DELETE FROM [dbo].[eDM_ProcessingErrors] WHERE [VoucherNumber] = @ExpenseID AND [DocumentType] = 'Expense'
    SELECT @Status = [Status], @User = [USERID] FROM [dbo].[eDM10600] WHERE [eDM_Expense_ID] = @ExpenseID
    SELECT @Vendor = [VENDORID] FROM [dbo].[eDME0008] WHERE [USERID] = @User
    IF ISNULL(@Status, -1) <> 2 OR ISNULL(@Vendor, '') = ''
    BEGIN
        INSERT INTO [dbo].[eDM_ProcessingErrors] ([VoucherNumber], [DocumentType], [ErrorCode], [ErrorDesc])
        VALUES (@ExpenseID, 'Expense', CASE WHEN ISNULL(@Status, -1) <> 2 THEN 1 ELSE 2 END,
               CASE WHEN ISNULL(@Status, -1) <> 2 THEN 'Expense ' + RTRIM(@ExpenseID) + ' is not ready for the ERP'
                    ELSE 'The employee ' + RTRIM(@User) + ' has no vendor' END)
        SELECT CAST([VoucherNumber] AS varchar(21)) AS [ExpenseID], [ErrorCode], CAST([ErrorDesc] AS varchar(255)) AS [ErrorDesc]
            FROM [dbo].[eDM_ProcessingErrors] WHERE [VoucherNumber] = @ExpenseID AND [DocumentType] = 'Expense'
        RETURN 1
    END
    SELECT @Last = MAX(CAST(SUBSTRING([ERPNumber], 4, 15) AS int)) FROM [dbo].[eDM_Postings] WHERE [Ledger] = 'PM'
    SET @Voucher = 'VCH' + RIGHT('000000000' + CAST(ISNULL(@Last, 0) + 1 AS varchar(10)), 9)
    INSERT INTO [dbo].[eDM_Postings] ([Ledger], [DocumentID], [ORD], [ERPNumber], [PartyID], [ITEMNMBR], [ACTINDX],
        [QUANTITY], [Amount], [CURNCYID], [INTERID], [USERID], [Voided], [PostedAt])
    SELECT 'PM', @ExpenseID, l.[ORD], @Voucher, @Vendor, l.[eDM_ExpenseType_ID], l.[ACTINDX], 1, l.[OREXTCST] + ISNULL(l.[OriginatingTaxAmount], 0),
           l.[CURNCYID], h.[INTERID], h.[USERID], 0, GETDATE()
        FROM [dbo].[eDM10601] l JOIN [dbo].[eDM10600] h ON h.[eDM_Expense_ID] = l.[eDM_Expense_ID]
        WHERE l.[eDM_Expense_ID] = @ExpenseID
    DELETE FROM [dbo].[eDM_ExpensesGPLink] WHERE [eDM_Expense_ID] = @ExpenseID
    INSERT INTO [dbo].[eDM_ExpensesGPLink] ([eDM_Expense_ID], [Expense_ORD], [GPNo], [ORD], [Destination], [IntegrationTimestamp])
    SELECT @ExpenseID, [ORD], @Voucher, [ORD], 1, GETDATE() FROM [dbo].[eDM10601] WHERE [eDM_Expense_ID] = @ExpenseID
    UPDATE [dbo].[eDM10600] SET [Status] = 4 WHERE [eDM_Expense_ID] = @ExpenseID
    SELECT CAST(NULL AS varchar(21)) AS [ExpenseID], 0 AS [ErrorCode], CAST(NULL AS varchar(255)) AS [ErrorDesc] WHERE 1 = 0
    RETURN 0
END
GO
