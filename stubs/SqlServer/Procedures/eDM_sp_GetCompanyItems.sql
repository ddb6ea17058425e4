-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the active
-- items of the company (IV00101) with their type name, decimals, costs, class, unit schedule,
-- price level and selling unit. @REQUISITIONTYPE 2 (non-inventory) gives only the items that
-- are not stocked (miscellaneous charges, services, flat fees: item types 4-6).
CREATE PROCEDURE [dbo].[eDM_sp_GetCompanyItems]
    @COMPANY char(5),
    @REQUISITIONTYPE int
AS
BEGIN
    SET NOCOUNT ON
    SELECT [ITEMNMBR], [ITEMDESC], [ITEMTYPE],
           CAST(CASE [ITEMTYPE] WHEN 1 THEN 'Sales Inventory' WHEN 2 THEN 'Discontinued' WHEN 3 THEN 'Kit'
                WHEN 4 THEN 'Misc Charges' WHEN 5 THEN 'Services' ELSE 'Flat Fee' END AS varchar(15)) AS [ITEMTYPENAME],
           [DECPLQTY], [DECPLCUR], [STNDCOST], [CURRCOST], [ITMCLSCD], [UOMSCHDL], [PRCLEVEL], [PriceGroup], [SELNGUOM],
           [ITEMNMBR] AS [ITCATID]
        FROM [dbo].[IV00101]
        WHERE [INACTIVE] = 0 AND (ISNULL(@REQUISITIONTYPE, 0) <> 2 OR [ITEMTYPE] IN (4, 5, 6))
        ORDER BY [ITEMNMBR]
END
GO
