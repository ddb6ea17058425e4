-- Stand-in for the ERP database's stored procedure (see README.md beside this file): submits
-- @UserID's receiving selection (eDM_sp_ReceivePOPTransaction); one row per error.
CREATE PROCEDURE [dbo].[eDM_sp_SubmitReceivingsSelection]
    @UserID varchar(15)
AS
BEGIN
    SET NOCOUNT ON
    EXEC [dbo].[eDM_sp_ReceivePOPTransaction] @UserID = @UserID
END
GO
