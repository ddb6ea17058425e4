-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the analysis
-- codes (AAG00401), all of them or those named @CODE.
CREATE PROCEDURE [dbo].[eDM_AA_GetAAG00401]
    @CODE varchar(31)
AS
BEGIN
    SET NOCOUNT ON
    SELECT [aaTrxDimID], [aaTrxDimCodeID], [aaTrxDimCode], [aaTrxDimCodeDescr], [aaTrxDimCodeDescr2], [NOTEINDX], [INACTIVE]
        FROM [dbo].[AAG00401] WHERE ISNULL(@CODE, '') = '' OR [aaTrxDimCode] = @CODE
        ORDER BY [aaTrxDimID], [aaTrxDimCode]
END
GO
