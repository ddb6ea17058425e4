-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the currency
-- of a user (eDMUsers), the functional currency (MC40000) of the user's company's database (the
-- stand-in keeps every company in one database).
CREATE PROCEDURE [dbo].[eDM_sp_GetUserCurrency]
    @USERID varchar(15)
AS
BEGIN
    SET NOCOUNT ON
    SELECT TOP (1) RTRIM(m.[FUNLCURR]) AS [SYS_CURRENCY]
        FROM [dbo].[eDMUsers] u CROSS JOIN [dbo].[MC40000] m
        WHERE u.[USERID] = @USERID
END
GO
