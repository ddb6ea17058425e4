-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the
-- currencies the company uses (eDM40002) with their description, symbol and decimals (MC40200);
-- DEFAULT_CURR 1 marks the functional currency (MC40000).
CREATE PROCEDURE [dbo].[eDM_sp_GetCurrencies]
    @COMPANY char(5)
AS
BEGIN
    SET NOCOUNT ON
    SELECT m.[CURNCYID], m.[CRNCYDSC], m.[CRNCYSYM], CAST(m.[DECPLCUR] AS int) AS [DECPLCUR], m.[ISOCURRC],
           CASE WHEN m.[CURNCYID] = (SELECT MIN([FUNLCURR]) FROM [dbo].[MC40000]) THEN 1 ELSE 0 END AS [DEFAULT_CURR]
        FROM [dbo].[eDM40002] c JOIN [dbo].[MC40200] m ON m.[CURNCYID] = c.[CURNCYID]
        WHERE c.[INTERID] = @COMPANY ORDER BY m.[CURNCYID]
END
GO
