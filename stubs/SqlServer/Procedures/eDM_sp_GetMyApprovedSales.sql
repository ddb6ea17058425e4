-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the sales
-- documents posted into the ERP that @UserID made or approved, one row a document and sales order
-- (eDM_SalesSOPLink), with company, customer name (RM00101), amounts, attachments, comments and
-- the first line's account.
CREATE PROCEDURE [dbo].[eDM_sp_GetMyApprovedSales]
    @UserID varchar(15)
AS
BEGIN
    SET NOCOUNT ON
    SELECT h.[eDM_Sales_ID], h.[INTERID], ISNULL(c.[CMPNYNAM], '') AS [CMPNYNAM], h.[USERID], h.[DOCDATE],
           MAX(k.[IntegrationTimestamp]) AS [IntegrationTimestamp], k.[SOPNUMBE], h.[CURNCYID], h.[SUBTOTAL], h.[ORSUBTOT],
           ISNULL(r.[CUSTNAME], '') AS [CUSTNAME],
           CASE WHEN EXISTS (SELECT 1 FROM [dbo].[eDM_SalesAttachments] t WHERE t.[eDM_Sales_ID] = h.[eDM_Sales_ID]) THEN '1' ELSE '0' END AS [ATTCH],
           CASE WHEN EXISTS (SELECT 1 FROM [dbo].[eDM_SalesInternalComments] n WHERE n.[eDM_Sales_ID] = h.[eDM_Sales_ID])
                  OR EXISTS (SELECT 1 FROM [dbo].[eDM_SalesExternalComments] x WHERE x.[eDM_Sales_ID] = h.[eDM_Sales_ID]) THEN '1' ELSE '0' END AS [CMNTS],
           CAST(ISNULL(g.[ACTNUMST], '') AS varchar(129)) AS [ACTNUMST], CAST(ISNULL(g.[ACTDESCR], '') AS varchar(51)) AS [ACTDESCR], h.[Status]
        FROM [dbo].[eDM_SalesSOPLink] k
        JOIN [dbo].[eDM10300] h ON h.[eDM_Sales_ID] = k.[eDM_Sales_ID]
        LEFT JOIN [dbo].[eDMCompanies] c ON c.[INTERID] = h.[INTERID]
        LEFT JOIN [dbo].[RM00101] r ON r.[CUSTNMBR] = h.[CUSTNMBR]
        LEFT JOIN [dbo].[GL00100] g ON g.[ACTINDX] = (SELECT l.[ACTINDX] FROM [dbo].[eDM10301] l WHERE l.[eDM_Sales_ID] = h.[eDM_Sales_ID]
            AND l.[ORD] = (SELECT MIN(f.[ORD]) FROM [dbo].[eDM10301] f WHERE f.[eDM_Sales_ID] = h.[eDM_Sales_ID]))
        WHERE h.[USERID] = @UserID OR EXISTS (SELECT 1 FROM [dbo].[eDM10302] a WHERE a.[eDM_Sales_ID] = h.[eDM_Sales_ID] AND a.[USERID] = @UserID)
        GROUP BY h.[eDM_Sales_ID], h.[INTERID], c.[CMPNYNAM], h.[USERID], h.[DOCDATE], k.[SOPNUMBE], h.[CURNCYID], h.[SUBTOTAL], h.[ORSUBTOT],
                 r.[CUSTNAME], g.[ACTNUMST], g.[ACTDESCR], h.[Status]
        ORDER BY k.[SOPNUMBE]
END
GO
