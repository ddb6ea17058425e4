-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the payments
-- applied to a voucher (PM30300), amounts as text.
CREATE PROCEDURE [dbo].[eDM_Combined_Approvals_PostedPaid]
    @I_voucher char(20),
    @I_doctype smallint,
    @I_series smallint
AS
BEGIN
    SET NOCOUNT ON
    SELECT [APTVCHNM], [APTODCTY], CAST([APPLDAMT] AS varchar(18)) AS [APPLDAMT], [VCHRNMBR], [DOCDATE], [APFRDCNM], [APFRMAPLYAMT],
           CAST([DOCAMNT] AS varchar(18)) AS [DOCAMNT]
        FROM [dbo].[PM30300] WHERE [APTVCHNM] = @I_voucher ORDER BY [DOCDATE]
END
GO
