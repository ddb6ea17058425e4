-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the vendors
-- (PM00200, only the active ones when @ActiveOnly) with their primary address (PM00300), one row a
-- vendor, its name id (NameID2) being the vendor id. The list is the same for every user and
-- dimension here.
CREATE PROCEDURE [dbo].[eDM_sp_GetvPMVendorsAddressXref]
    @USERID varchar(15),
    @Dimension varchar(31),
    @ActiveOnly bit
AS
BEGIN
    SET NOCOUNT ON
    SELECT RTRIM(v.[VENDORID]) AS [NameID2], RTRIM(v.[VENDORID]) AS [VENDORID], RTRIM(v.[VENDNAME]) AS [VENDNAME],
           RTRIM(a.[ADDRESS1]) AS [Address1], RTRIM(a.[CITY]) AS [City], RTRIM(a.[STATE]) AS [STATE], RTRIM(a.[ZIPCODE]) AS [ZIP]
        FROM [dbo].[PM00200] v LEFT JOIN [dbo].[PM00300] a ON a.[VENDORID] = v.[VENDORID] AND a.[ADRSCODE] = v.[VADDCDPR]
        WHERE @ActiveOnly = 0 OR v.[VENDSTTS] = 1
        ORDER BY v.[VENDORID]
END
GO
