-- Stand-in for the ERP database's stored procedure (see README.md beside this file): sets the
-- amount of part @line of line @ORD of a document (eDM_AAAssignments).
CREATE PROCEDURE [dbo].[eDM_AA_SaveTRXLine]
    @COMPANY varchar(5),
    @ID varchar(21),
    @TYPE int,
    @USERID varchar(15),
    @ORD int,
    @line int,
    @amt decimal(19,5)
AS
BEGIN
    SET NOCOUNT ON
    UPDATE [dbo].[eDM_AAAssignments] SET [AMOUNT] = ISNULL(@amt, 0), [USERID] = @USERID
        WHERE [ID] = @ID AND [DOCTYPE] = @TYPE AND [INTERID] = @COMPANY AND [ORD] = @ORD AND [aaSubLedgerAssignID] = @line
    RETURN 0
END
GO
