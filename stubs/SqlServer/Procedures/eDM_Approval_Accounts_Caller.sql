-- Stand-in for the ERP database's stored procedure (see README.md beside this file): a voucher's
-- distributions of the series (eDM00140): their type, account and amounts.
CREATE PROCEDURE [dbo].[eDM_Approval_Accounts_Caller]
    @I_voucher char(21),
    @I_series smallint,
    @I_option char(15),
    @I_interid char(5)
AS
BEGIN
    SET NOCOUNT ON
    SELECT [DISTTYPE], [DSTSQNUM], [DSTINDX], [DEBITAMT], [CRDTAMNT], [ORDBTAMT], [ORCRDAMT], [DistRef]
        FROM [dbo].[eDM00140] WHERE [VCHRNMBR] = @I_voucher AND [SERIES] = @I_series ORDER BY [DSTSQNUM]
END
GO
