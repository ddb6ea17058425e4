-- Stand-in for the ERP database's stored procedure (see README.md beside this file): ticks the
-- invoices waiting for @UserID (eDM0004_vw, new): @I_apptype 1 approve, 2 reject, 0 untick; only
-- the vouchers in the comma-separated @restrict when it is not empty. Returns the rows changed.
CREATE PROCEDURE [dbo].[eDM_sp_MarkApprovals_Inv]
    @UserID varchar(15),
    @I_apptype smallint,
    @restrict varchar(max)
AS
BEGIN
    SET NOCOUNT ON
    UPDATE [dbo].[eDM0004_vw] SET [EDMAPR] = CASE WHEN @I_apptype = 1 THEN '1' ELSE '0' END,
           [EDMREJ] = CASE WHEN @I_apptype = 2 THEN '1' ELSE '0' END
        WHERE [USERID] = @UserID AND [Status] = 0
          AND (ISNULL(@restrict, '') = '' OR CHARINDEX(',' + RTRIM([VCHRNMBR]) + ',', ',' + REPLACE(@restrict, ' ', '') + ',') > 0)
    SELECT [VCHRNMBR], [SERIES], [EDMAPR], [EDMREJ] FROM [dbo].[eDM0004_vw]
        WHERE [USERID] = @UserID AND [Status] = 0
          AND (ISNULL(@restrict, '') = '' OR CHARINDEX(',' + RTRIM([VCHRNMBR]) + ',', ',' + REPLACE(@restrict, ' ', '') + ',') > 0)
END
GO
