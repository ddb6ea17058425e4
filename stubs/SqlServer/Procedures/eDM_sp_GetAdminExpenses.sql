-- Stand-in for the ERP database's stored procedure (see README.md beside this file): for an
-- expense administrator (eDME0008), or for the finance list 'Fin' that the approval screen asks as,
-- the expenses awaiting the administrator's final approval (Status 7), in the approval grid's
-- columns, ticked as their open 'Fin' rows are; none for other users.
CREATE PROCEDURE [dbo].[eDM_sp_GetAdminExpenses]
    @UserID varchar(15)
AS
BEGIN
    SET NOCOUNT ON
    SELECT h.[eDM_Expense_ID], h.[USERID] AS [Requestor], ISNULL(c.[CMPNYNAM], '') AS [CMPNYNAM], h.[DOCDATE], h.[CURNCYID], h.[SUBTOTAL] AS [TotalPrice],
           ISNULL(CAST(m.[DECPLCUR] AS int), 2) AS [DECPLCUR],
           CASE WHEN EXISTS (SELECT 1 FROM [dbo].[eDM_ExpensesAttachments] t WHERE t.[eDM_Expense_ID] = h.[eDM_Expense_ID]) THEN '1' ELSE '0' END AS [ATTCH],
           CASE WHEN EXISTS (SELECT 1 FROM [dbo].[eDM_ExpenseComments] n WHERE n.[eDM_Expense_ID] = h.[eDM_Expense_ID])
                  OR EXISTS (SELECT 1 FROM [dbo].[eDM03901] n WHERE n.[eDM_Expense_ID] = h.[eDM_Expense_ID]) THEN '1' ELSE '0' END AS [CMNTS],
           CAST(CASE WHEN EXISTS (SELECT 1 FROM [dbo].[eDM10602] f WHERE f.[eDM_Expense_ID] = h.[eDM_Expense_ID] AND f.[USERID] = 'Fin'
                AND f.[Visible] = 1 AND f.[Processed] = 0 AND f.[Approved] = 1) THEN 1 ELSE 0 END AS bit) AS [Approved],
           CAST(CASE WHEN EXISTS (SELECT 1 FROM [dbo].[eDM10602] f WHERE f.[eDM_Expense_ID] = h.[eDM_Expense_ID] AND f.[USERID] = 'Fin'
                AND f.[Visible] = 1 AND f.[Processed] = 0 AND f.[Rejected] = 1) THEN 1 ELSE 0 END AS bit) AS [Rejected]
        FROM [dbo].[eDM10600] h
        LEFT JOIN [dbo].[eDMCompanies] c ON c.[INTERID] = h.[INTERID]
        LEFT JOIN [dbo].[MC40200] m ON m.[CURNCYID] = h.[CURNCYID]
        WHERE h.[Status] = 7 AND (@UserID = 'Fin' OR EXISTS (SELECT 1 FROM [dbo].[eDME0008] e WHERE e.[USERID] = @UserID AND e.[eDM_Admin_User_CB] = 1))
        ORDER BY h.[eDM_Expense_ID]
END
GO
