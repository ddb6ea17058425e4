-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the expenses
-- waiting for @UserID's approval (visible, unprocessed rows of eDM10602) as the approval grid
-- shows them: requester, company, date, amount, currency decimals, whether there are attachments
-- and comments ('1'/'0'), and the approver's ticks.
CREATE PROCEDURE [dbo].[eDM_sp_GetMyExpenses]
    @UserID varchar(15)
AS
BEGIN
    SET NOCOUNT ON
    SELECT a.[eDM_Expense_ID], a.[Requestor], ISNULL(c.[CMPNYNAM], '') AS [CMPNYNAM], h.[DOCDATE], h.[CURNCYID], a.[TotalPrice],
           ISNULL(CAST(m.[DECPLCUR] AS int), 2) AS [DECPLCUR],
           CASE WHEN EXISTS (SELECT 1 FROM [dbo].[eDM_ExpensesAttachments] t WHERE t.[eDM_Expense_ID] = a.[eDM_Expense_ID]) THEN '1' ELSE '0' END AS [ATTCH],
           CASE WHEN EXISTS (SELECT 1 FROM [dbo].[eDM_ExpenseComments] n WHERE n.[eDM_Expense_ID] = a.[eDM_Expense_ID])
                  OR EXISTS (SELECT 1 FROM [dbo].[eDM03901] n WHERE n.[eDM_Expense_ID] = a.[eDM_Expense_ID]) THEN '1' ELSE '0' END AS [CMNTS],
           a.[Approved], a.[Rejected]
        FROM [dbo].[eDM10602] a
        JOIN [dbo].[eDM10600] h ON h.[eDM_Expense_ID] = a.[eDM_Expense_ID]
        LEFT JOIN [dbo].[eDMCompanies] c ON c.[INTERID] = a.[INTERID]
        LEFT JOIN [dbo].[MC40200] m ON m.[CURNCYID] = h.[CURNCYID]
        WHERE a.[USERID] = @UserID AND a.[Visible] = 1 AND a.[Processed] = 0
        ORDER BY a.[eDM_Received_Date], a.[eDM_Expense_ID]
END
GO
