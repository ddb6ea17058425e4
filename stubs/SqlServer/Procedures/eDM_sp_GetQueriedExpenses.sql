-- Stand-in for the ERP database's stored procedure (see ../README.md): the user's own expense
-- claims that are in progress: sent for approval (they have approval rows) and not yet finished
-- (an approval row not yet processed), one row each, by number.
CREATE PROCEDURE [dbo].[eDM_sp_GetQueriedExpenses]
    @UserID varchar(15)
AS
BEGIN
    SET NOCOUNT ON
    SELECT [eDM_Expense_ID] FROM [dbo].[eDM10600]
        WHERE [USERID] = @UserID
          AND [eDM_Expense_ID] IN (SELECT [eDM_Expense_ID] FROM [dbo].[eDM10602] WHERE [Processed] = 0)
        ORDER BY [eDM_Expense_ID]
    RETURN 0
END
GO
