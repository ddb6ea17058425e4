-- Stand-in for the ERP database's stored procedure (see README.md beside this file): adds a
-- distribution to a voucher being approved (eDM00140): account @I_acctno (GL00100), credit and
-- debit, the originating amounts by @I_exch (multiplied, or divided with @I_rcm 1), the next
-- sequence number. @O_error 0, or 1 when the account does not exist. Returns the voucher's
-- explorer rows (eDM_Combined_Approvals).
CREATE PROCEDURE [dbo].[eDM_Approval_Accounts_Insert]
    @I_voucher char(21),
    @I_doctype smallint,
    @I_series smallint,
    @I_acctno char(129),
    @I_curridx int,
    @I_crd decimal(19,5),
    @I_dbt decimal(19,5),
    @I_exch decimal(19,5),
    @I_rcm tinyint,
    @I_interc char(5),
    @I_dref char(31),
    @I_distType smallint,
    @O_error int OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @Account int, @Rate decimal(19,7)
    SELECT @Account = [ACTINDX] FROM [dbo].[GL00100] WHERE [ACTNUMST] = @I_acctno
    SET @O_error = CASE WHEN @Account IS NULL THEN 1 ELSE 0 END
    IF @O_error = 0
    BEGIN
        SET @Rate = CASE WHEN ISNULL(@I_exch, 0) = 0 THEN 1 ELSE @I_exch END
        INSERT INTO [dbo].[eDM00140] ([VCHRNMBR], [DOCTYPE], [SERIES], [DSTINDX], [DSTSQNUM], [CRDTAMNT], [DEBITAMT], [ORCRDAMT], [ORDBTAMT], [ACTINDX],
            [CURRNIDX], [INTERID], [CRNCYSYM], [CNTRLTYP], [APTVCHNM], [SPCLDIST], [OrigSeqNum], [XCHGRATE], [RTCLCMTD], [DISTTYPE], [DistRef])
        SELECT @I_voucher, @I_doctype, @I_series, @Account, ISNULL(MAX([DSTSQNUM]), 0) + 16384,
            ISNULL(@I_crd, 0), ISNULL(@I_dbt, 0),
            ROUND(CASE WHEN @I_rcm = 1 THEN ISNULL(@I_crd, 0) * @Rate ELSE ISNULL(@I_crd, 0) / @Rate END, 5),
            ROUND(CASE WHEN @I_rcm = 1 THEN ISNULL(@I_dbt, 0) * @Rate ELSE ISNULL(@I_dbt, 0) / @Rate END, 5),
            @Account, ISNULL(@I_curridx, 0), ISNULL(@I_interc, ''),
            ISNULL((SELECT [CRNCYSYM] FROM [dbo].[MC40200] WHERE [CURRNIDX] = @I_curridx), ''), 0, '', 0, 0, @Rate, ISNULL(@I_rcm, 0),
            ISNULL(@I_distType, 6), ISNULL(@I_dref, '')
            FROM [dbo].[eDM00140] WHERE [VCHRNMBR] = @I_voucher AND [DOCTYPE] = @I_doctype AND [SERIES] = @I_series
    END
    SELECT * FROM [dbo].[eDM_Combined_Approvals] WHERE [VCHRNMBR] = @I_voucher AND [SERIES] = @I_series
END
GO
