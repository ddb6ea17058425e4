-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the active
-- expense types (eDME0002) with their policy settings, for the company asked (COMPANYID); none is
-- one company's own (eDM_Company_ID NULL); the ID comes trimmed, as the expense screen compares it
-- with the line's.
CREATE PROCEDURE [dbo].[eDM_sp_GetExpenseTypes]
    @COMPANY varchar(5) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT CAST(RTRIM([eDM_ExpenseType_ID]) AS varchar(15)) AS [eDM_ExpenseType_ID], [DSCRIPTN], [eDM_Hint], [eDM_Hint_Description], [eDM_Vatable], [eDM_NonReimbursable], [VENDORID],
           [eDM_Exp_Policy_Reinforce], [MAXAMOUNT], [eDM_AllowOverMax], [eDM_LimitToMax], [eDM_Expense_Mileage],
           [eDM_Milage_Extra_Person], [eDM_Expense_Neg_Amt], CAST(@COMPANY AS varchar(5)) AS [COMPANYID],
           CAST(NULL AS varchar(5)) AS [eDM_Company_ID], CAST(1 - [INACTIVE] AS tinyint) AS [ACTIVE], [eDM_ExpenseType_ID] AS [ExpType]
        FROM [dbo].[eDME0002] WHERE [INACTIVE] = 0 ORDER BY [eDM_ExpenseType_ID]
END
GO
