-- Stand-in for the ERP database's stored procedure (see README.md beside this file): an item's
-- cost: the vendor's last cost in that currency (IV00103), else the item's current cost (IV00101).
-- The sales screen passes the vendor 'Sales': the item's price in the price list (IV00108) at its
-- price level (IV00101.PRCLEVEL) in that currency, in its selling unit first; none without a price.
CREATE PROCEDURE [dbo].[eDM_sp_GetItemCostDynamics]
    @INTERID char(5),
    @Item char(31),
    @VendorID char(15),
    @Currency char(15)
AS
BEGIN
    SET NOCOUNT ON
    IF @VendorID = 'Sales'
    BEGIN
        SELECT TOP (1) p.[UOMPRICE] AS [ItemCost]
            FROM [dbo].[IV00108] p JOIN [dbo].[IV00101] i ON i.[ITEMNMBR] = p.[ITEMNMBR] AND i.[PRCLEVEL] = p.[PRCLEVEL]
            WHERE p.[ITEMNMBR] = @Item AND p.[CURNCYID] = @Currency
            ORDER BY CASE WHEN p.[UOFM] = i.[SELNGUOM] THEN 0 ELSE 1 END
        RETURN 0
    END
    SELECT COALESCE((SELECT [Last_Originating_Cost] FROM [dbo].[IV00103] WHERE [ITEMNMBR] = @Item AND [VENDORID] = @VendorID AND [CURNCYID] = @Currency),
                    [CURRCOST]) AS [ItemCost]
        FROM [dbo].[IV00101] WHERE [ITEMNMBR] = @Item
END
GO
