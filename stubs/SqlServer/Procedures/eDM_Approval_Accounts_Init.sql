-- Stand-in for the ERP database's stored procedure (see README.md beside this file): starts the
-- editing of a voucher's distributions: its payables distributions (PM10100) are copied afresh
-- into the approval copy (eDM00140). success: how many.
CREATE PROCEDURE [dbo].[eDM_Approval_Accounts_Init]
    @I_voucher char(21),
    @I_doctype smallint,
    @I_series smallint
AS
BEGIN
    SET NOCOUNT ON
    DELETE FROM [dbo].[eDM00140] WHERE [VCHRNMBR] = @I_voucher AND [DOCTYPE] = @I_doctype AND [SERIES] = @I_series
    INSERT INTO [dbo].[eDM00140] ([VCHRNMBR], [DOCTYPE], [SERIES], [DSTINDX], [DSTSQNUM], [CRDTAMNT], [DEBITAMT], [ORCRDAMT], [ORDBTAMT], [ACTINDX],
        [CURRNIDX], [INTERID], [CRNCYSYM], [CNTRLTYP], [APTVCHNM], [SPCLDIST], [OrigSeqNum], [XCHGRATE], [RTCLCMTD], [DISTTYPE], [DistRef])
    SELECT d.[VCHRNMBR], @I_doctype, @I_series, d.[DSTINDX], d.[DSTSQNUM], d.[CRDTAMNT], d.[DEBITAMT], d.[ORCRDAMT], d.[ORDBTAMT], d.[DSTINDX],
        d.[CURRNIDX], d.[INTERID], ISNULL(m.[CRNCYSYM], ''), d.[CNTRLTYP], d.[APTVCHNM], d.[SPCLDIST], d.[DSTSQNUM], ISNULL(d.[XCHGRATE], 1),
        ISNULL(d.[RTCLCMTD], 0), d.[DISTTYPE], ISNULL(d.[DistRef], '')
        FROM [dbo].[PM10100] d LEFT JOIN [dbo].[MC40200] m ON m.[CURNCYID] = d.[CURNCYID]
        WHERE d.[VCHRNMBR] = @I_voucher
    SELECT @@ROWCOUNT AS [success]
END
GO
