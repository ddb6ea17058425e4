-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the server's
-- address from the document set-up (eDM0005), "http://" + server + "/" + main web location, as
-- EmailRepository builds the link of its delayed invoice mails (it ends each mail in URL + "/").
CREATE PROCEDURE [dbo].[eDM_GetServerURL]
AS
BEGIN
    SET NOCOUNT ON
    SELECT TOP (1) CAST('http://' + RTRIM([eDM_Server_Location]) + '/' + RTRIM([eDM_Main_Web_Location]) AS varchar(255)) AS [URL] FROM [dbo].[eDM0005] ORDER BY [DEX_ROW_ID]
END
GO
