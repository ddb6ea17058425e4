-- Stand-in for the ERP database's stored procedure (see README.md beside this file): ticks the
-- invoices waiting for @UserID (eDM0004_vw, new): @I_apptype 1 to approve; any other (2 unmark
-- all, 3 unmark a batch) clears the ticks. When @restrict is not empty only the invoices it selects:
-- a WHERE clause over the view eDM_QueryInvoiceToApprove, as the analytics engine's GetWhereClause
-- writes it. Returns the rows changed.
CREATE PROCEDURE [dbo].[eDM_sp_MarkApprovals_Inv]
    @UserID varchar(15),
    @I_apptype smallint,
    @restrict varchar(max)
AS
BEGIN
    SET NOCOUNT ON
    SELECT [Voucher_Number] INTO #restrict FROM [dbo].[eDM_QueryInvoiceToApprove] WHERE [Approver] = @UserID
    IF ISNULL(@restrict, '') <> ''
    BEGIN
        DELETE FROM #restrict
        EXEC ('INSERT INTO #restrict SELECT [Voucher_Number] FROM [dbo].[eDM_QueryInvoiceToApprove] WHERE ' + @restrict)
    END
    UPDATE [dbo].[eDM0004_vw] SET [EDMAPR] = CASE WHEN @I_apptype = 1 THEN '1' ELSE '0' END, [EDMREJ] = '0'
        WHERE [USERID] = @UserID AND [Status] = 0 AND [VCHRNMBR] IN (SELECT [Voucher_Number] FROM #restrict)
    SELECT [VCHRNMBR], [SERIES], [EDMAPR], [EDMREJ] FROM [dbo].[eDM0004_vw]
        WHERE [USERID] = @UserID AND [Status] = 0 AND [VCHRNMBR] IN (SELECT [Voucher_Number] FROM #restrict)
    DROP TABLE #restrict
END
GO
