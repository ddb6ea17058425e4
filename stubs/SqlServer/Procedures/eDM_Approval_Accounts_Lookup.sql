-- Stand-in for the ERP database's stored procedure (see README.md beside this file): active
-- accounts (GL00100) whose number (@I_fieldtype 1) or description (2) begins with @I_searchvalue.
CREATE PROCEDURE [dbo].[eDM_Approval_Accounts_Lookup]
    @I_user char(50),
    @I_curridx int,
    @I_fieldtype int,
    @I_searchvalue char(50)
AS
BEGIN
    SET NOCOUNT ON
    SELECT [ACTNUMST], [ACTDESCR], [ACTINDX] FROM [dbo].[GL00100]
        WHERE [ACTIVE] = 1 AND ((@I_fieldtype = 2 AND [ACTDESCR] LIKE RTRIM(ISNULL(@I_searchvalue, '')) + '%')
            OR (@I_fieldtype <> 2 AND [ACTNUMST] LIKE RTRIM(ISNULL(@I_searchvalue, '')) + '%'))
        ORDER BY [ACTNUMST]
END
GO
