-- Stand-in for the ERP database's stored procedure (see README.md beside this file): sets the code
-- of dimension @dim of part @line of line @ORD of a document (eDM_AACodes).
CREATE PROCEDURE [dbo].[eDM_AA_SaveTRXLineRow]
    @COMPANY varchar(5),
    @ID varchar(21),
    @TYPE int,
    @USERID varchar(15),
    @ORD int,
    @line int,
    @dim varchar(31),
    @code varchar(31)
AS
BEGIN
    SET NOCOUNT ON
    DELETE FROM [dbo].[eDM_AACodes]
        WHERE [ID] = @ID AND [DOCTYPE] = @TYPE AND [INTERID] = @COMPANY AND [ORD] = @ORD AND [aaSubLedgerAssignID] = @line AND [aaTrxDim] = @dim
    IF ISNULL(@code, '') <> ''
        INSERT INTO [dbo].[eDM_AACodes] ([ID], [DOCTYPE], [INTERID], [ORD], [aaSubLedgerAssignID], [aaTrxDim], [aaTrxDimCode])
        VALUES (@ID, @TYPE, @COMPANY, @ORD, @line, @dim, @code)
    RETURN 0
END
GO
