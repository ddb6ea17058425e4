-- Stand-in for the ERP database's stored procedure (see README.md beside this file): when approver
-- @I_approver is on holiday (eDM40004), hands voucher @Vchr (or, with @I_flag 0, all his invoices)
-- on his list (eDM0004_vw) and in its chain (eDM10025) to his replacement.
CREATE PROCEDURE [dbo].[eDM_Check_Holiday_Before_Send]
    @I_approver char(15),
    @I_batch char(15),
    @I_batchSrc char(15),
    @Vchr char(21),
    @Series int,
    @I_flag int
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @Replacement char(15)
    SELECT @Replacement = RTRIM([eDM_Approver]) FROM [dbo].[eDM40004] WHERE [USERID] = @I_approver
    IF ISNULL(@Replacement, '') = ''
        RETURN 0
    UPDATE [dbo].[eDM0004_vw] SET [USERID] = @Replacement
        WHERE [USERID] = @I_approver AND (@I_flag = 0 OR ([VCHRNMBR] = @Vchr AND [SERIES] = @Series))
    UPDATE [dbo].[eDM10025] SET [USERID] = @Replacement
        WHERE [USERID] = @I_approver AND (@I_flag = 0 OR ([VCHRNMBR] = @Vchr AND [SERIES] = @Series))
    RETURN 0
END
GO
