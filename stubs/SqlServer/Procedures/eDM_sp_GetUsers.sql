-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the program's
-- users (eDMUsers), by id.
CREATE PROCEDURE [dbo].[eDM_sp_GetUsers]
AS
BEGIN
    SET NOCOUNT ON
    SELECT [USERID], [USERNAME] FROM [dbo].[eDMUsers] ORDER BY [USERID]
END
GO
