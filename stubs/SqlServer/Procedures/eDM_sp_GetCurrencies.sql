-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the
-- currencies the company uses (eDM40002) with their description, symbol and decimals (MC40200);
-- the functional one (MC40000) is the default, the others are transaction currencies at their
-- latest rate (MC00100, 0 when none). DEFAULT_CURR 1 marks the functional currency too.
CREATE PROCEDURE [dbo].[eDM_sp_GetCurrencies]
    @COMPANY char(5)
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @Functional char(15)
    SELECT TOP (1) @Functional = [FUNLCURR] FROM [dbo].[MC40000]
    SELECT m.[CURNCYID], m.[CRNCYDSC], m.[CRNCYSYM], CAST(m.[DECPLCUR] AS int) AS [DECPLCUR], m.[ISOCURRC],
           CAST(CASE WHEN m.[CURNCYID] = @Functional THEN 0 ELSE 1 END AS int) AS [TRXNCURNCY],
           CAST(CASE WHEN m.[CURNCYID] = @Functional THEN 1 ELSE ISNULL((SELECT TOP (1) r.[XCHGRATE] FROM [dbo].[MC00100] r
                WHERE r.[CURNCYID] = m.[CURNCYID] ORDER BY r.[EXCHDATE] DESC), 0) END AS float) AS [XCHGRATE],
           CAST(CASE WHEN m.[CURNCYID] = @Functional THEN 1 ELSE 0 END AS int) AS [DEFAULT_CURRENCY],
           CAST(CASE WHEN m.[CURNCYID] = @Functional THEN 1 ELSE 0 END AS int) AS [DEFAULT_CURR]
        FROM [dbo].[eDM40002] c JOIN [dbo].[MC40200] m ON m.[CURNCYID] = c.[CURNCYID]
        WHERE c.[INTERID] = @COMPANY ORDER BY m.[CURNCYID]
END
GO
