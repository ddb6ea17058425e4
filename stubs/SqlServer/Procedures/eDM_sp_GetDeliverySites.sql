-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the sites of
-- the company that goods can be delivered to (those with an address), with the address.
CREATE PROCEDURE [dbo].[eDM_sp_GetDeliverySites]
    @COMPANY varchar(5)
AS
BEGIN
    SET NOCOUNT ON
    SELECT [LOCNCODE], [LOCNDSCR], [ADDRESS1], [ADDRESS2], [ADDRESS3], [CITY], [STATE], [ZIPCODE], [COUNTRY]
        FROM [dbo].[IV40700] WHERE [ADDRESS1] <> '' ORDER BY [LOCNCODE]
END
GO
