-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the addresses
-- of a customer (RM00102) that goods can be delivered to.
CREATE PROCEDURE [dbo].[eDM_sp_GetCustomerDeliverySites]
    @COMPANY varchar(5),
    @CUSTNMBR varchar(15)
AS
BEGIN
    SET NOCOUNT ON
    SELECT [ADRSCODE] AS [LOCNCODE], [ADRSCODE] AS [LOCNDSCR], [ADDRESS1], [ADDRESS2], [ADDRESS3], [CITY], [STATE], [ZIP] AS [ZIPCODE], [COUNTRY]
        FROM [dbo].[RM00102] WHERE [CUSTNMBR] = @CUSTNMBR ORDER BY [ADRSCODE]
END
GO
