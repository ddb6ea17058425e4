-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the values a
-- new line of @USERID takes for an item: the user's favourite of that item in the company
-- (eDM40401) where there is one, else the item's own (IV00101, its primary vendor) and the user's
-- requisition defaults (eDM40400), with the account's and project's names; the item's decimal
-- places, the company's functional currency (MC40000) and the line's currency (CURRENCYID: the
-- favourite's, else the functional one). ItemNumber is empty when the item is
-- none of these; an empty @ITEMNUMBER gives the user's defaults alone.
CREATE PROCEDURE [dbo].[eDM_sp_GetItemUserDefaults]
    @COMPANY char(5),
    @USERID char(15),
    @ITEMNUMBER char(30)
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @Functional char(15)
    SELECT TOP (1) @Functional = [FUNLCURR] FROM [dbo].[MC40000]
    SELECT CAST(COALESCE(f.[ITEMNMBR], i.[ITEMNMBR], '') AS char(31)) AS [ItemNumber],
           COALESCE(f.[ITEMDESC], i.[ITEMDESC], '') AS [ItemDescription], COALESCE(f.[UOFM], i.[PRCHSUOM], '') AS [DefaultUofM],
           COALESCE(f.[QUANTITY], 1) AS [DefaultQTY], COALESCE(f.[UNITCOST], i.[CURRCOST], 0) AS [DefaultUnitCost],
           COALESCE(f.[VENDORID], v.[VENDORID], '') AS [PrimaryVendorID], COALESCE(f.[VENDNAME], v.[VENDNAME], '') AS [PrimaryVendorName],
           COALESCE(f.[LOCNCODE], d.[ADRSCODE], '') AS [DefaultSiteID], COALESCE(f.[ACTINDX], d.[ACTINDX], 0) AS [DefaultGLAccountIndex],
           ISNULL(g.[ACTNUMST], '') AS [DefaultGLAccountNumber], ISNULL(g.[ACTDESCR], '') AS [DefaultGLAccountDescription],
           COALESCE(f.[PAPROJNUMBER], d.[PAPROJNUMBER], '') AS [DefaultProjectNumber], ISNULL(p.[PAprojname], '') AS [DefaultProjectDescription],
           COALESCE(f.[PACOSTCATID], d.[PACOSTCATID], '') AS [DefaultCostCategory],
           CAST(i.[DECPLCUR] AS int) AS [DecimalPlacesCurrency], CAST(i.[DECPLQTY] AS int) AS [DecimalPlacesQuantity],
           ISNULL(@Functional, '') AS [FunctionalCurrency], COALESCE(f.[CURNCYID], @Functional, '') AS [CURRENCYID]
        FROM (SELECT 1 AS [one]) AS [x]
        LEFT JOIN [dbo].[eDM40401] f ON f.[USERID] = @USERID AND f.[INTERID] = @COMPANY AND f.[ITEMNMBR] = @ITEMNUMBER AND ISNULL(@ITEMNUMBER, '') <> ''
        LEFT JOIN [dbo].[IV00101] i ON i.[ITEMNMBR] = @ITEMNUMBER
        LEFT JOIN [dbo].[IV00102] s ON s.[ITEMNMBR] = @ITEMNUMBER AND s.[PRIMVNDR] <> '' AND s.[LOCNCODE] = (SELECT MIN(q.[LOCNCODE])
            FROM [dbo].[IV00102] q WHERE q.[ITEMNMBR] = @ITEMNUMBER AND q.[PRIMVNDR] <> '')
        LEFT JOIN [dbo].[PM00200] v ON v.[VENDORID] = s.[PRIMVNDR]
        LEFT JOIN [dbo].[eDM40400] d ON d.[USERID] = @USERID AND d.[INTERID] = @COMPANY
        LEFT JOIN [dbo].[GL00100] g ON g.[ACTINDX] = COALESCE(f.[ACTINDX], d.[ACTINDX])
        LEFT JOIN [dbo].[PA01201] p ON p.[PAPROJNUMBER] = COALESCE(f.[PAPROJNUMBER], d.[PAPROJNUMBER])
END
GO
