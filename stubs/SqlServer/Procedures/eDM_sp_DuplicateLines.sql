-- Stand-in for the ERP database's stored procedure (see README.md beside this file): how many
-- lines of an expense repeat a line of another expense of the same user (same expense type, date
-- and amount).
CREATE PROCEDURE [dbo].[eDM_sp_DuplicateLines]
    @expID varchar(21)
AS
BEGIN
    SET NOCOUNT ON
    SELECT COUNT(*) AS [duplicatelines] FROM [dbo].[eDM10601] l JOIN [dbo].[eDM10600] h ON h.[eDM_Expense_ID] = l.[eDM_Expense_ID]
        WHERE l.[eDM_Expense_ID] = @expID AND EXISTS (SELECT 1 FROM [dbo].[eDM10601] o JOIN [dbo].[eDM10600] oh ON oh.[eDM_Expense_ID] = o.[eDM_Expense_ID]
            WHERE oh.[USERID] = h.[USERID] AND o.[eDM_Expense_ID] <> l.[eDM_Expense_ID] AND o.[eDM_ExpenseType_ID] = l.[eDM_ExpenseType_ID]
              AND o.[EXPDATE] = l.[EXPDATE] AND o.[OREXTCST] = l.[OREXTCST])
END
GO
