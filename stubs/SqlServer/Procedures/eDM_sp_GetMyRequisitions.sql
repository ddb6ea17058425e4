-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the lines of
-- the requisitions waiting for @UserID's approval, as the approval grid shows them: requisition
-- (and its row id), requester, company, vendor, item, account, dates, amounts, currency decimals,
-- attachment and comment counts, and the approver's ticks.
CREATE PROCEDURE [dbo].[eDM_sp_GetMyRequisitions]
    @UserID varchar(15)
AS
BEGIN
    SET NOCOUNT ON
    SELECT a.[eDM_Requisition_ID], CAST(h.rowid AS int) AS [RequisitionDEX_ROW_ID], l.[ORD], a.[Requestor], a.[INTERID],
           ISNULL(c.[CMPNYNAM], '') AS [CMPNYNAM], l.[VENDORID], l.[VENDNAME], l.[ITEMNMBR], l.[ITEMDESC],
           ISNULL(g.[ACTNUMST], '') AS [ACTNUMST], ISNULL(g.[ACTDESCR], '') AS [ACTDESCR], l.[REQDATE] AS [ReqDate],
           h.[CURNCYID], a.[TotalPrice], h.[ORSUBTOT], ISNULL(l.[DPCurrency], 2) AS [DECPLCUR],
           CAST((SELECT COUNT(*) FROM [dbo].[eDM_RequisitionsAttachments] t WHERE t.[eDM_Requisition_ID] = a.[eDM_Requisition_ID]) AS varchar(10)) AS [ATTCH],
           CAST((SELECT COUNT(*) FROM [dbo].[eDM_RequisitionInternalComments] n WHERE n.[eDM_Requisition_ID] = a.[eDM_Requisition_ID])
              + (SELECT COUNT(*) FROM [dbo].[eDM_RequisitionExternalComments] x WHERE x.[eDM_Requisition_ID] = a.[eDM_Requisition_ID]) AS varchar(10)) AS [CMNTS],
           a.[Approved], a.[Rejected]
        FROM [dbo].[eDM10402] a
        JOIN [dbo].[eDM10400] h ON h.[eDM_Requisition_ID] = a.[eDM_Requisition_ID]
        JOIN [dbo].[eDM10401] l ON l.[eDM_Requisition_ID] = a.[eDM_Requisition_ID]
        LEFT JOIN [dbo].[eDMCompanies] c ON c.[INTERID] = a.[INTERID]
        LEFT JOIN [dbo].[GL00100] g ON g.[ACTINDX] = l.[ACTINDX]
        WHERE a.[USERID] = @UserID AND a.[Visible] = 1 AND a.[Processed] = 0
        ORDER BY a.[eDM_Requisition_ID], l.[ORD]
END
GO
