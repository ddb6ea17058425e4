-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the purchase
-- orders made from requisitions, one row a requisition and order, with the requisition's creator.
CREATE PROCEDURE [dbo].[eDM_sp_GetPOLinks]
AS
BEGIN
    SET NOCOUNT ON
    SELECT k.[eDM_Requisition_ID], k.[PONUMBER], h.[USERID], h.[INTERID], MAX(k.[IntegrationTimestamp]) AS [IntegrationTimestamp]
        FROM [dbo].[eDM_RequisitionsPOPLink] k JOIN [dbo].[eDM10400] h ON h.[eDM_Requisition_ID] = k.[eDM_Requisition_ID]
        GROUP BY k.[eDM_Requisition_ID], k.[PONUMBER], h.[USERID], h.[INTERID]
        ORDER BY k.[PONUMBER]
END
GO
