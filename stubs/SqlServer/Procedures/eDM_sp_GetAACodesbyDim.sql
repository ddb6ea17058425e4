-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the active
-- codes (AAG00401) of the analysis dimension named @DIM (AAG00400).
CREATE PROCEDURE [dbo].[eDM_sp_GetAACodesbyDim]
    @COMPANY varchar(5),
    @ACCT varchar(128),
    @DIM varchar(31)
AS
BEGIN
    SET NOCOUNT ON
    SELECT CAST(RTRIM(c.[aaTrxDimCode]) AS varchar(31)) AS [aaTrxDimCode], CAST(RTRIM(c.[aaTrxDimCodeDescr]) AS varchar(51)) AS [aaTrxDimCodeDescr]
        FROM [dbo].[AAG00401] c JOIN [dbo].[AAG00400] d ON d.[aaTrxDimID] = c.[aaTrxDimID]
        WHERE c.[INACTIVE] = 0 AND d.[aaTrxDim] = @DIM
        ORDER BY c.[aaTrxDimCode]
END
GO
