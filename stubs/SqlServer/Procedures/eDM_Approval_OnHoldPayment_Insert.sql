-- Stand-in for the ERP database's stored procedure (see README.md beside this file): puts the
-- payment of a voucher on hold (@I_type 1) or releases it (0) in its approval records (eDM0009).
CREATE PROCEDURE [dbo].[eDM_Approval_OnHoldPayment_Insert]
    @I_voucher char(21),
    @I_doctype smallint,
    @I_series smallint,
    @I_type int
AS
BEGIN
    SET NOCOUNT ON
    UPDATE [dbo].[eDM0009] SET [eDM_Approval_Hold] = CASE WHEN @I_type = 0 THEN 0 ELSE 1 END
        WHERE [VCHRNMBR] = @I_voucher AND [SERIES] = @I_series
    UPDATE [dbo].[eDM_Combined_Approvals] SET [eDM_Approval_Hold] = CASE WHEN @I_type = 0 THEN 0 ELSE 1 END
        WHERE [VCHRNMBR] = @I_voucher AND [SERIES] = @I_series
    RETURN 0
END
GO
