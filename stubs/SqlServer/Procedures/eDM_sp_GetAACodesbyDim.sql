-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the codes
-- (AAG00401, only the active ones unless @ActiveOnly is 'N') of the analysis dimension named @DIM
-- (AAG00400) whose code and description are like the filters, with a first "not assigned" row
-- (@NotAssignedCode, @NotAssignedDescr) when @AddNotAssigned is 'Y'. Codes are not per location or
-- user here. The invoice screens call it with the company, account and dimension only.
CREATE PROCEDURE [dbo].[eDM_sp_GetAACodesbyDim]
    @COMPANY varchar(5) = NULL,
    @ACCT varchar(128) = NULL,
    @DIM varchar(31),
    @USERID varchar(15) = NULL,
    @NotAssignedCode varchar(31) = NULL,
    @NotAssignedDescr varchar(51) = NULL,
    @CodeFilter varchar(31) = '%',
    @DescrFilter varchar(51) = '%',
    @LOCNCODE varchar(11) = '%',
    @ActiveOnly char(1) = 'Y',
    @AddNotAssigned char(1) = 'N'
AS
BEGIN
    SET NOCOUNT ON
    SELECT [aaTrxDimCode], [aaTrxDimCodeDescr] FROM (
        SELECT 0 AS [Seq], CAST(@NotAssignedCode AS varchar(31)) AS [aaTrxDimCode], CAST(@NotAssignedDescr AS varchar(51)) AS [aaTrxDimCodeDescr]
            WHERE @AddNotAssigned = 'Y'
        UNION ALL
        SELECT 1, CAST(RTRIM(c.[aaTrxDimCode]) AS varchar(31)), CAST(RTRIM(c.[aaTrxDimCodeDescr]) AS varchar(51))
            FROM [dbo].[AAG00401] c JOIN [dbo].[AAG00400] d ON d.[aaTrxDimID] = c.[aaTrxDimID]
            WHERE (c.[INACTIVE] = 0 OR @ActiveOnly = 'N') AND d.[aaTrxDim] = @DIM
              AND c.[aaTrxDimCode] LIKE @CodeFilter AND c.[aaTrxDimCodeDescr] LIKE @DescrFilter
    ) x
    ORDER BY [Seq], [aaTrxDimCode]
END
GO
