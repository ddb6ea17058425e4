-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the categories
-- of a location (eDM_Categories), with their type and hint level, by name.
CREATE PROCEDURE [dbo].[eDM_sp_GetCategories]
    @LOCNCODE varchar(11)
AS
BEGIN
    SET NOCOUNT ON
    SELECT [eDM_TypeID], [CategoryID], [TypeId], [eDM_Name], [eDM_Hint]
        FROM [dbo].[eDM_Categories] WHERE [LOCNCODE] = @LOCNCODE
        ORDER BY [eDM_Name]
END
GO
