-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the price list
-- (IV00108) of the items (IV00101) whose number or description holds @SearchText, at the price
-- level and in the currency given ('' or NULL: any). The price list is the same for every user here.
CREATE PROCEDURE [dbo].[eDM_sp_SLookupPriceListXref]
    @PRCLEVEL varchar(11),
    @CURNCYID varchar(15),
    @USERID varchar(15),
    @SearchText varchar(101)
AS
BEGIN
    SET NOCOUNT ON
    SELECT DISTINCT RTRIM(p.[ITEMNMBR]) AS [ITEMNMBR], RTRIM(i.[ITEMDESC]) AS [ITEMDESC], RTRIM(p.[PRCLEVEL]) AS [PRCLEVEL]
        FROM [dbo].[IV00108] p JOIN [dbo].[IV00101] i ON i.[ITEMNMBR] = p.[ITEMNMBR]
        WHERE (ISNULL(@PRCLEVEL, '') = '' OR p.[PRCLEVEL] = @PRCLEVEL) AND (ISNULL(@CURNCYID, '') = '' OR p.[CURNCYID] = @CURNCYID)
          AND (p.[ITEMNMBR] LIKE '%' + ISNULL(@SearchText, '') + '%' OR i.[ITEMDESC] LIKE '%' + ISNULL(@SearchText, '') + '%')
        ORDER BY 1, 3
END
GO
