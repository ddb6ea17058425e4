-- Stand-in for the ERP database's stored procedure (see ../README.md): the expense claims that
-- the user has approved (an approval row of the user marked Approved), one row per claim, by
-- number, shaped as eDM_sp_GetMyApprovedExpensesResult: the company's name, the claimant's name,
-- the ERP document the claim was posted as (GPNUMBER, IntegrationTimestamp; empty and NULL while
-- not posted), and 'Y'/'N' for attachments (ATTCH) and comments (CMNTS).
CREATE PROCEDURE [dbo].[eDM_sp_GetMyApprovedExpenses]
    @UserID varchar(15)
AS
BEGIN
    SET NOCOUNT ON
    SELECT e.[eDM_Expense_ID], e.[INTERID], ISNULL(c.[CMPNYNAM], '') AS [CMPNYNAM], e.[USERID],
           e.[DOCDATE],
           (SELECT MIN(g.[IntegrationTimestamp]) FROM [dbo].[eDM_ExpensesGPLink] g WHERE g.[eDM_Expense_ID] = e.[eDM_Expense_ID]) AS [IntegrationTimestamp],
           ISNULL((SELECT MIN(g.[GPNo]) FROM [dbo].[eDM_ExpensesGPLink] g WHERE g.[eDM_Expense_ID] = e.[eDM_Expense_ID]), '') AS [GPNUMBER],
           e.[CURNCYID], e.[SUBTOTAL], ISNULL(u.[USERNAME], e.[USERID]) AS [EMPLNAME],
           CASE WHEN EXISTS (SELECT 1 FROM [dbo].[eDM_ExpensesAttachments] a WHERE a.[eDM_Expense_ID] = e.[eDM_Expense_ID]) THEN 'Y' ELSE 'N' END AS [ATTCH],
           CASE WHEN EXISTS (SELECT 1 FROM [dbo].[eDM_ExpenseComments] n WHERE n.[eDM_Expense_ID] = e.[eDM_Expense_ID]) THEN 'Y' ELSE 'N' END AS [CMNTS],
           e.[Status]
    FROM [dbo].[eDM10600] e
    LEFT JOIN [dbo].[eDMCompanies] c ON c.[INTERID] = e.[INTERID]
    LEFT JOIN [dbo].[eDMUsers] u ON u.[USERID] = e.[USERID]
    WHERE e.[eDM_Expense_ID] IN (SELECT [eDM_Expense_ID] FROM [dbo].[eDM10602] WHERE [USERID] = @UserID AND [Approved] = 1)
    ORDER BY e.[eDM_Expense_ID]
    RETURN 0
END
GO
