-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the approvers
-- (the users of the approval lists, eDM0002) other than @I_approver, with their names (eDMUsers).
CREATE PROCEDURE [dbo].[eDM_Approvers_List]
    @I_approver char(15)
AS
BEGIN
    SET NOCOUNT ON
    SELECT CAST(a.[USERID] AS char(15)) AS [USERID], CAST(ISNULL(n.[USERNAME], '') AS varchar(37)) AS [USERNAME],
           CAST(RTRIM(a.[USERID]) + ' - ' + RTRIM(ISNULL(n.[USERNAME], '')) AS varchar(55)) AS [NAMEID]
        FROM (SELECT DISTINCT [USERID] FROM [dbo].[eDM0002]) a LEFT JOIN [dbo].[eDMUsers] n ON n.[USERID] = a.[USERID]
        WHERE a.[USERID] <> ISNULL(@I_approver, '')
        ORDER BY a.[USERID]
END
GO
