-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the units of
-- measure of an item's unit schedule (IV40201), with their quantity in the base unit.
CREATE PROCEDURE [dbo].[eDM_sp_GetItemUofMs]
    @COMPANY varchar(5),
    @ITEMNMBR varchar(30)
AS
BEGIN
    SET NOCOUNT ON
    SELECT u.[UOFM], u.[QTYBSUOM] FROM [dbo].[IV00101] i JOIN [dbo].[IV40201] u ON u.[UOMSCHDL] = i.[UOMSCHDL]
        WHERE i.[ITEMNMBR] = @ITEMNMBR ORDER BY u.[QTYBSUOM]
END
GO
