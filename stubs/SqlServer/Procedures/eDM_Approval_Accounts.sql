-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the
-- distributions of a voucher being approved (eDM00140) with account number and description
-- (GL00100), currency symbol, amounts as text, the type's short name (PURCH for purchases, as the
-- callers look for it) and whether analysis is set up.
CREATE PROCEDURE [dbo].[eDM_Approval_Accounts]
    @I_voucher char(21),
    @I_doctype smallint,
    @I_series smallint,
    @I_intertype char(5)
AS
BEGIN
    SET NOCOUNT ON
    SELECT ISNULL(g.[ACTNUMST], '') AS [ACTNUMST], ISNULL(g.[ACTDESCR], '') AS [ACTDESCR], d.[CRNCYSYM] AS [Currency_Symbol],
           CAST(d.[CRDTAMNT] AS varchar(12)) AS [CRDTAMNT], CAST(d.[DEBITAMT] AS varchar(12)) AS [DEBITAMT],
           CAST(d.[ORCRDAMT] AS varchar(12)) AS [ORCRDAMT], CAST(d.[ORDBTAMT] AS varchar(12)) AS [ORDBTAMT], d.[DSTSQNUM], d.[DEX_ROW_ID],
           d.[INTERID], d.[DistRef], CAST(CASE d.[DISTTYPE] WHEN 1 THEN 'CASH' WHEN 2 THEN 'PAY' WHEN 3 THEN 'AVAIL'
                WHEN 6 THEN 'PURCH' WHEN 7 THEN 'TRADE' WHEN 8 THEN 'FREIGHT' WHEN 9 THEN 'MISC' WHEN 10 THEN 'TAX'
                ELSE 'OTHER' END AS varchar(18)) AS [DistTypeN],
           d.[DSTINDX], d.[XCHGRATE], d.[RTCLCMTD], d.[DISTTYPE], CASE WHEN EXISTS (SELECT 1 FROM [dbo].[AAG00400]) THEN 1 ELSE 0 END AS [AAinst],
           CAST(CASE WHEN d.[INTERID] <> ISNULL(@I_intertype, d.[INTERID]) AND @I_intertype <> 'false' THEN 1 ELSE 0 END AS smallint) AS [ICTRX]
        FROM [dbo].[eDM00140] d LEFT JOIN [dbo].[GL00100] g ON g.[ACTINDX] = d.[ACTINDX]
        WHERE d.[VCHRNMBR] = @I_voucher AND d.[DOCTYPE] = @I_doctype AND d.[SERIES] = @I_series
        ORDER BY d.[DSTSQNUM]
END
GO
