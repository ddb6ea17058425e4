-- Stand-in for the ERP database's stored procedure (see README.md beside this file): every vendor
-- (PM00200), inactive ones too unless @ALLVENDORS is 0. Called by user (@UserID) or by company
-- number (@COMPANYID, @ALLVENDORS: the search look-ups).
CREATE PROCEDURE [dbo].[eDM_sp_GetAllVendors]
    @UserID varchar(15) = NULL,
    @COMPANYID int = NULL,
    @ALLVENDORS bit = 1
AS
BEGIN
    SET NOCOUNT ON
    SELECT [VENDORID], [VENDNAME], [CURNCYID], [TAXSCHID], [VADDCDPR], [VENDSTTS], [TXRGNNUM], [ADDRESS1], [CITY] FROM [dbo].[PM00200]
        WHERE [VENDSTTS] = 1 OR @ALLVENDORS = 1 ORDER BY [VENDORID]
END
GO
