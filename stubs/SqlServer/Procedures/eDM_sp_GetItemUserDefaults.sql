-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the values a
-- new line of @USERID takes for an item: the user's favourite of that item in the company
-- (eDM40401) where there is one, else the item's own (IV00101, its primary vendor) and the user's
-- requisition defaults (eDM40400); the currency is the favourite's or the company's functional one.
-- An empty @ITEMNUMBER gives the user's defaults alone; the decimal places are the item's (none
-- without an item).
CREATE PROCEDURE [dbo].[eDM_sp_GetItemUserDefaults]
    @COMPANY char(5),
    @USERID char(15),
    @ITEMNUMBER char(30)
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @Functional char(15)
    SELECT TOP (1) @Functional = [FUNLCURR] FROM [dbo].[MC40000]
    SELECT CAST(ISNULL(@ITEMNUMBER, '') AS char(31)) AS [ITEMNMBR],
           COALESCE(f.[ITEMDESC], i.[ITEMDESC], '') AS [ITEMDESC], COALESCE(f.[UOFM], i.[PRCHSUOM], '') AS [UOFM],
           COALESCE(f.[UNITCOST], i.[CURRCOST], 0) AS [UNITCOST], COALESCE(f.[VENDORID], v.[VENDORID], '') AS [VENDORID],
           COALESCE(f.[VENDNAME], v.[VENDNAME], '') AS [VENDNAME], COALESCE(f.[LOCNCODE], d.[ADRSCODE], '') AS [LOCNCODE],
           COALESCE(f.[ACTINDX], d.[ACTINDX], 0) AS [ACTINDX], COALESCE(f.[PAPROJNUMBER], d.[PAPROJNUMBER], '') AS [PAPROJNUMBER],
           COALESCE(f.[PACOSTCATID], d.[PACOSTCATID], '') AS [PACOSTCATID], COALESCE(f.[CURNCYID], @Functional, '') AS [CURRENCYID],
           CAST(i.[DECPLCUR] AS int) AS [DecimalPlacesCurrency], CAST(i.[DECPLQTY] AS int) AS [DecimalPlacesQuantity]
        FROM (SELECT 1 AS [one]) AS [x]
        LEFT JOIN [dbo].[eDM40401] f ON f.[USERID] = @USERID AND f.[INTERID] = @COMPANY AND f.[ITEMNMBR] = @ITEMNUMBER AND ISNULL(@ITEMNUMBER, '') <> ''
        LEFT JOIN [dbo].[IV00101] i ON i.[ITEMNMBR] = @ITEMNUMBER
        LEFT JOIN [dbo].[IV00102] s ON s.[ITEMNMBR] = @ITEMNUMBER AND s.[PRIMVNDR] <> '' AND s.[LOCNCODE] = (SELECT MIN(q.[LOCNCODE])
            FROM [dbo].[IV00102] q WHERE q.[ITEMNMBR] = @ITEMNUMBER AND q.[PRIMVNDR] <> '')
        LEFT JOIN [dbo].[PM00200] v ON v.[VENDORID] = s.[PRIMVNDR]
        LEFT JOIN [dbo].[eDM40400] d ON d.[USERID] = @USERID AND d.[INTERID] = @COMPANY
END
GO
