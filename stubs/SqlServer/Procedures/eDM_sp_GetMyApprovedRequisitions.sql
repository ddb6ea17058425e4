-- Stand-in for the ERP database's stored procedure (see ../README.md): the requisitions that the
-- user has approved (an approval row of the user marked Approved), one row each, by number.
CREATE PROCEDURE [dbo].[eDM_sp_GetMyApprovedRequisitions]
    @UserID varchar(15)
AS
BEGIN
    SET NOCOUNT ON
    SELECT DISTINCT [eDM_Requisition_ID] FROM [dbo].[eDM10402]
        WHERE [USERID] = @UserID AND [Approved] = 1
        ORDER BY [eDM_Requisition_ID]
    RETURN 0
END
GO
