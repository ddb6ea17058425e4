-- Stand-in for the ERP database's stored procedure (see README.md beside this file): every unit of
-- measure used in the company's unit schedules (IV40201).
CREATE PROCEDURE [dbo].[eDM_sp_GetCompanyUofM]
    @COMPANY varchar(5)
AS
BEGIN
    SET NOCOUNT ON
    SELECT DISTINCT [UOFM] FROM [dbo].[IV40201] ORDER BY [UOFM]
END
GO
