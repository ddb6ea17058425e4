-- Stand-in for the ERP database's stored procedure (see README.md beside this file): how many
-- documents wait for @userid's approval: @type 1 requisitions, 2 expenses, 3 sales, else invoices
-- (new on the user's list, eDM0004_vw).
CREATE PROCEDURE [dbo].[eDM_Get_Count]
    @userid varchar(15),
    @type int
AS
BEGIN
    SET NOCOUNT ON
    SELECT CASE @type
        WHEN 1 THEN (SELECT COUNT(DISTINCT [eDM_Requisition_ID]) FROM [dbo].[eDM10402] WHERE [USERID] = @userid AND [Visible] = 1 AND [Processed] = 0)
        WHEN 2 THEN (SELECT COUNT(DISTINCT [eDM_Expense_ID]) FROM [dbo].[eDM10602] WHERE [USERID] = @userid AND [Visible] = 1 AND [Processed] = 0)
        WHEN 3 THEN (SELECT COUNT(DISTINCT [eDM_Sales_ID]) FROM [dbo].[eDM10302] WHERE [USERID] = @userid AND [Visible] = 1 AND [Processed] = 0)
        ELSE (SELECT COUNT(*) FROM [dbo].[eDM0004_vw] WHERE [USERID] = @userid AND [Status] = 0) END AS [count]
END
GO
