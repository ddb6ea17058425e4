-- Stand-in for the ERP database's stored procedure (see README.md beside this file): adds a part
-- (next number, no amount, the account of the line's first part) to line @DIST of a document.
CREATE PROCEDURE [dbo].[eDM_AA_AddTRXLine]
    @COMPANY varchar(5),
    @ID varchar(21),
    @TYPE int,
    @USERID varchar(15),
    @DIST int
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO [dbo].[eDM_AAAssignments] ([ID], [DOCTYPE], [INTERID], [ORD], [aaSubLedgerAssignID], [ACTINDX], [AMOUNT], [USERID])
    SELECT @ID, @TYPE, @COMPANY, @DIST, ISNULL(MAX([aaSubLedgerAssignID]), 0) + 1,
           ISNULL((SELECT [ACTINDX] FROM [dbo].[eDM_AAAssignments] f WHERE f.[ID] = @ID AND f.[DOCTYPE] = @TYPE AND f.[INTERID] = @COMPANY
               AND f.[ORD] = @DIST AND f.[aaSubLedgerAssignID] = 1), 0), 0, @USERID
        FROM [dbo].[eDM_AAAssignments] WHERE [ID] = @ID AND [DOCTYPE] = @TYPE AND [INTERID] = @COMPANY AND [ORD] = @DIST
    RETURN 0
END
GO
