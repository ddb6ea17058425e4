-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the items a
-- user picks from: the active items (IV00101) with their purchasing unit and first site (IV00102),
-- the user's favourite items of the company (eDM40401) first. Called by company code (@COMPANY, @REQUISITIONTYPE as in
-- eDM_sp_GetCompanyItems) or by company number (@COMPANYID, the search look-ups).
CREATE PROCEDURE [dbo].[eDM_sp_GetCompanyItemsForUser]
    @COMPANY char(5) = NULL,
    @USERID char(15),
    @REQUISITIONTYPE int = 0,
    @COMPANYID int = NULL
AS
BEGIN
    SET NOCOUNT ON
    IF @COMPANY IS NULL
        SELECT @COMPANY = [INTERID] FROM [dbo].[eDMCompanies] WHERE [CMPANYID] = @COMPANYID
    SELECT i.[ITEMNMBR], i.[ITEMDESC], i.[PRCHSUOM] AS [UOFM], i.[CURRCOST], i.[DECPLQTY], i.[DECPLCUR],
           CAST(CASE WHEN EXISTS (SELECT 1 FROM [dbo].[eDM40401] f WHERE f.[USERID] = @USERID AND f.[INTERID] = @COMPANY
                AND f.[ITEMNMBR] = i.[ITEMNMBR]) THEN 1 ELSE 0 END AS bit) AS [Favourite],
           i.[ITNMDSCR], CAST(ROW_NUMBER() OVER (ORDER BY i.[ITEMNMBR]) AS int) AS [rec_id],
           ISNULL((SELECT MIN(s.[LOCNCODE]) FROM [dbo].[IV00102] s WHERE s.[ITEMNMBR] = i.[ITEMNMBR]), '') AS [Location]
        FROM [dbo].[IV00101] i
        WHERE i.[INACTIVE] = 0 AND (ISNULL(@REQUISITIONTYPE, 0) <> 2 OR i.[ITEMTYPE] IN (4, 5, 6))
        ORDER BY 7 DESC, i.[ITEMNMBR]
END
GO
