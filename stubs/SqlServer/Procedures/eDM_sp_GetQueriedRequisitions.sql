-- Stand-in for the ERP database's stored procedure (see ../README.md): the user's own
-- requisitions that are in progress: sent for approval (they have approval rows) and not yet
-- finished (an approval row not yet processed), one row each, by number.
CREATE PROCEDURE [dbo].[eDM_sp_GetQueriedRequisitions]
    @UserID varchar(15)
AS
BEGIN
    SET NOCOUNT ON
    SELECT [eDM_Requisition_ID] FROM [dbo].[eDM10400]
        WHERE [USERID] = @UserID
          AND [eDM_Requisition_ID] IN (SELECT [eDM_Requisition_ID] FROM [dbo].[eDM10402] WHERE [Processed] = 0)
        ORDER BY [eDM_Requisition_ID]
    RETURN 0
END
GO
