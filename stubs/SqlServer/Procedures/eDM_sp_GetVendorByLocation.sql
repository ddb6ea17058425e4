-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the primary
-- vendor of an item at a site (IV00102) with the vendor's name (PM00200).
CREATE PROCEDURE [dbo].[eDM_sp_GetVendorByLocation]
    @COMPANY char(5),
    @ITEMNUMBER char(30),
    @SITEID char(15)
AS
BEGIN
    SET NOCOUNT ON
    SELECT s.[PRIMVNDR] AS [PrimaryVendorID], v.[VENDNAME] AS [PrimaryVendorName]
        FROM [dbo].[IV00102] s JOIN [dbo].[PM00200] v ON v.[VENDORID] = s.[PRIMVNDR]
        WHERE s.[ITEMNMBR] = @ITEMNUMBER AND s.[LOCNCODE] = @SITEID
END
GO
