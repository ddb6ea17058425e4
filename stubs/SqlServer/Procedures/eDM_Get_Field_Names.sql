-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the invoice
-- grid's fields with their labels and whether they are shown (eDM00016).
CREATE PROCEDURE [dbo].[eDM_Get_Field_Names]
AS
BEGIN
    SET NOCOUNT ON
    SELECT 'VENDNAME' AS [FieldName], [eDM_Label_Vendor_Name] AS [Label], [eDM_Display_Vendor_Name] AS [Display] FROM [dbo].[eDM00016]
    UNION ALL SELECT 'VENDORID', [eDM_Label_Vendor_ID], [eDM_Display_Vendor_ID] FROM [dbo].[eDM00016]
    UNION ALL SELECT 'DOCNUMBR', [eDM_Label_DocNo], [eDM_Display_DocNo] FROM [dbo].[eDM00016]
    UNION ALL SELECT 'DOCAMNT', [eDM_Label_DocAmnt], [eDM_Display_DocAmnt] FROM [dbo].[eDM00016]
    UNION ALL SELECT 'DOCDATE', [eDM_Label_DocDate], [eDM_Display_DocDate] FROM [dbo].[eDM00016]
    UNION ALL SELECT 'DUEDATE', [eDM_Label_DueDate], [eDM_Display_DueDate] FROM [dbo].[eDM00016]
    UNION ALL SELECT 'TRXDSCRN', [eDM_Label_Description], [eDM_Display_Description] FROM [dbo].[eDM00016]
    UNION ALL SELECT 'PORDNMBR', [eDM_Label_PO_No], [eDM_Display_PO_No] FROM [dbo].[eDM00016]
    UNION ALL SELECT 'CURNCYID', [eDM_Label_Currency], [eDM_Display_Currency] FROM [dbo].[eDM00016]
    UNION ALL SELECT 'VCHRNMBR', [eDM_Label_VchrNo], [eDM_Display_VchrNo] FROM [dbo].[eDM00016]
    UNION ALL SELECT 'DocumentType', [eDM_Label_DocType], [eDM_Display_DocType] FROM [dbo].[eDM00016]
    UNION ALL SELECT 'GL_Code', [eDM_Label_GLCode], [eDM_Display_GLCode] FROM [dbo].[eDM00016]
    UNION ALL SELECT 'GL_Desc', [eDM_Label_GLDesc], [eDM_Display_GLDesc] FROM [dbo].[eDM00016]
    UNION ALL SELECT 'Company', [eDM_Label_Company], [eDM_Display_Company] FROM [dbo].[eDM00016]
END
GO
