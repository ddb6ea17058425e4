-- Stand-in for the ERP database's stored procedure (see README.md beside this file): @UserID's
-- approval rows of one requisition, the open one first.
CREATE PROCEDURE [dbo].[eDM_sp_GetMyRequisitionById]
    @UserID varchar(15),
    @RequisitionId varchar(21)
AS
BEGIN
    SET NOCOUNT ON
    SELECT [eDM_Requisition_ID], [eDM_List_Order], [USERID], [eDM_List_ID], [eDM_Approval_Hold], [eDM_Received_Date],
           [ApprovalsOrder], [Requestor], [TotalPrice], [INTERID], [Approved], [Rejected], [Processed], [Visible]
        FROM [dbo].[eDM10402]
        WHERE [USERID] = @UserID AND [eDM_Requisition_ID] = @RequisitionId
        ORDER BY [Processed], [ApprovalsOrder] DESC
END
GO
