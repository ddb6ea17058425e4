-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the users of
-- the company with requisition e-mails waiting to be sent together (eDM00042).
CREATE PROCEDURE [dbo].[eDM_GetUsersWithConsolidatedEmails]
    @COMPANY varchar(5)
AS
BEGIN
    SET NOCOUNT ON
    SELECT DISTINCT CAST([USERID] AS char(15)) AS [USERID] FROM [dbo].[eDM00042] WHERE [INTERID] = @COMPANY ORDER BY 1
END
GO
