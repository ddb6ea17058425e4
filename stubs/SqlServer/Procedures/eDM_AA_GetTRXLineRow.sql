-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the analysis
-- codes of part @ORD of a document's lines (eDM_AACodes: the caller passes the part and picks the line), a row a part and dimension.
CREATE PROCEDURE [dbo].[eDM_AA_GetTRXLineRow]
    @COMPANY varchar(5),
    @ID varchar(21),
    @TYPE int,
    @USERID varchar(15),
    @ORD int
AS
BEGIN
    SET NOCOUNT ON
    SELECT [aaSubLedgerAssignID], [ORD], [aaTrxDim], [aaTrxDimCode] FROM [dbo].[eDM_AACodes]
        WHERE [ID] = @ID AND [DOCTYPE] = @TYPE AND [INTERID] = @COMPANY AND [aaSubLedgerAssignID] = @ORD
        ORDER BY [aaSubLedgerAssignID], [aaTrxDim]
END
GO
