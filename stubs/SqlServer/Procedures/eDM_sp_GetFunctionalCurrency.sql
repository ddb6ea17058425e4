-- Stand-in for the ERP database's stored procedure (see ../README.md): the functional currency of
-- the company, from its multicurrency setup (MC40000). The stand-in keeps every company in one
-- database, so the setup row read is that database's.
CREATE PROCEDURE [dbo].[eDM_sp_GetFunctionalCurrency]
    @COMPANY char(5)
AS
BEGIN
    SET NOCOUNT ON
    SELECT TOP (1) [FUNLCURR] AS [FunctionalCurrency] FROM [dbo].[MC40000]
END
GO
