-- Stand-in for the ERP database's stored procedure (see README.md beside this file): ticks or
-- unticks (@I_checktype 1/0) the approval (@I_apptype 1) or rejection of a voucher on @I_user's
-- invoice list (eDM0004_vw): @I_apptype 2 and up tick the rejection option @I_apptype - 1 (EDMREJ '1'
-- in query, '2' back to the creator, '3' back to the previous approver); ticking one clears the other. Returns ErrorID 0, or 1 when the user has no
-- such invoice to approve.
CREATE PROCEDURE [dbo].[eDM_Update_ApprovalsCheck]
    @I_voucher char(20),
    @I_doctype smallint,
    @I_series smallint,
    @I_user char(15),
    @I_apptype smallint,
    @I_checktype smallint
AS
BEGIN
    SET NOCOUNT ON
    UPDATE [dbo].[eDM0004_vw] SET
        [EDMAPR] = CASE WHEN @I_apptype = 1 THEN CAST(@I_checktype AS varchar(7)) WHEN @I_checktype = 1 THEN '0' ELSE [EDMAPR] END,
        [EDMREJ] = CASE WHEN @I_apptype >= 2 THEN CASE WHEN @I_checktype = 1 THEN CAST(@I_apptype - 1 AS varchar(7)) ELSE '0' END
                        WHEN @I_checktype = 1 THEN '0' ELSE [EDMREJ] END
        WHERE [VCHRNMBR] = @I_voucher AND [SERIES] = @I_series AND [USERID] = @I_user
    IF @@ROWCOUNT = 0
        SELECT 1 AS [ErrorID], CAST('No such invoice' AS varchar(20)) AS [ErrorMessage]
    ELSE
        SELECT 0 AS [ErrorID], CAST('' AS varchar(20)) AS [ErrorMessage]
END
GO
