-- Stand-in for the ERP database's stored procedure (see README.md beside this file): @I_flag 0 puts
-- @I_approver on holiday with @I_replacement taking his approvals (eDM40004): the invoices waiting
-- for him go to @I_replacement at once (eDM_Check_Holiday_Before_Send), as later ones do when they
-- reach him; 1 brings him back (as ManageHolidays calls it; what was handed over stays with the
-- replacement). Returns the approvers on holiday.
CREATE PROCEDURE [dbo].[eDM_Place_Approver_On_Holiday]
    @I_approver char(15),
    @I_replacement char(15),
    @I_flag int
AS
BEGIN
    SET NOCOUNT ON
    DELETE FROM [dbo].[eDM40004] WHERE [USERID] = @I_approver
    IF @I_flag = 0
    BEGIN
        INSERT INTO [dbo].[eDM40004] ([USERID], [eDM_Approver], [USERDATE]) VALUES (@I_approver, @I_replacement, CAST(CONVERT(varchar(8), GETDATE(), 112) AS datetime))
        EXEC [dbo].[eDM_Check_Holiday_Before_Send] @I_approver, '', '', '', 0, 0
    END
    SELECT [USERID], [eDM_Approver], [USERDATE], [DEX_ROW_ID] FROM [dbo].[eDM40004] ORDER BY [USERID]
END
GO
