-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the invoices
-- of @user in progress (eDM_QuPrgs_vw) with each voucher's VAT (eDM_DistributionVAT) and budget
-- amount (purchase distributions, PM10100 type 6).
CREATE PROCEDURE [dbo].[eDM_QuPrgs_PM_VAT]
    @user varchar(15)
AS
BEGIN
    SET NOCOUNT ON
    SELECT [ID], [VCHRNMBR], [DOCNUMBR], [VENDORID], [VENDNAME], [DOCAMNT], [ORIGAMT], [DOCDATE], [DUEDATE], [GL_Code], [GL_Desc],
           [MtchPO], [TRXDSCRN], [PORDNMBR], [CURNCYID], [DocumentType], [INTERID], [Company], [USERID], [Status], [eDM_Image_Exists],
           [eDM_Document_Path], [SERIES], [CommentAdded], [EDMAPR], [EDMREJ], [eDM_List_ID], [eDM_List_Order], [NOTEINDX], [eDM_AppName],
           CASE WHEN [MtchPO] = 'Y' THEN 1 ELSE 0 END AS [isMatched],
           ISNULL((SELECT SUM(t.[VatAmount]) FROM [dbo].[eDM_DistributionVAT] t WHERE t.[VCHRNMBR] = v.[VCHRNMBR]), 0) AS [TAXAMNT],
           ISNULL((SELECT SUM(d.[DEBITAMT] - d.[CRDTAMNT]) FROM [dbo].[PM10100] d WHERE d.[VCHRNMBR] = v.[VCHRNMBR] AND d.[DISTTYPE] = 6), 0) AS [BudgetAmount]
        FROM [dbo].[eDM_QuPrgs_vw] v WHERE [USERID] = @user ORDER BY [VCHRNMBR]
END
GO
