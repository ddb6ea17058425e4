-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the submit
-- steps the requisition form calls. @Option 1 or 6: submit for approval (eDM_sp_SubmitRequisition).
-- 2 or 3: the requisition needs no further approval: its open approval rows are taken as approved
-- and it is ready for the ERP (Status 2). 7: notes in the audit trail that @userid submitted it.
-- Returns one row per error (ErrorID, ErrorMessage).
CREATE PROCEDURE [dbo].[eDM_sp_SubmitRequisitionwithOptions]
    @RequisitionID nvarchar(21),
    @Option int,
    @userid varchar(15)
AS
BEGIN
    SET NOCOUNT ON
    IF @Option IN (1, 6)
    BEGIN
        EXEC [dbo].[eDM_sp_SubmitRequisition] @RequisitionID = @RequisitionID
        RETURN 0
    END
    IF NOT EXISTS (SELECT 1 FROM [dbo].[eDM10400] WHERE [eDM_Requisition_ID] = @RequisitionID)
    BEGIN
        SELECT 1 AS [ErrorID], 'Requisition ' + RTRIM(@RequisitionID) + ' does not exist' AS [ErrorMessage]
        RETURN 1
    END
    IF @Option IN (2, 3)
    BEGIN
        UPDATE [dbo].[eDM10402] SET [Approved] = 1, [Processed] = 1, [Status] = 2, [eDM_Approval_Date] = GETDATE()
            WHERE [eDM_Requisition_ID] = @RequisitionID AND [Processed] = 0
        UPDATE [dbo].[eDM10400] SET [Status] = 2 WHERE [eDM_Requisition_ID] = @RequisitionID
    END
    ELSE IF @Option = 7
        EXEC [dbo].[eDM_sp_InsertAuditTrail] @RequisitionID = @RequisitionID, @Note = 'Submitted', @UserID = @userid
    ELSE
    BEGIN
        SELECT 2 AS [ErrorID], 'Unknown submit option ' + CAST(@Option AS varchar(10)) AS [ErrorMessage]
        RETURN 1
    END
    SELECT CAST(NULL AS int) AS [ErrorID], CAST(NULL AS varchar(500)) AS [ErrorMessage] WHERE 1 = 0
    RETURN 0
END
GO
