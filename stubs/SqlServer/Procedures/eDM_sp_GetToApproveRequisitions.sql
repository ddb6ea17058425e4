-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the
-- requisitions that wait for @UserID's decision.
CREATE PROCEDURE [dbo].[eDM_sp_GetToApproveRequisitions]
    @UserID varchar(15)
AS
BEGIN
    SET NOCOUNT ON
    SELECT DISTINCT [eDM_Requisition_ID] FROM [dbo].[eDM10402]
        WHERE [USERID] = @UserID AND [Visible] = 1 AND [Processed] = 0 AND [Approved] = 0 AND [Rejected] = 0
END
GO
