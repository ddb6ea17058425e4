-- Stand-in for the ERP database's stored procedure (see README.md beside this file): reserves the
-- next expense number for @USERID ('EXP' and ten digits, one past the highest number held by
-- an expense, a posted expense or a reservation) and returns it.
CREATE PROCEDURE [dbo].[eDM_sp_GetNextExpenseIDForUser]
    @USERID varchar(15)
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @Last int, @NextID char(21)
    SELECT @Last = MAX(CAST(SUBSTRING([ID], 4, 18) AS int)) FROM (
        SELECT [eDM_Expense_ID] AS [ID] FROM [dbo].[eDM10600]
        UNION SELECT [eDM_Expense_ID] FROM [dbo].[eDM_ReservedExpenseNumbers]) AS [ids]
        WHERE [ID] LIKE 'EXP%' AND ISNUMERIC(SUBSTRING([ID], 4, 18)) = 1
    SET @NextID = 'EXP' + RIGHT('0000000000' + CAST(ISNULL(@Last, 0) + 1 AS varchar(10)), 10)
    INSERT INTO [dbo].[eDM_ReservedExpenseNumbers] ([eDM_Expense_ID], [USERID]) VALUES (@NextID, ISNULL(@USERID, ''))
    SELECT @NextID AS [NextID]
END
GO
