-- Stand-in for the ERP database's stored procedure (see README.md beside this file): refreshes the
-- approvals explorer (eDM_Combined_Approvals) for a voucher from the approvers' lists (eDM0004_vw):
-- one row an approver holding it, with the currency symbol (MC40200) and the batch source it had.
-- Returns those rows.
CREATE PROCEDURE [dbo].[eDM_Update_Explorer]
    @Voucher char(20),
    @Series int
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @Source char(15)
    SELECT @Source = MAX([BCHSOURC]) FROM [dbo].[eDM_Combined_Approvals] WHERE [VCHRNMBR] = @Voucher AND [SERIES] = @Series
    DELETE FROM [dbo].[eDM_Combined_Approvals] WHERE [VCHRNMBR] = @Voucher AND [SERIES] = @Series
    INSERT INTO [dbo].[eDM_Combined_Approvals] ([DOCNUMBR], [VCHRNMBR], [eDM_AppName], [VENDORID], [DOCAMNT], [ORIGAMTSTR], [ORIGAMT], [XCHGRATE],
        [eDOCDATE], [eDUEDATE], [Approval_Date], [PORDNMBR], [eDMBrSort], [EDMAPR], [EDMREJ], [CURNCYID], [CurSymbol], [Status], [eDM_Approval_Hold],
        [USERID], [DEX_ROW_ID], [SERIES], [eDM_List_ID], [eDM_List_Order], [DOCDATE], [DUEDATE], [VENDNAME], [DocumentType], [eDM_Document_Path],
        [Link], [FSLink], [eDM_Image_Exists], [TRXDSCRN], [eDM_Message_Sent], [NOTEINDX], [eDM_List_Type_DDL], [GL_Code], [GL_Desc], [DistRef],
        [BACHNUMB], [BCHSOURC], [eDM_Received_Date])
    SELECT v.[DOCNUMBR], v.[VCHRNMBR], v.[eDM_AppName], v.[VENDORID], v.[DOCAMNT], v.[ORIGAMT], v.[ORIGAMT], v.[XCHGRATE],
        CONVERT(char(10), v.[DOCDATE], 103), CONVERT(varchar(10), v.[DUEDATE], 103), v.[Approval_Date], v.[PORDNMBR], 0, v.[EDMAPR], v.[EDMREJ],
        v.[CURNCYID], m.[CRNCYSYM], v.[Status], 0, v.[USERID], v.rowid, v.[SERIES], v.[eDM_List_ID], v.[eDM_List_Order], v.[DOCDATE], v.[DUEDATE],
        v.[VENDNAME], v.[DocumentType], v.[eDM_Document_Path], NULL, 0, v.[eDM_Image_Exists], v.[TRXDSCRN], 0, v.[NOTEINDX], v.[eDM_List_Type_DDL],
        v.[GL_Code], v.[GL_Desc], NULL, v.[BACHNUMB], ISNULL(@Source, ''), v.[eDM_Received_Date]
        FROM [dbo].[eDM0004_vw] v LEFT JOIN [dbo].[MC40200] m ON m.[CURNCYID] = v.[CURNCYID]
        WHERE v.[VCHRNMBR] = @Voucher AND v.[SERIES] = @Series
    SELECT * FROM [dbo].[eDM_Combined_Approvals] WHERE [VCHRNMBR] = @Voucher AND [SERIES] = @Series ORDER BY [eDM_List_Order]
END
GO
