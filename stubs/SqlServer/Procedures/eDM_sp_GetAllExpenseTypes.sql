-- Stand-in for the ERP database's stored procedure (see README.md beside this file): every expense
-- type (eDME0002), inactive ones too, with their policy settings.
CREATE PROCEDURE [dbo].[eDM_sp_GetAllExpenseTypes]
    @UserID varchar(15) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT [eDM_ExpenseType_ID], [DSCRIPTN], [eDM_Hint], [eDM_Hint_Description], [eDM_Vatable], [eDM_NonReimbursable], [VENDORID],
           [eDM_Exp_Policy_Reinforce], [MAXAMOUNT], [eDM_AllowOverMax], [eDM_LimitToMax], [eDM_Expense_Mileage],
           [eDM_Milage_Extra_Person], [eDM_Expense_Neg_Amt],
           CAST(1 - [INACTIVE] AS tinyint) AS [ACTIVE]
        FROM [dbo].[eDME0002] ORDER BY [eDM_ExpenseType_ID]
END
GO
