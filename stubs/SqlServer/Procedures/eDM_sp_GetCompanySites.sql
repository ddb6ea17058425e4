-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the sites of
-- the company (IV40700).
CREATE PROCEDURE [dbo].[eDM_sp_GetCompanySites]
    @COMPANY varchar(5)
AS
BEGIN
    SET NOCOUNT ON
    SELECT [LOCNCODE], [LOCNDSCR], [ADDRESS1], [ADDRESS2], [ADDRESS3], [CITY], [STATE], [ZIPCODE], [COUNTRY] FROM [dbo].[IV40700] ORDER BY [LOCNCODE]
END
GO
