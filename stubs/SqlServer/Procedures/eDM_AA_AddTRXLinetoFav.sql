-- Stand-in for the ERP database's stored procedure (see README.md beside this file): keeps the
-- analysis of line @DIST of a document with favourite @FAVID: its parts and codes are copied
-- under the document 'FAV' + @FAVID, line 0, replacing what the favourite had.
CREATE PROCEDURE [dbo].[eDM_AA_AddTRXLinetoFav]
    @COMPANY varchar(5),
    @FAVID int,
    @ID varchar(21),
    @INTYPE int,
    @USERID varchar(15),
    @DIST int
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @Fav varchar(21)
    SET @Fav = 'FAV' + CAST(@FAVID AS varchar(10))
    DELETE FROM [dbo].[eDM_AACodes] WHERE [ID] = @Fav AND [DOCTYPE] = @INTYPE AND [INTERID] = @COMPANY
    DELETE FROM [dbo].[eDM_AAAssignments] WHERE [ID] = @Fav AND [DOCTYPE] = @INTYPE AND [INTERID] = @COMPANY
    INSERT INTO [dbo].[eDM_AAAssignments] ([ID], [DOCTYPE], [INTERID], [ORD], [aaSubLedgerAssignID], [ACTINDX], [AMOUNT], [USERID])
    SELECT @Fav, [DOCTYPE], [INTERID], 0, [aaSubLedgerAssignID], [ACTINDX], [AMOUNT], @USERID FROM [dbo].[eDM_AAAssignments]
        WHERE [ID] = @ID AND [DOCTYPE] = @INTYPE AND [INTERID] = @COMPANY AND [ORD] = @DIST
    INSERT INTO [dbo].[eDM_AACodes] ([ID], [DOCTYPE], [INTERID], [ORD], [aaSubLedgerAssignID], [aaTrxDim], [aaTrxDimCode])
    SELECT @Fav, [DOCTYPE], [INTERID], 0, [aaSubLedgerAssignID], [aaTrxDim], [aaTrxDimCode] FROM [dbo].[eDM_AACodes]
        WHERE [ID] = @ID AND [DOCTYPE] = @INTYPE AND [INTERID] = @COMPANY AND [ORD] = @DIST
    RETURN 0
END
GO
