-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the receiving
-- options of the requisition set-up (eDM_RequisitionsSetup).
CREATE PROCEDURE [dbo].[eDM_sp_GetReceivingsSetup]
    @COMPANY varchar(5)
AS
BEGIN
    SET NOCOUNT ON
    SELECT TOP (1) [ReceiveAllActive], [UseItemStandardCost], CAST([AllowCostOverride] AS int) AS [AllowCostOverride] FROM [dbo].[eDM_RequisitionsSetup] ORDER BY [setupID]
END
GO
