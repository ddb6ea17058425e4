-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the projects
-- (PA01201) with their customer's name (RM00101).
CREATE PROCEDURE [dbo].[eDM_sp_GetProjects]
    @COMPANY varchar(5)
AS
BEGIN
    SET NOCOUNT ON
    SELECT p.[CUSTNMBR], ISNULL(c.[CUSTNAME], '') AS [CUSTNAME], p.[PACONTNUMBER], p.[PAPROJNUMBER], p.[PAprojname],
           ISNULL(c.[CUSTNAME], '') AS [NAMECUST], ISNULL(c.[CITY], '') AS [CITYCUST], ISNULL(c.[STATE], '') AS [STATECUST],
           p.[PAPROJNUMBER] AS [PROJ_NUMBER], p.[PAprojname] AS [PROJ_NAME],
           CAST(RTRIM(p.[PAprojname]) + ' ' + RTRIM(p.[PAPROJNUMBER]) AS varchar(49)) AS [PROJNAME_PROJNUMBER]
        FROM [dbo].[PA01201] p LEFT JOIN [dbo].[RM00101] c ON c.[CUSTNMBR] = p.[CUSTNMBR]
        ORDER BY p.[PAPROJNUMBER]
END
GO
