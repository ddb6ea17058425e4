-- Stand-in for the ERP database's stored procedure (see README.md beside this file): amends a
-- purchase order: its requisition lines are copied into a new draft (eDM_sp_CopyRequisition with
-- the order) and the note is kept in the old requisition's audit trail. Returns the new number.
CREATE PROCEDURE [dbo].[eDM_sp_AmendRequisitionCopy]
    @RequisitionID varchar(21),
    @PONumber varchar(17),
    @USERID varchar(15)
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @Note varchar(255)
    SET @Note = 'Purchase order ' + RTRIM(@PONumber) + ' amended'
    EXEC [dbo].[eDM_sp_InsertAuditTrail] @RequisitionID = @RequisitionID, @Note = @Note, @UserID = @USERID
    EXEC [dbo].[eDM_sp_CopyRequisition] @RequisitionID = @RequisitionID, @PONumber = @PONumber, @USERID = @USERID
END
GO
