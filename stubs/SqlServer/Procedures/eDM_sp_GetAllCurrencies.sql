-- Stand-in for the ERP database's stored procedure (see README.md beside this file): every
-- currency (MC40200).
CREATE PROCEDURE [dbo].[eDM_sp_GetAllCurrencies]
AS
BEGIN
    SET NOCOUNT ON
    SELECT [CURNCYID], [CRNCYDSC], [CRNCYSYM], CAST([DECPLCUR] AS int) AS [DECPLCUR], [ISOCURRC]
        FROM [dbo].[MC40200] ORDER BY [CURNCYID]
END
GO
