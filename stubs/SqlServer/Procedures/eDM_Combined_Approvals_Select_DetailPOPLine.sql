-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the receipt
-- lines matched to an invoice (POP10310) with project and cost category names (PA01201, PA01001),
-- whether fully matched (Match, MQ 'Y'/'N'), amounts as text and the line's account (GL00100); for
-- the invoice approval screen also the order and its vendor (the invoice's), the line's number, type,
-- comment, quantities, purchasing unit (IV00101), the requester of the requisition the order came
-- from (eDM_RequisitionsPOPLink, eDM10400) and cost category; no project phase or task is kept here.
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
           r.[CURRNIDX], ISNULL((SELECT i.[DECPLQTY] FROM [dbo].[IV00101] i WHERE i.[ITEMNMBR] = r.[ITEMNMBR]), 0) AS [DECPLQTY],
           r.[PONUMBER] AS [PONum], ISNULL(a.[VENDORID], '') AS [Vendor], ISNULL(a.[VENDNAME], '') AS [VendorName], r.[RCPTLNNM] AS [LINE],
           r.[RCPTLNNM] AS [LineNo], CASE WHEN i.[ITEMNMBR] IS NULL THEN 'Non-inventory' ELSE 'Inventory' END AS [LineType],
           r.[CMMTTEXT] AS [EnduserLineComment], r.[QTYMATCH] AS [QuantityToStock], r.[QTYSHPPD] AS [QUANTITY],
           ISNULL(i.[PRCHSUOM], '') AS [UNITOFMEASURE], CAST('' AS char(17)) AS [PhaseCode], CAST('' AS char(17)) AS [TaskNum],
           ISNULL((SELECT MAX(q.[USERID]) FROM [dbo].[eDM_RequisitionsPOPLink] k JOIN [dbo].[eDM10400] q ON q.[eDM_Requisition_ID] = k.[eDM_Requisition_ID]
                   WHERE k.[eDM_POP_Purch_No] = r.[PONUMBER]), '') AS [endusername],
           r.[PACOSTCATID] AS [CostCategory]
        FROM [dbo].[POP10310] r
        LEFT JOIN [dbo].[PA01201] p ON p.[PAPROJNUMBER] = r.[PAPROJNUMBER]
        LEFT JOIN [dbo].[PA01001] c ON c.[PACOSTCATID] = r.[PACOSTCATID]
        LEFT JOIN [dbo].[GL00100] g ON g.[ACTINDX] = r.[INVINDX]
        LEFT JOIN [dbo].[IV00101] i ON i.[ITEMNMBR] = r.[ITEMNMBR]
        LEFT JOIN (SELECT [VCHRNMBR], MAX([VENDORID]) AS [VENDORID], MAX([VENDNAME]) AS [VENDNAME] FROM [dbo].[eDM_Combined_Approvals] GROUP BY [VCHRNMBR]) a
            ON a.[VCHRNMBR] = r.[VCHRNMBR]
        WHERE r.[VCHRNMBR] = @I_voucher AND r.[DOCTYPE] = @I_doctype
        ORDER BY r.[POPRCTNM], r.[RCPTLNNM]
END
GO
