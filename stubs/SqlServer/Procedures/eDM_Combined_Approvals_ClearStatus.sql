-- Stand-in for the ERP database's stored procedure (see README.md beside this file): clears the
-- approve and reject ticks of @I_user's invoices of the series (eDM0004_vw).
CREATE PROCEDURE [dbo].[eDM_Combined_Approvals_ClearStatus]
    @I_user char(15),
    @I_series smallint
AS
BEGIN
    SET NOCOUNT ON
    UPDATE [dbo].[eDM0004_vw] SET [EDMAPR] = '0', [EDMREJ] = '0' WHERE [USERID] = @I_user AND [SERIES] = @I_series
    RETURN 0
END
GO
