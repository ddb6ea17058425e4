-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the lines of
-- business (eDM_LinesOfBusiness).
CREATE PROCEDURE [dbo].[eDM_sp_GetLOBs]
AS
BEGIN
    SET NOCOUNT ON
    SELECT [LOBSID] FROM [dbo].[eDM_LinesOfBusiness] ORDER BY [LOBSID]
END
GO
