-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the receipt
-- lines matched to an invoice (POP10310) with project and cost category names (PA01201, PA01001),
-- whether fully matched (Match, MQ 'Y'/'N'), amounts as text and the line's account (GL00100).
CREATE PROCEDURE [dbo].[eDM_Combined_Approvals_Select_DetailPOPLine]
    @I_voucher char(20),
    @I_doctype smallint
AS
BEGIN
    SET NOCOUNT ON
    SELECT r.[ITEMNMBR], r.[ITEMDESC], r.[VNDITNUM], r.[VNDITDSC], r.[PONUMBER], CAST(r.[QTYSHPPD] AS varchar(12)) AS [QTYSHPPD],
           r.[PAPROJNUMBER] AS [ProjNum], ISNULL(p.[PAprojname], '') AS [PAprojname], r.[PACOSTCATID] AS [CostCatID],
           ISNULL(c.[PACOSTCATNME], '') AS [PACOSTCATNME], CASE WHEN r.[QTYMATCH] >= r.[QTYSHPPD] THEN 'Y' ELSE 'N' END AS [Match],
           CASE WHEN r.[QTYMATCH] = r.[QTYSHPPD] THEN 'Y' ELSE 'N' END AS [MQ], CAST(r.[UNITCOST] AS varchar(12)) AS [UNITCOST],
           CAST(r.[EXTDCOST] AS varchar(12)) AS [EXTDCOST], r.[POPRCTNM] AS [MatchRcpt], r.[CMMTTEXT] AS [LineComment], r.[RCPTLNNM],
           ISNULL(g.[ACTNUMST], '') AS [AcctLine], r.[VCHRNMBR], 1 AS [SERIES], r.[DOCTYPE] AS [DocumentType], r.[XCHGRATE], r.[RTCLCMTD],
           r.[CURRNIDX], ISNULL((SELECT i.[DECPLQTY] FROM [dbo].[IV00101] i WHERE i.[ITEMNMBR] = r.[ITEMNMBR]), 0) AS [DECPLQTY]
        FROM [dbo].[POP10310] r
        LEFT JOIN [dbo].[PA01201] p ON p.[PAPROJNUMBER] = r.[PAPROJNUMBER]
        LEFT JOIN [dbo].[PA01001] c ON c.[PACOSTCATID] = r.[PACOSTCATID]
        LEFT JOIN [dbo].[GL00100] g ON g.[ACTINDX] = r.[INVINDX]
        WHERE r.[VCHRNMBR] = @I_voucher AND r.[DOCTYPE] = @I_doctype
        ORDER BY r.[POPRCTNM], r.[RCPTLNNM]
END
GO
