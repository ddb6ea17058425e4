-- Stand-in for the ERP database's stored procedure (see README.md beside this file): marks that a
-- voucher has a comment on the approvers' lists (eDM0004_vw, CommentAdded) and tells the explorer
-- (eDM_Combined_Approvals, message sent). completed: the list rows marked.
CREATE PROCEDURE [dbo].[eDM_Update_Explorer_Note]
    @Voucher char(20),
    @Series int
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @n int
    UPDATE [dbo].[eDM0004_vw] SET [CommentAdded] = 1 WHERE [VCHRNMBR] = @Voucher AND [SERIES] = @Series
    SET @n = @@ROWCOUNT
    UPDATE [dbo].[eDM_Combined_Approvals] SET [eDM_Message_Sent] = 1 WHERE [VCHRNMBR] = @Voucher AND [SERIES] = @Series
    SELECT @n AS [completed]
END
GO
