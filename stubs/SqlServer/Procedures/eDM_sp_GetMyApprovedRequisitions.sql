-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the purchase
-- orders made from requisitions that @UserID requested or approved, one row a requisition and
-- order, with its first line's vendor, item and account, the company, the requester, the dates
-- (requisition, posting), the order's amounts and the attachment and comment counts, under the
-- names the approved requisitions screen reads.
CREATE PROCEDURE [dbo].[eDM_sp_GetMyApprovedRequisitions]
    @UserID varchar(15)
AS
BEGIN
    SET NOCOUNT ON
    SELECT k.[eDM_Requisition_ID], k.[PONUMBER], l.[VENDORID], l.[VENDNAME], l.[ITEMNMBR], l.[ITEMDESC],
           ISNULL(g.[ACTNUMST], '') AS [ACTNUMST], ISNULL(g.[ACTDESCR], '') AS [ACTDESCR], h.[INTERID], ISNULL(c.[CMPNYNAM], '') AS [CMPNYNAM],
           h.[USERID], h.[DOCDATE], k.[IntegrationTimestamp], h.[CURNCYID],
           (SELECT SUM(p.[OREXTCST]) FROM [dbo].[eDM10401] p JOIN [dbo].[eDM_RequisitionsPOPLink] q ON q.[eDM_Requisition_ID] = p.[eDM_Requisition_ID] AND q.[Requisition_ORD] = p.[ORD]
               WHERE q.[eDM_Requisition_ID] = k.[eDM_Requisition_ID] AND q.[PONUMBER] = k.[PONUMBER]) AS [ORSUBTOT],
           (SELECT SUM(p.[EXTDCOST]) FROM [dbo].[eDM10401] p JOIN [dbo].[eDM_RequisitionsPOPLink] q ON q.[eDM_Requisition_ID] = p.[eDM_Requisition_ID] AND q.[Requisition_ORD] = p.[ORD]
               WHERE q.[eDM_Requisition_ID] = k.[eDM_Requisition_ID] AND q.[PONUMBER] = k.[PONUMBER]) AS [SUBTOTAL],
           CAST((SELECT COUNT(*) FROM [dbo].[eDM_RequisitionsAttachments] t WHERE t.[eDM_Requisition_ID] = k.[eDM_Requisition_ID]) AS varchar(10)) AS [ATTCH],
           CAST((SELECT COUNT(*) FROM [dbo].[eDM_RequisitionInternalComments] n WHERE n.[eDM_Requisition_ID] = k.[eDM_Requisition_ID])
              + (SELECT COUNT(*) FROM [dbo].[eDM_RequisitionExternalComments] x WHERE x.[eDM_Requisition_ID] = k.[eDM_Requisition_ID]) AS varchar(10)) AS [CMNTS]
        FROM [dbo].[eDM_RequisitionsPOPLink] k
        JOIN [dbo].[eDM10400] h ON h.[eDM_Requisition_ID] = k.[eDM_Requisition_ID]
        JOIN [dbo].[eDM10401] l ON l.[eDM_Requisition_ID] = k.[eDM_Requisition_ID] AND l.[ORD] = (SELECT MIN(q.[Requisition_ORD])
            FROM [dbo].[eDM_RequisitionsPOPLink] q WHERE q.[eDM_Requisition_ID] = k.[eDM_Requisition_ID] AND q.[PONUMBER] = k.[PONUMBER])
        LEFT JOIN [dbo].[eDMCompanies] c ON c.[INTERID] = h.[INTERID]
        LEFT JOIN [dbo].[GL00100] g ON g.[ACTINDX] = l.[ACTINDX]
        WHERE k.[Requisition_ORD] = l.[ORD]
          AND (h.[USERID] = @UserID OR EXISTS (SELECT 1 FROM [dbo].[eDM10402] a WHERE a.[eDM_Requisition_ID] = h.[eDM_Requisition_ID] AND a.[USERID] = @UserID))
        ORDER BY k.[PONUMBER]
END
GO
