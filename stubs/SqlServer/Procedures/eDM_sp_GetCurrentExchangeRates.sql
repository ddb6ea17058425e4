-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the exchange
-- rate of @CURR on @DATE (the latest on or before it, MC00100); 1 for the functional currency or
-- when the currency has no rate.
CREATE PROCEDURE [dbo].[eDM_sp_GetCurrentExchangeRates]
    @COMPANY char(5),
    @DATE char(25),
    @CURR char(15)
AS
BEGIN
    SET NOCOUNT ON
    SELECT ISNULL((SELECT TOP (1) [XCHGRATE] FROM [dbo].[MC00100] WHERE [CURNCYID] = @CURR AND [EXCHDATE] <= CAST(@DATE AS datetime)
        ORDER BY [EXCHDATE] DESC), CAST(1 AS decimal(19,7))) AS [XCHGRATE]
END
GO
