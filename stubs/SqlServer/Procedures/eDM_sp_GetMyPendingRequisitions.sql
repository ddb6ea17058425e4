-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the approval
-- rows (eDM10402) waiting for @UserID: visible and not yet processed, ticked or not.
CREATE PROCEDURE [dbo].[eDM_sp_GetMyPendingRequisitions]
    @UserID varchar(15)
AS
BEGIN
    SET NOCOUNT ON
    SELECT [eDM_Requisition_ID], [eDM_List_Order], [USERID], [eDM_List_ID], [eDM_Approval_Hold], [eDM_Received_Date],
           [ApprovalsOrder], [Requestor], [TotalPrice], [INTERID], [Approved], [Rejected], [Processed], [Visible]
        FROM [dbo].[eDM10402]
        WHERE [USERID] = @UserID AND [Visible] = 1 AND [Processed] = 0
        ORDER BY [eDM_Received_Date], [eDM_Requisition_ID]
END
GO
