-- Stand-in for the ERP database's stored procedure (see README.md beside this file): an item's
-- cost: the vendor's last cost in that currency (IV00103), else the item's current cost (IV00101).
CREATE PROCEDURE [dbo].[eDM_sp_GetItemCostDynamics]
    @INTERID char(5),
    @Item char(31),
    @VendorID char(15),
    @Currency char(15)
AS
BEGIN
    SET NOCOUNT ON
    SELECT COALESCE((SELECT [Last_Originating_Cost] FROM [dbo].[IV00103] WHERE [ITEMNMBR] = @Item AND [VENDORID] = @VendorID AND [CURNCYID] = @Currency),
                    [CURRCOST]) AS [ItemCost]
        FROM [dbo].[IV00101] WHERE [ITEMNMBR] = @Item
END
GO
