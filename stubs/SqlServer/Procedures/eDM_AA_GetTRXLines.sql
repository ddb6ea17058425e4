-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the analysis
-- parts of every line of a document (eDM_AAAssignments) with their amount and its share of the
-- line in percent.
CREATE PROCEDURE [dbo].[eDM_AA_GetTRXLines]
    @COMPANY varchar(5),
    @ID varchar(21),
    @TYPE int,
    @USERID varchar(15)
AS
BEGIN
    SET NOCOUNT ON
    SELECT a.[aaSubLedgerAssignID], CAST(a.[ID] AS varchar(21)) AS [ID], CAST(a.[INTERID] AS varchar(5)) AS [INTERID], a.[ACTINDX], a.[ORD], a.[AMOUNT],
           CAST(CASE WHEN t.[Total] = 0 THEN 0 ELSE ROUND(a.[AMOUNT] * 100 / t.[Total], 5) END AS decimal(19,5)) AS [PERCENTAGE]
        FROM [dbo].[eDM_AAAssignments] a
        JOIN (SELECT [ORD], SUM([AMOUNT]) AS [Total] FROM [dbo].[eDM_AAAssignments]
              WHERE [ID] = @ID AND [DOCTYPE] = @TYPE AND [INTERID] = @COMPANY GROUP BY [ORD]) t ON t.[ORD] = a.[ORD]
        WHERE a.[ID] = @ID AND a.[DOCTYPE] = @TYPE AND a.[INTERID] = @COMPANY
        ORDER BY a.[ORD], a.[aaSubLedgerAssignID]
END
GO
