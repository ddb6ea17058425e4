-- Stand-in for the ERP database's stored procedure (see README.md beside this file): posts the
-- analysis of line @ORD of a document into the ERP (eDM_Postings, ledger AA, a row a part, the
-- part's amount and account). Every part needs a code for every dimension (AAG00400): else one
-- row per missing code (ErrorDesc) and nothing is posted.
CREATE PROCEDURE [dbo].[eDM_sp_InsertAATransaction]
    @ID varchar(21),
    @Company varchar(5),
    @TYPE int,
    @USERID varchar(15),
    @ORD int
AS
BEGIN
    SET NOCOUNT ON
    SELECT CAST('Part ' + CAST(a.[aaSubLedgerAssignID] AS varchar(10)) + ' of line ' + CAST(a.[ORD] AS varchar(10)) + ' has no '
               + RTRIM(d.[aaTrxDim]) + ' code' AS varchar(255)) AS [ErrorDesc] INTO #missing
        FROM [dbo].[eDM_AAAssignments] a CROSS JOIN [dbo].[AAG00400] d
        WHERE a.[ID] = @ID AND a.[DOCTYPE] = @TYPE AND a.[INTERID] = @Company AND a.[ORD] = @ORD
          AND NOT EXISTS (SELECT 1 FROM [dbo].[eDM_AACodes] c WHERE c.[ID] = a.[ID] AND c.[DOCTYPE] = a.[DOCTYPE] AND c.[INTERID] = a.[INTERID]
              AND c.[ORD] = a.[ORD] AND c.[aaSubLedgerAssignID] = a.[aaSubLedgerAssignID] AND c.[aaTrxDim] = d.[aaTrxDim])
    IF NOT EXISTS (SELECT 1 FROM #missing)
        INSERT INTO [dbo].[eDM_Postings] ([Ledger], [DocumentID], [ORD], [ERPNumber], [PartyID], [ITEMNMBR], [ACTINDX],
            [QUANTITY], [Amount], [CURNCYID], [INTERID], [USERID], [Voided], [PostedAt])
        SELECT 'AA', @ID, [ORD], @ID, NULL, CAST([aaSubLedgerAssignID] AS varchar(10)), [ACTINDX], 1, [AMOUNT], NULL, @Company, @USERID, 0, GETDATE()
            FROM [dbo].[eDM_AAAssignments] WHERE [ID] = @ID AND [DOCTYPE] = @TYPE AND [INTERID] = @Company AND [ORD] = @ORD
    SELECT [ErrorDesc] FROM #missing
    DROP TABLE #missing
END
GO
