-- Stand-in for the ERP database's stored procedure (see ../README.md): how many requisitions wait
-- for the user's approval, returned as the procedure's status: those with an approval row of the
-- user that is shown to the user (Visible) and neither approved nor rejected yet.
CREATE PROCEDURE [dbo].[eDM_sp_GetNumberOfMyPendingRequisitions]
    @UserID varchar(15)
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @Pending int
    SELECT @Pending = COUNT(DISTINCT [eDM_Requisition_ID]) FROM [dbo].[eDM10402]
        WHERE [USERID] = @UserID AND [Visible] = 1 AND [Approved] = 0 AND [Rejected] = 0
    RETURN @Pending
END
GO
