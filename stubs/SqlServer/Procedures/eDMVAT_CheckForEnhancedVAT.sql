-- Stand-in for the ERP database's stored procedure (see README.md beside this file): whether the
-- company works with VAT by tax detail (1 when tax details are set up in TX00201, else 0).
CREATE PROCEDURE [dbo].[eDMVAT_CheckForEnhancedVAT]
    @INTERID varchar(5),
    @UsingEnhancedVat smallint OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    SET @UsingEnhancedVat = CASE WHEN EXISTS (SELECT 1 FROM [dbo].[TX00201]) THEN 1 ELSE 0 END
    RETURN 0
END
GO
