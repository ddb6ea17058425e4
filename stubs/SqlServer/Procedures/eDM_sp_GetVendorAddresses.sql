-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the vendors'
-- addresses (PM00300) with the vendor's name.
CREATE PROCEDURE [dbo].[eDM_sp_GetVendorAddresses]
    @COMPANY varchar(5)
AS
BEGIN
    SET NOCOUNT ON
    SELECT a.[VENDORID], v.[VENDNAME], a.[ADRSCODE], a.[ADDRESS1], a.[ADDRESS2], a.[ADDRESS3], a.[CITY], a.[STATE], a.[ZIPCODE], a.[COUNTRY]
        FROM [dbo].[PM00300] a JOIN [dbo].[PM00200] v ON v.[VENDORID] = a.[VENDORID]
        ORDER BY a.[VENDORID], a.[ADRSCODE]
END
GO
