-- Stand-in for the ERP database's stored procedure (see README.md beside this file): gives
-- @I_user's ticked invoices of the series at list order @I_listorder (only voucher @restrict when
-- given) the status @I_status (e.g. ready to sign). succses: how many.
CREATE PROCEDURE [dbo].[eDM_Combined_Approvals_ReadytoSubmit]
    @restrict varchar(max),
    @I_status smallint,
    @I_user char(15),
    @I_listorder int,
    @I_series smallint
AS
BEGIN
    SET NOCOUNT ON
    UPDATE [dbo].[eDM0004_vw] SET [Status] = @I_status
        WHERE [USERID] = @I_user AND [SERIES] = @I_series AND (ISNULL(@I_listorder, 0) = 0 OR [eDM_List_Order] = @I_listorder)
          AND ([EDMAPR] = '1' OR [EDMREJ] = '1') AND (ISNULL(@restrict, '') = '' OR [VCHRNMBR] = @restrict)
    SELECT @@ROWCOUNT AS [succses]
END
GO
