-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the expenses
-- posted into the ERP that @UserID made or approved, one row an expense and voucher
-- (eDM_ExpensesGPLink), with company, employee name (eDMUsers), amount, attachments, comments.
CREATE PROCEDURE [dbo].[eDM_sp_GetMyApprovedExpenses]
    @UserID varchar(15)
AS
BEGIN
    SET NOCOUNT ON
    SELECT h.[eDM_Expense_ID], h.[INTERID], ISNULL(c.[CMPNYNAM], '') AS [CMPNYNAM], h.[USERID], h.[DOCDATE],
           MAX(k.[IntegrationTimestamp]) AS [IntegrationTimestamp], k.[GPNo] AS [GPNUMBER], h.[CURNCYID], h.[SUBTOTAL],
           CAST(ISNULL(u.[USERNAME], h.[USERID]) AS varchar(38)) AS [EMPLNAME],
           CASE WHEN EXISTS (SELECT 1 FROM [dbo].[eDM_ExpensesAttachments] t WHERE t.[eDM_Expense_ID] = h.[eDM_Expense_ID]) THEN '1' ELSE '0' END AS [ATTCH],
           CASE WHEN EXISTS (SELECT 1 FROM [dbo].[eDM_ExpenseComments] n WHERE n.[eDM_Expense_ID] = h.[eDM_Expense_ID]) THEN '1' ELSE '0' END AS [CMNTS],
           h.[Status]
        FROM [dbo].[eDM_ExpensesGPLink] k
        JOIN [dbo].[eDM10600] h ON h.[eDM_Expense_ID] = k.[eDM_Expense_ID]
        LEFT JOIN [dbo].[eDMCompanies] c ON c.[INTERID] = h.[INTERID]
        LEFT JOIN [dbo].[eDMUsers] u ON u.[USERID] = h.[USERID]
        WHERE h.[USERID] = @UserID OR EXISTS (SELECT 1 FROM [dbo].[eDM10602] a WHERE a.[eDM_Expense_ID] = h.[eDM_Expense_ID] AND a.[USERID] = @UserID)
        GROUP BY h.[eDM_Expense_ID], h.[INTERID], c.[CMPNYNAM], h.[USERID], h.[DOCDATE], k.[GPNo], h.[CURNCYID], h.[SUBTOTAL], u.[USERNAME], h.[Status]
        ORDER BY k.[GPNo]
END
GO
