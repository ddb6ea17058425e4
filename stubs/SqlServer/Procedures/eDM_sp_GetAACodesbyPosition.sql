-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the active
-- codes (AAG00401) of the analysis dimension at position @POSITION (dimensions in their ID order,
-- from 1), numbered (ZID).
CREATE PROCEDURE [dbo].[eDM_sp_GetAACodesbyPosition]
    @COMPANY varchar(5) = NULL,
    @ACCT varchar(128) = NULL,
    @POSITION int = 1
AS
BEGIN
    SET NOCOUNT ON
    SELECT CAST(ROW_NUMBER() OVER (ORDER BY c.[aaTrxDimCode]) AS int) AS [ZID], CAST(RTRIM(c.[aaTrxDimCode]) AS varchar(31)) AS [aaTrxDimCode],
           CAST(RTRIM(c.[aaTrxDimCodeDescr]) AS varchar(51)) AS [aaTrxDimCodeDescr]
        FROM [dbo].[AAG00401] c
        WHERE c.[INACTIVE] = 0 AND c.[aaTrxDimID] = (SELECT d.[aaTrxDimID] FROM [dbo].[AAG00400] d
            WHERE (SELECT COUNT(*) FROM [dbo].[AAG00400] e WHERE e.[aaTrxDimID] <= d.[aaTrxDimID]) = @POSITION)
        ORDER BY c.[aaTrxDimCode]
END
GO
