-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the decimals
-- of amounts (the functional currency's, MC40200, also as DECPLFUNC) and of quantities (the most
-- any item uses).
CREATE PROCEDURE [dbo].[eDM_sp_GetDefaultDecimalPlaces]
    @COMPANY char(5)
AS
BEGIN
    SET NOCOUNT ON
    SELECT CAST(ISNULL((SELECT MAX([DECPLQTY]) FROM [dbo].[IV00101]), 0) AS smallint) AS [DECPLQTY],
           CAST(ISNULL((SELECT m.[DECPLCUR] FROM [dbo].[MC40200] m WHERE m.[CURNCYID] = (SELECT TOP (1) [FUNLCURR] FROM [dbo].[MC40000])), 2) AS smallint) AS [DECPLCUR],
           CAST(ISNULL((SELECT m.[DECPLCUR] FROM [dbo].[MC40200] m WHERE m.[CURNCYID] = (SELECT TOP (1) [FUNLCURR] FROM [dbo].[MC40000])), 2) AS smallint) AS [DECPLFUNC]
END
GO
