-- Stand-in for the ERP database's stored procedure (see README.md beside this file): removes part
-- @line of line @DIST of a document, with its codes.
CREATE PROCEDURE [dbo].[eDM_AA_DeleteTRXLine]
    @COMPANY varchar(5),
    @ID varchar(21),
    @TYPE int,
    @USERID varchar(15),
    @line int,
    @DIST int
AS
BEGIN
    SET NOCOUNT ON
    DELETE FROM [dbo].[eDM_AACodes] WHERE [ID] = @ID AND [DOCTYPE] = @TYPE AND [INTERID] = @COMPANY AND [ORD] = @DIST AND [aaSubLedgerAssignID] = @line
    DELETE FROM [dbo].[eDM_AAAssignments] WHERE [ID] = @ID AND [DOCTYPE] = @TYPE AND [INTERID] = @COMPANY AND [ORD] = @DIST AND [aaSubLedgerAssignID] = @line
    RETURN 0
END
GO
