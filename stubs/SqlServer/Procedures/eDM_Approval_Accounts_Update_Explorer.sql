-- Stand-in for the ERP database's stored procedure (see README.md beside this file): writes the
-- approved copy of a voucher's distributions (eDM00140) back into payables (PM10100), replacing
-- the voucher's distributions there.
CREATE PROCEDURE [dbo].[eDM_Approval_Accounts_Update_Explorer]
    @I_voucher char(21),
    @I_doctype smallint,
    @I_series smallint
AS
BEGIN
    SET NOCOUNT ON
    IF NOT EXISTS (SELECT 1 FROM [dbo].[eDM00140] WHERE [VCHRNMBR] = @I_voucher AND [DOCTYPE] = @I_doctype AND [SERIES] = @I_series)
        RETURN 0
    SELECT TOP (1) [VENDORID], [USERID], [CURNCYID], [PSTGDATE] INTO #voucher FROM [dbo].[PM10100] WHERE [VCHRNMBR] = @I_voucher
    DELETE FROM [dbo].[PM10100] WHERE [VCHRNMBR] = @I_voucher
    INSERT INTO [dbo].[PM10100] ([VCHRNMBR], [DSTSQNUM], [CNTRLTYP], [CRDTAMNT], [DEBITAMT], [DSTINDX], [DISTTYPE], [CHANGED], [USERID], [PSTGSTUS],
        [VENDORID], [TRXSORCE], [PSTGDATE], [INTERID], [CURNCYID], [CURRNIDX], [ORCRDAMT], [ORDBTAMT], [APTVCHNM], [APTODCTY], [SPCLDIST], [DistRef],
        [RATETPID], [EXGTBLID], [XCHGRATE], [EXCHDATE], [TIME1], [RTCLCMTD], [DECPLACS], [EXPNDATE], [ICCURRID], [ICCURRIX], [DENXRATE], [MCTRXSTT],
        [CorrespondingUnit])
    SELECT d.[VCHRNMBR], d.[DSTSQNUM], d.[CNTRLTYP], d.[CRDTAMNT], d.[DEBITAMT], d.[ACTINDX], d.[DISTTYPE], 1, ISNULL(v.[USERID], ''), 0,
        ISNULL(v.[VENDORID], ''), '', ISNULL(v.[PSTGDATE], GETDATE()), d.[INTERID], ISNULL(v.[CURNCYID], ''), d.[CURRNIDX], d.[ORCRDAMT], d.[ORDBTAMT],
        d.[APTVCHNM], 0, d.[SPCLDIST], d.[DistRef], '', '', d.[XCHGRATE], GETDATE(), GETDATE(), d.[RTCLCMTD], 2, '19000101', '', 0, 0, 0, ''
        FROM [dbo].[eDM00140] d LEFT JOIN #voucher v ON 1 = 1
        WHERE d.[VCHRNMBR] = @I_voucher AND d.[DOCTYPE] = @I_doctype AND d.[SERIES] = @I_series
    DROP TABLE #voucher
    RETURN 0
END
GO
