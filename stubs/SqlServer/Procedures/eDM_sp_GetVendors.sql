-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the vendors
-- (PM00200), active ones only (VENDSTTS 1) unless @ALLVENDORS. Called by company code (@COMPANY)
-- or by company number (@COMPANYID, the search look-ups).
CREATE PROCEDURE [dbo].[eDM_sp_GetVendors]
    @COMPANY varchar(5) = NULL,
    @COMPANYID int = NULL,
    @ALLVENDORS bit = 0
AS
BEGIN
    SET NOCOUNT ON
    SELECT [VENDORID], [VENDNAME], [CURNCYID], [TAXSCHID], [VADDCDPR], [TXRGNNUM], [ADDRESS1], [CITY] FROM [dbo].[PM00200]
        WHERE [VENDSTTS] = 1 OR @ALLVENDORS = 1 ORDER BY [VENDORID]
END
GO
