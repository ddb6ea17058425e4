-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the web
-- site's address from the document set-up (eDM0005).
CREATE PROCEDURE [dbo].[eDM_GetServerURL]
AS
BEGIN
    SET NOCOUNT ON
    SELECT TOP (1) CAST(RTRIM([eDM_Web_Site_Location]) AS varchar(255)) AS [URL] FROM [dbo].[eDM0005] ORDER BY [DEX_ROW_ID]
END
GO
