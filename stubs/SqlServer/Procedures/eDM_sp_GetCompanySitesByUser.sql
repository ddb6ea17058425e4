-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the sites of
-- the company (IV40700), the user's default site (eDM40400) first.
CREATE PROCEDURE [dbo].[eDM_sp_GetCompanySitesByUser]
    @COMPANY varchar(5),
    @USERID char(15)
AS
BEGIN
    SET NOCOUNT ON
    SELECT s.[LOCNCODE], s.[LOCNDSCR], CAST(CASE WHEN d.[ADRSCODE] IS NULL THEN 0 ELSE 1 END AS bit) AS [UserDefault],
           s.[ADDRESS1], s.[ADDRESS2], s.[ADDRESS3], s.[CITY], s.[STATE], s.[ZIPCODE], s.[COUNTRY]
        FROM [dbo].[IV40700] s LEFT JOIN [dbo].[eDM40400] d ON d.[USERID] = @USERID AND d.[INTERID] = @COMPANY AND d.[ADRSCODE] = s.[LOCNCODE]
        ORDER BY 3 DESC, s.[LOCNCODE]
END
GO
