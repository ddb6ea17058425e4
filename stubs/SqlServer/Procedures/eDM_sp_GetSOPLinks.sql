-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the sales
-- orders made from sales documents, one row a document and order, with the customer's name, the
-- date posted (yyyy-mm-dd) and the document's amount.
CREATE PROCEDURE [dbo].[eDM_sp_GetSOPLinks]
AS
BEGIN
    SET NOCOUNT ON
    SELECT CAST(k.[eDM_Sales_ID] AS varchar(21)) AS [eDM_Sales_ID], k.[SOPNUMBE], ISNULL(r.[CUSTNAME], '') AS [CUSTNAME],
           CONVERT(char(10), MAX(k.[IntegrationTimestamp]), 120) AS [DATE], h.[SUBTOTAL]
        FROM [dbo].[eDM_SalesSOPLink] k JOIN [dbo].[eDM10300] h ON h.[eDM_Sales_ID] = k.[eDM_Sales_ID]
        LEFT JOIN [dbo].[RM00101] r ON r.[CUSTNMBR] = h.[CUSTNMBR]
        GROUP BY k.[eDM_Sales_ID], k.[SOPNUMBE], r.[CUSTNAME], h.[SUBTOTAL]
        ORDER BY k.[SOPNUMBE]
END
GO
