-- Stand-in for the ERP database's stored procedure (see README.md beside this file): moves a
-- requisition's approval to the step at list order @ListOrder: earlier open rows are hidden, the
-- rows at that list order are made visible and received now. Returns the rows now waiting.
CREATE PROCEDURE [dbo].[eDM_sp_UpdateApprovalHeader]
    @RequisitionID varchar(21),
    @ListOrder int
AS
BEGIN
    SET NOCOUNT ON
    UPDATE [dbo].[eDM10402] SET [Visible] = CASE WHEN [eDM_List_Order] = @ListOrder THEN 1 ELSE 0 END,
           [eDM_Received_Date] = CASE WHEN [eDM_List_Order] = @ListOrder THEN GETDATE() ELSE [eDM_Received_Date] END
        WHERE [eDM_Requisition_ID] = @RequisitionID AND [Processed] = 0
    SELECT [eDM_Requisition_ID], [USERID], [eDM_List_ID], [eDM_List_Order], [ApprovalsOrder]
        FROM [dbo].[eDM10402] WHERE [eDM_Requisition_ID] = @RequisitionID AND [Visible] = 1 AND [Processed] = 0
END
GO
