-- Stand-in for the ERP database's stored procedure (see README.md beside this file): @UserID's
-- approval row of one requisition that waits for a decision (visible, unprocessed, unticked).
CREATE PROCEDURE [dbo].[eDM_sp_GetMyRequisitionToApprove]
    @UserID varchar(15),
    @RequisitionId varchar(21)
AS
BEGIN
    SET NOCOUNT ON
    SELECT [eDM_Requisition_ID], [eDM_List_Order], [USERID], [eDM_List_ID], [eDM_Approval_Hold], [eDM_Received_Date],
           [ApprovalsOrder], [Requestor], [TotalPrice], [INTERID], [Approved], [Rejected], [Processed], [Visible]
        FROM [dbo].[eDM10402]
        WHERE [USERID] = @UserID AND [eDM_Requisition_ID] = @RequisitionId
          AND [Visible] = 1 AND [Processed] = 0 AND [Approved] = 0 AND [Rejected] = 0
END
GO
