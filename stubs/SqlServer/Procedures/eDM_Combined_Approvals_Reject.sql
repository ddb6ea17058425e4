-- Stand-in for the ERP database's stored procedure (see README.md beside this file): @I_user rejects
-- voucher @I_voucher at list order @I_listorder: recorded in eDM0009 (Status 2), the voucher leaves
-- every approver's list (eDM0004_vw). As the rejection was ticked (EDMREJ, the rejection page's
-- option): '1' in query, it stays on the user's list held (Status 2, In Query; on hold in eDM0009)
-- and goes on his queried list (eDM_QuPrgs_vw) until restored; '3' back to the previous approver, it
-- goes on the list of the approver before him in its chain (eDM10025) when there is one. Returns
-- whom it goes to, one row, as EmailRepository reads it: the previous approver (mailname his user,
-- mailtype 0; a group list's step, list type 2: the list, 2), else the rejecting user (0).
CREATE PROCEDURE [dbo].[eDM_Combined_Approvals_Reject]
    @I_voucher char(20),
    @I_user char(15),
    @I_series smallint,
    @I_listorder int
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @Prev char(15), @prevpos int, @Rej varchar(7)
    SELECT TOP (1) @Rej = RTRIM([EDMREJ]) FROM [dbo].[eDM0004_vw] WHERE [VCHRNMBR] = @I_voucher AND [SERIES] = @I_series AND [USERID] = @I_user
    IF @Rej = '3'
        SELECT TOP (1) @prevpos = [eDM_List_Order], @Prev = [USERID] FROM [dbo].[eDM10025]
            WHERE [VCHRNMBR] = @I_voucher AND [SERIES] = @I_series AND [eDM_List_Order] < @I_listorder ORDER BY [eDM_List_Order] DESC
    INSERT INTO [dbo].[eDM0009] ([DOCNUMBR], [VENDORID], [VCHRNMBR], [DOCTYPE], [SERIES], [USERID], [eDM_Approval_Hold], [Status], [eDM_AppName],
        [eDM_List_ID], [eDM_List_Order], [eDM_Approval_Date])
    SELECT TOP (1) [DOCNUMBR], [VENDORID], [VCHRNMBR], 1, [SERIES], @I_user, CASE WHEN @Rej = '1' THEN 1 ELSE 0 END, 2, [eDM_AppName], [eDM_List_ID], @I_listorder, GETDATE()
        FROM [dbo].[eDM0004_vw] WHERE [VCHRNMBR] = @I_voucher AND [SERIES] = @I_series AND [USERID] = @I_user
          AND NOT EXISTS (SELECT 1 FROM [dbo].[eDM0009] a WHERE a.[VCHRNMBR] = @I_voucher AND a.[SERIES] = @I_series AND a.[eDM_List_Order] = @I_listorder
              AND a.[eDM_List_ID] = [eDM0004_vw].[eDM_List_ID])
    IF @Rej = '1'
    BEGIN
        UPDATE [dbo].[eDM0004_vw] SET [Status] = 2, [EDMREJ] = '0', [eDM_AppName] = 'In Query'
            WHERE [VCHRNMBR] = @I_voucher AND [SERIES] = @I_series AND [USERID] = @I_user
        DELETE FROM [dbo].[eDM_QuPrgs_vw] WHERE [VCHRNMBR] = @I_voucher AND [SERIES] = @I_series AND [USERID] = @I_user
        INSERT INTO [dbo].[eDM_QuPrgs_vw] ([ID], [VCHRNMBR], [DOCNUMBR], [VENDORID], [VENDNAME], [DOCAMNT], [DOCDATE], [DUEDATE], [GL_Code], [GL_Desc],
            [MtchPO], [TRXDSCRN], [PORDNMBR], [CURNCYID], [DocumentType], [INTERID], [Company], [USERID], [Status], [eDM_Image_Exists],
            [eDM_Document_Path], [SERIES], [CommentAdded], [EDMAPR], [EDMREJ], [eDM_List_ID], [eDM_List_Order], [NOTEINDX], [eDM_AppName],
            [BACHNUMB], [ORIGAMT], [XCHGRATE], [Approval_Date], [eDM_List_Type_DDL], [eDM_Received_Date])
        SELECT [ID], [VCHRNMBR], [DOCNUMBR], [VENDORID], [VENDNAME], [DOCAMNT], [DOCDATE], [DUEDATE], [GL_Code], [GL_Desc],
            [MtchPO], [TRXDSCRN], [PORDNMBR], [CURNCYID], [DocumentType], [INTERID], [Company], [USERID], [Status], [eDM_Image_Exists],
            [eDM_Document_Path], [SERIES], [CommentAdded], [EDMAPR], [EDMREJ], [eDM_List_ID], [eDM_List_Order], [NOTEINDX], [eDM_AppName],
            [BACHNUMB], [ORIGAMT], [XCHGRATE], GETDATE(), [eDM_List_Type_DDL], [eDM_Received_Date]
            FROM [dbo].[eDM0004_vw] WHERE [VCHRNMBR] = @I_voucher AND [SERIES] = @I_series AND [USERID] = @I_user
    END
    ELSE IF @Prev IS NOT NULL
    BEGIN
        INSERT INTO [dbo].[eDM0004_vw] ([ID], [VCHRNMBR], [DOCNUMBR], [VENDORID], [VENDNAME], [DOCAMNT], [DOCDATE], [DUEDATE], [GL_Code], [GL_Desc],
            [MtchPO], [TRXDSCRN], [PORDNMBR], [CURNCYID], [DocumentType], [INTERID], [Company], [USERID], [Status], [eDM_Image_Exists],
            [eDM_Document_Path], [SERIES], [CommentAdded], [EDMAPR], [EDMREJ], [eDM_List_ID], [eDM_List_Order], [NOTEINDX], [eDM_AppName],
            [BACHNUMB], [ORIGAMT], [XCHGRATE], [Approval_Date], [eDM_List_Type_DDL], [eDM_Received_Date])
        SELECT TOP (1) [ID], [VCHRNMBR], [DOCNUMBR], [VENDORID], [VENDNAME], [DOCAMNT], [DOCDATE], [DUEDATE], [GL_Code], [GL_Desc],
            [MtchPO], [TRXDSCRN], [PORDNMBR], [CURNCYID], [DocumentType], [INTERID], [Company], @Prev, 0, [eDM_Image_Exists],
            [eDM_Document_Path], [SERIES], [CommentAdded], '0', '0', [eDM_List_ID], @prevpos, [NOTEINDX], [eDM_AppName],
            [BACHNUMB], [ORIGAMT], [XCHGRATE], GETDATE(), [eDM_List_Type_DDL], GETDATE()
            FROM [dbo].[eDM0004_vw] WHERE [VCHRNMBR] = @I_voucher AND [SERIES] = @I_series AND [USERID] = @I_user
        DELETE FROM [dbo].[eDM0004_vw] WHERE [VCHRNMBR] = @I_voucher AND [SERIES] = @I_series AND [USERID] = @I_user
    END
    ELSE
    BEGIN
        DELETE FROM [dbo].[eDM0004_vw] WHERE [VCHRNMBR] = @I_voucher AND [SERIES] = @I_series
    END
    IF @Prev IS NOT NULL
        SELECT TOP (1) CAST(RTRIM(CASE WHEN c.[eDM_List_Type_DDL] = 2 THEN c.[eDM_List_ID] ELSE c.[USERID] END) AS varchar(15)) AS [mailname],
               CAST(CASE WHEN c.[eDM_List_Type_DDL] = 2 THEN 2 ELSE 0 END AS int) AS [mailtype]
            FROM [dbo].[eDM10025] c WHERE c.[VCHRNMBR] = @I_voucher AND c.[SERIES] = @I_series AND c.[eDM_List_Order] = @prevpos
    ELSE
        SELECT CAST(RTRIM(@I_user) AS varchar(15)) AS [mailname], CAST(0 AS int) AS [mailtype]
END
GO
