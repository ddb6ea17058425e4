-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the sales
-- documents waiting for @UserID's approval (visible, unprocessed rows of eDM10302) as the approval
-- grid shows them: requester, company, customer and its order number, date, amounts, currency
-- decimals, attachments and comments ('1'/'0'), the approver's ticks and the first line's account.
CREATE PROCEDURE [dbo].[eDM_sp_GetMySales]
    @UserID varchar(15)
AS
BEGIN
    SET NOCOUNT ON
    SELECT a.[eDM_Sales_ID], a.[Requestor], ISNULL(c.[CMPNYNAM], '') AS [CMPNYNAM], h.[CUSTNMBR], ISNULL(h.[CSTPONBR], '') AS [CSTPONBR],
           h.[DOCDATE], h.[CURNCYID], a.[TotalPrice], h.[ORSUBTOT], ISNULL(CAST(m.[DECPLCUR] AS int), 2) AS [DECPLCUR],
           CASE WHEN EXISTS (SELECT 1 FROM [dbo].[eDM_SalesAttachments] t WHERE t.[eDM_Sales_ID] = a.[eDM_Sales_ID]) THEN '1' ELSE '0' END AS [ATTCH],
           CASE WHEN EXISTS (SELECT 1 FROM [dbo].[eDM_SalesInternalComments] n WHERE n.[eDM_Sales_ID] = a.[eDM_Sales_ID])
                  OR EXISTS (SELECT 1 FROM [dbo].[eDM_SalesExternalComments] x WHERE x.[eDM_Sales_ID] = a.[eDM_Sales_ID]) THEN '1' ELSE '0' END AS [CMNTS],
           a.[Approved], a.[Rejected], CAST(ISNULL(g.[ACTNUMST], '') AS varchar(129)) AS [ACTNUMST], CAST(ISNULL(g.[ACTDESCR], '') AS varchar(51)) AS [ACTDESCR]
        FROM [dbo].[eDM10302] a
        JOIN [dbo].[eDM10300] h ON h.[eDM_Sales_ID] = a.[eDM_Sales_ID]
        LEFT JOIN [dbo].[eDMCompanies] c ON c.[INTERID] = a.[INTERID]
        LEFT JOIN [dbo].[MC40200] m ON m.[CURNCYID] = h.[CURNCYID]
        LEFT JOIN [dbo].[GL00100] g ON g.[ACTINDX] = (SELECT l.[ACTINDX] FROM [dbo].[eDM10301] l WHERE l.[eDM_Sales_ID] = a.[eDM_Sales_ID]
            AND l.[ORD] = (SELECT MIN(f.[ORD]) FROM [dbo].[eDM10301] f WHERE f.[eDM_Sales_ID] = a.[eDM_Sales_ID]))
        WHERE a.[USERID] = @UserID AND a.[Visible] = 1 AND a.[Processed] = 0
        ORDER BY a.[eDM_Received_Date], a.[eDM_Sales_ID]
END
GO
