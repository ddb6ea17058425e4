-- Stand-in for the ERP database's stored procedure (see README.md beside this file): restores a
-- requisition that is on hold (6) or approved (5): back in approval (3) while approval rows are
-- open, else back to draft (0). @ErrorMessage says why nothing changed, empty when it did.
CREATE PROCEDURE [dbo].[eDM_sp_ChangeToLastStatus]
    @RequisitionID varchar(21),
    @UserID varchar(15),
    @ErrorMessage varchar(1000) OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    SET @ErrorMessage = ''
    IF NOT EXISTS (SELECT 1 FROM [dbo].[eDM10400] WHERE [eDM_Requisition_ID] = @RequisitionID AND [Status] IN (5, 6))
    BEGIN
        SET @ErrorMessage = 'Requisition ' + RTRIM(@RequisitionID) + ' is neither on hold nor approved'
        RETURN 1
    END
    UPDATE [dbo].[eDM10400] SET [Status] = CASE WHEN EXISTS (SELECT 1 FROM [dbo].[eDM10402] a
            WHERE a.[eDM_Requisition_ID] = @RequisitionID AND a.[Processed] = 0) THEN 3 ELSE 0 END
        WHERE [eDM_Requisition_ID] = @RequisitionID
    UPDATE [dbo].[eDM10402] SET [eDM_Approval_Hold] = 0 WHERE [eDM_Requisition_ID] = @RequisitionID
    RETURN 0
END
GO
