-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the line
-- fields an expense type shows, requires and renames (eDME0005), in their order.
CREATE PROCEDURE [dbo].[eDM_sp_GetExpTypeUserDefaults]
    @COMPANY char(5),
    @USERID char(15),
    @EXPTYPE char(30)
AS
BEGIN
    SET NOCOUNT ON
    SELECT [eDM_ExpenseType_ID], [LNITMSEQ], [FIELDNAM], [Visible], [eDM_Mandetory], [eDM_New_Name], [eDM_Hint], [eDM_Hint_Description]
        FROM [dbo].[eDME0005] WHERE [eDM_ExpenseType_ID] = @EXPTYPE ORDER BY [LNITMSEQ]
END
GO
