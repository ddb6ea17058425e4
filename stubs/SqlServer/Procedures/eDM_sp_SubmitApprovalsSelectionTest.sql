-- Stand-in for the ERP database's stored procedure (see README.md beside this file): what is left
-- to approve on a requisition besides @UserID's own rows: Unapproved counts the open approval rows
-- of other approvers at the requisition's current (visible) step that are not ticked Approved.
CREATE PROCEDURE [dbo].[eDM_sp_SubmitApprovalsSelectionTest]
    @UserID varchar(15),
    @eDM_Requisition_ID nvarchar(21)
AS
BEGIN
    SET NOCOUNT ON
    SELECT CAST(@eDM_Requisition_ID AS nvarchar(21)) AS [eDM_Requisition_ID], COUNT(*) AS [Unapproved]
        FROM [dbo].[eDM10402]
        WHERE [eDM_Requisition_ID] = @eDM_Requisition_ID AND [USERID] <> @UserID
          AND [Visible] = 1 AND [Processed] = 0 AND [Approved] = 0
END
GO
