-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the invoices
-- of @user in progress (eDM_QuPrgs_vw), shaped as eDM_QuPrgs_PMResult; isMatched 1 when matched
-- to a purchase order.
CREATE PROCEDURE [dbo].[eDM_QuPrgs_PM]
    @user varchar(15)
AS
BEGIN
    SET NOCOUNT ON
    SELECT [ID], [VCHRNMBR], [DOCNUMBR], [VENDORID], [VENDNAME], [DOCAMNT], [ORIGAMT], [DOCDATE], [DUEDATE], [GL_Code], [GL_Desc],
           [MtchPO], [TRXDSCRN], [PORDNMBR], [CURNCYID], [DocumentType], [INTERID], [Company], [USERID], [Status], [eDM_Image_Exists],
           [eDM_Document_Path], [SERIES], [CommentAdded], [EDMAPR], [EDMREJ], [eDM_List_ID], [eDM_List_Order], [NOTEINDX], [eDM_AppName],
           CASE WHEN [MtchPO] = 'Y' THEN 1 ELSE 0 END AS [isMatched]
        FROM [dbo].[eDM_QuPrgs_vw] WHERE [USERID] = @user ORDER BY [VCHRNMBR]
END
GO
