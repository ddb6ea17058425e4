-- Stand-in for the ERP database's stored procedure (see ../README.md): the invoices waiting for
-- the approver @user (their rows of the invoices-to-approve view, new and ready to sign), in
-- voucher order, shaped as eDM_InvoicestoApprove_PMResult. ORIGAMTSTR is the originating amount
-- as text, isMatched is 1 when the invoice is matched to a purchase order (MtchPO 'Y'), and the
-- view holds no distribution reference (DistRef NULL).
CREATE PROCEDURE [dbo].[eDM_InvoicestoApprove_PM]
    @user varchar(15)
AS
BEGIN
    SET NOCOUNT ON

    SELECT [ID], [VCHRNMBR], [DOCNUMBR], [VENDORID], [VENDNAME], [DOCAMNT], [ORIGAMT],
           [ORIGAMT] AS [ORIGAMTSTR], [DOCDATE], [DUEDATE], [GL_Code], [GL_Desc], [MtchPO],
           [TRXDSCRN], [PORDNMBR], [CURNCYID], [DocumentType], [INTERID], [Company], [USERID],
           [Status], [eDM_Image_Exists], [eDM_Document_Path], [SERIES], [CommentAdded], [EDMAPR],
           [EDMREJ], [eDM_List_ID], [eDM_List_Order], [NOTEINDX], [eDM_AppName],
           CASE WHEN [MtchPO] = 'Y' THEN 1 ELSE 0 END AS [isMatched],
           CAST(NULL AS varchar(31)) AS [DistRef]
    FROM [dbo].[eDM0004_vw]
    WHERE [USERID] = @user
    ORDER BY [VCHRNMBR]

    RETURN 0
END
GO
