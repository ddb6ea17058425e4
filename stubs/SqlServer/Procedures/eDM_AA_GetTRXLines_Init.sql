-- Stand-in for the ERP database's stored procedure (see README.md beside this file): starts the
-- analysis of distribution line @DIST of document @ID (type @ORD, as the callers pass them): when it has none yet, one part
-- (eDM_AAAssignments, number 1) on account @ACCT for the user.
CREATE PROCEDURE [dbo].[eDM_AA_GetTRXLines_Init]
    @COMPANY varchar(5),
    @ID varchar(21),
    @DIST int,
    @ACCT int,
    @ORD int,
    @USERID varchar(15)
AS
BEGIN
    SET NOCOUNT ON
    IF NOT EXISTS (SELECT 1 FROM [dbo].[eDM_AAAssignments] WHERE [ID] = @ID AND [DOCTYPE] = @ORD AND [INTERID] = @COMPANY AND [ORD] = @DIST)
        INSERT INTO [dbo].[eDM_AAAssignments] ([ID], [DOCTYPE], [INTERID], [ORD], [aaSubLedgerAssignID], [ACTINDX], [AMOUNT], [USERID])
        VALUES (@ID, @ORD, @COMPANY, @DIST, 1, ISNULL(@ACCT, 0), 0, @USERID)
    RETURN 0
END
GO
