-- Stand-in for the ERP database's stored procedure (see README.md beside this file): takes a
-- voucher on @I_user's list at list order @I_listorder off hold, unticked (a query back in
-- progress), and off his queried list (eDM_QuPrgs_vw). success: how many rows.
CREATE PROCEDURE [dbo].[eDM_Combined_Approvals_Restore]
    @I_voucher char(20),
    @I_user char(15),
    @I_series smallint,
    @I_listorder int
AS
BEGIN
    SET NOCOUNT ON
    UPDATE [dbo].[eDM0009] SET [eDM_Approval_Hold] = 0 WHERE [VCHRNMBR] = @I_voucher AND [SERIES] = @I_series
    DELETE FROM [dbo].[eDM_QuPrgs_vw] WHERE [VCHRNMBR] = @I_voucher AND [SERIES] = @I_series AND [USERID] = @I_user
    UPDATE [dbo].[eDM0004_vw] SET [Status] = 0, [EDMAPR] = '0', [EDMREJ] = '0',
           [eDM_AppName] = CASE WHEN [eDM_AppName] = 'In Query' THEN 'In Progress' ELSE [eDM_AppName] END
        WHERE [VCHRNMBR] = @I_voucher AND [SERIES] = @I_series AND [USERID] = @I_user AND [eDM_List_Order] = @I_listorder
    SELECT @@ROWCOUNT AS [success]
END
GO
