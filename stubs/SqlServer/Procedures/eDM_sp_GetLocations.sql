-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the sites
-- (IV40700) of each company (eDMCompanies; the stand-in keeps every company in one database), with
-- the company's functional currency (MC40000).
CREATE PROCEDURE [dbo].[eDM_sp_GetLocations]
AS
BEGIN
    SET NOCOUNT ON
    SELECT RTRIM(s.[LOCNCODE]) AS [LOCNCODE], RTRIM(s.[LOCNDSCR]) AS [LOCNDSCR], c.[CMPANYID], c.[CMPNYNAM], c.[INTERID],
           (SELECT TOP (1) RTRIM(m.[FUNLCURR]) FROM [dbo].[MC40000] m) AS [CURNCYID]
        FROM [dbo].[eDMCompanies] c CROSS JOIN [dbo].[IV40700] s
        ORDER BY c.[INTERID], s.[LOCNCODE]
END
GO
