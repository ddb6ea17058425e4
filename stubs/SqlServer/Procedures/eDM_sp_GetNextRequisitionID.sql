-- Stand-in for the ERP database's stored procedure (see README.md beside this file): reserves and
-- returns the next requisition number, as eDM_sp_GetNextRequisitionIDForUser does, for no user.
CREATE PROCEDURE [dbo].[eDM_sp_GetNextRequisitionID]
AS
BEGIN
    SET NOCOUNT ON
    EXEC [dbo].[eDM_sp_GetNextRequisitionIDForUser] @USERID = ''
END
GO
