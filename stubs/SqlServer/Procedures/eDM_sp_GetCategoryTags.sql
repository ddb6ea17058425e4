-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the tags
-- (eDM_CategoryTags) whose code is like @TagCode, of the category @CategoryID ('0' or '': of every
-- category). Tags are the same for every module and user here.
CREATE PROCEDURE [dbo].[eDM_sp_GetCategoryTags]
    @TagCode varchar(31),
    @CategoryID varchar(15),
    @Module varchar(15) = NULL,
    @USERID varchar(15) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT DISTINCT [eDM_Tag_Code], [eDM_Tag_Description], [eDM_Hint]
        FROM [dbo].[eDM_CategoryTags]
        WHERE [eDM_Tag_Code] LIKE @TagCode AND (@CategoryID IN ('0', '') OR [CategoryID] = @CategoryID)
        ORDER BY [eDM_Tag_Code]
END
GO
