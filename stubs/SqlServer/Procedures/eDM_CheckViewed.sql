-- Stand-in for the ERP database's stored procedure (see README.md beside this file): @I_checked 1
-- when @I_user has decided on the voucher (ticked approve or reject on his list, eDM0004_vw), else 0.
CREATE PROCEDURE [dbo].[eDM_CheckViewed]
    @I_voucher char(20),
    @I_doctype smallint,
    @I_series smallint,
    @I_user char(15),
    @I_checked tinyint OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    SET @I_checked = CASE WHEN EXISTS (SELECT 1 FROM [dbo].[eDM0004_vw] WHERE [VCHRNMBR] = @I_voucher AND [SERIES] = @I_series
        AND [USERID] = @I_user AND ([EDMAPR] = '1' OR [EDMREJ] = '1')) THEN 1 ELSE 0 END
    RETURN 0
END
GO
