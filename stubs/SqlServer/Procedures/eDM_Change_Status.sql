-- Stand-in for the ERP database's stored procedure (see README.md beside this file): @user approves
-- voucher @Vchr at list order @pos: the approval is recorded (eDM0009, Status 1) and that step
-- leaves the user's list (eDM0004_vw; a replacement on holiday duty who is also the next approver
-- keeps his own step); the next approver of its chain (eDM10025, the next higher
-- list order) gets it on his list, received now. @nextpos is that list order, 0 when the chain is
-- done. The approval also goes into @user's invoice history once an invoice (InvoiceHistoryQuery,
-- InvoiceHistory: not posted; approving it again, after a return or at a later step as a
-- replacement, adds none) and approved invoices (eDM30004, Status 1, which the approved invoice's
-- screens read once it has left the approvals explorer); the next approver's e-mail is stored for
-- @user's round (eDM00041_vw: to be sent at once, from @user's address to his).
CREATE PROCEDURE [dbo].[eDM_Change_Status]
    @Vchr char(21),
    @Series smallint,
    @eDM_list_id char(15),
    @pos int,
    @web int,
    @user char(15),
    @nextpos int OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @Next char(15), @DocType smallint
    SELECT TOP (1) @nextpos = [eDM_List_Order], @Next = [USERID] FROM [dbo].[eDM10025]
        WHERE [VCHRNMBR] = @Vchr AND [SERIES] = @Series AND [eDM_List_Order] > @pos ORDER BY [eDM_List_Order]
    SET @nextpos = ISNULL(@nextpos, 0)
    -- the document type as the callers map it (CompanyDetailRepository.setType)
    SELECT TOP (1) @DocType = CASE LEFT([DocumentType], 6) WHEN 'Invoic' THEN CASE WHEN [SERIES] = 12 THEN 2 ELSE 1 END WHEN 'Shipme' THEN 3
        WHEN 'Return' THEN 4 WHEN 'Credit' THEN 5 ELSE 1 END FROM [dbo].[eDM0004_vw] WHERE [VCHRNMBR] = @Vchr AND [SERIES] = @Series AND [USERID] = @user

    DELETE FROM [dbo].[eDM0009] WHERE [VCHRNMBR] = @Vchr AND [SERIES] = @Series AND [eDM_List_ID] = @eDM_list_id AND [eDM_List_Order] = @pos
    INSERT INTO [dbo].[eDM0009] ([DOCNUMBR], [VENDORID], [VCHRNMBR], [DOCTYPE], [SERIES], [USERID], [eDM_Approval_Hold], [Status], [eDM_AppName],
        [eDM_List_ID], [eDM_List_Order], [eDM_Approval_Date])
    SELECT TOP (1) [DOCNUMBR], [VENDORID], [VCHRNMBR], 1, [SERIES], @user, 0, 1, [eDM_AppName], @eDM_list_id, @pos, GETDATE()
        FROM [dbo].[eDM0004_vw] WHERE [VCHRNMBR] = @Vchr AND [SERIES] = @Series AND [USERID] = @user
    INSERT INTO [dbo].[InvoiceHistoryQuery] ([ID], [VCHRNMBR], [DOCNUMBR], [VENDORID], [VENDNAME], [DOCDATE], [DUEDATE], [GL_Code], [GL_Desc],
        [MtchPO], [TRXDSCRN], [PORDNMBR], [CURNCYID], [DocumentType], [INTERID], [Company], [USERID], [Status], [eDM_Image_Exists],
        [eDM_Document_Path], [eDM_List_ID], [NOTEINDX], [BACHNUMB], [POSTEDDT], [PTDUSRID], [eDM_Count_Series], [eDMBrSort], [DOCAMNT], [SERIES],
        [CommentAdded], [eDM_List_Order], [ORDOCAMT], [XCHGRATE], [DOCTYPE], [eDM_Approval_Date], [eDM_List_Type_DDL], [eDM_Message_Sent],
        [eDM_Received_Date], [paid])
    SELECT TOP (1) [ID], [VCHRNMBR], [DOCNUMBR], [VENDORID], [VENDNAME], [DOCDATE], [DUEDATE], [GL_Code], [GL_Desc],
        [MtchPO], [TRXDSCRN], [PORDNMBR], [CURNCYID], [DocumentType], [INTERID], [Company], @user, 1, [eDM_Image_Exists],
        [eDM_Document_Path], [eDM_List_ID], [NOTEINDX], [BACHNUMB], '1900-01-01', '', 1, '', CAST(ISNULL([DOCAMNT], '0') AS decimal(19,5)), [SERIES],
        ISNULL([CommentAdded], 0), @pos, CAST(ISNULL([ORIGAMT], '0') AS decimal(19,5)), CAST(ISNULL([XCHGRATE], '1') AS decimal(19,7)), 1, GETDATE(),
        [eDM_List_Type_DDL], 0, [eDM_Received_Date], 0
        FROM [dbo].[eDM0004_vw] WHERE [VCHRNMBR] = @Vchr AND [SERIES] = @Series AND [USERID] = @user
          AND NOT EXISTS (SELECT 1 FROM [dbo].[InvoiceHistoryQuery] h WHERE h.[VCHRNMBR] = @Vchr AND h.[SERIES] = @Series AND h.[USERID] = @user)
    INSERT INTO [dbo].[InvoiceHistory] SELECT * FROM [dbo].[InvoiceHistoryQuery]
        WHERE [VCHRNMBR] = @Vchr AND [SERIES] = @Series AND [USERID] = @user AND [eDM_List_Order] = @pos
          AND NOT EXISTS (SELECT 1 FROM [dbo].[InvoiceHistory] h WHERE h.[VCHRNMBR] = @Vchr AND h.[SERIES] = @Series AND h.[USERID] = @user AND h.[eDM_List_Order] = @pos)
    INSERT INTO [dbo].[eDM30004] ([DOCNUMBR], [VENDORID], [VCHRNMBR], [BACHNUMB], [DOCAMNT], [ORDOCAMT], [CURNCYID], [XCHGRATE], [DOCTYPE], [SERIES],
        [USERID], [Status], [eDM_List_ID], [eDM_List_Order], [POSTEDDT], [PTDUSRID], [eDM_Approval_Date], [eDM_Document_Path], [DOCDATE], [DUEDATE],
        [eDM_List_Type_DDL], [eDM_Count_Series], [eDMBrSort], [eDM_Image_Exists], [eDM_Message_Sent], [eDM_Received_Date], [TRXDSCRN], [PORDNMBR], [NOTEINDX])
    SELECT TOP (1) [DOCNUMBR], [VENDORID], [VCHRNMBR], [BACHNUMB], CAST(ISNULL([DOCAMNT], '0') AS decimal(19,5)), CAST(ISNULL([ORIGAMT], '0') AS decimal(19,5)),
        [CURNCYID], CAST(ISNULL([XCHGRATE], '1') AS decimal(19,7)), @DocType, [SERIES], @user, 1, @eDM_list_id, @pos, CAST('1900-01-01' AS datetime), '',
        GETDATE(), [eDM_Document_Path], [DOCDATE], [DUEDATE], [eDM_List_Type_DDL], '1', 0, [eDM_Image_Exists], 0, [eDM_Received_Date], [TRXDSCRN], [PORDNMBR], [NOTEINDX]
        FROM [dbo].[eDM0004_vw] WHERE [VCHRNMBR] = @Vchr AND [SERIES] = @Series AND [USERID] = @user
          AND NOT EXISTS (SELECT 1 FROM [dbo].[eDM30004] h WHERE h.[VCHRNMBR] = @Vchr AND h.[eDM_List_ID] = @eDM_list_id AND h.[eDM_List_Order] = @pos)

    IF @nextpos > 0
    BEGIN
        INSERT INTO [dbo].[eDM00041_vw] ([eDM_User_ID], [DOCNUMBR], [VENDORID], [VCHRNMBR], [DOCTYPE], [DOCDATE], [USERID], [eDM_List_ID], [eDM_List_Order],
            [VENDNAME], [EMail], [ORIGAMTSTR], [fromAddress], [storedEmail], [INTERID])
        SELECT TOP (1) @user, [DOCNUMBR], [VENDORID], [VCHRNMBR], @DocType, [DOCDATE], @Next, [eDM_List_ID], @nextpos, [VENDNAME],
            ISNULL((SELECT [EMail] FROM [dbo].[eDM0001] WHERE [USERID] = @Next), ''), [ORIGAMT],
            ISNULL((SELECT [EMail] FROM [dbo].[eDM0001] WHERE [USERID] = @user), ''), 0, [INTERID]
            FROM [dbo].[eDM0004_vw] WHERE [VCHRNMBR] = @Vchr AND [SERIES] = @Series AND [USERID] = @user
        INSERT INTO [dbo].[eDM0004_vw] ([ID], [VCHRNMBR], [DOCNUMBR], [VENDORID], [VENDNAME], [DOCAMNT], [DOCDATE], [DUEDATE], [GL_Code], [GL_Desc],
            [MtchPO], [TRXDSCRN], [PORDNMBR], [CURNCYID], [DocumentType], [INTERID], [Company], [USERID], [Status], [eDM_Image_Exists],
            [eDM_Document_Path], [SERIES], [CommentAdded], [EDMAPR], [EDMREJ], [eDM_List_ID], [eDM_List_Order], [NOTEINDX], [eDM_AppName],
            [BACHNUMB], [ORIGAMT], [XCHGRATE], [Approval_Date], [eDM_List_Type_DDL], [eDM_Received_Date])
        SELECT TOP (1) [ID], [VCHRNMBR], [DOCNUMBR], [VENDORID], [VENDNAME], [DOCAMNT], [DOCDATE], [DUEDATE], [GL_Code], [GL_Desc],
            [MtchPO], [TRXDSCRN], [PORDNMBR], [CURNCYID], [DocumentType], [INTERID], [Company], @Next, 0, [eDM_Image_Exists],
            [eDM_Document_Path], [SERIES], [CommentAdded], '0', '0', [eDM_List_ID], @nextpos, [NOTEINDX], [eDM_AppName],
            [BACHNUMB], [ORIGAMT], [XCHGRATE], GETDATE(), [eDM_List_Type_DDL], GETDATE()
            FROM [dbo].[eDM0004_vw] WHERE [VCHRNMBR] = @Vchr AND [SERIES] = @Series AND [USERID] = @user
    END
    DELETE FROM [dbo].[eDM0004_vw] WHERE [VCHRNMBR] = @Vchr AND [SERIES] = @Series AND [USERID] = @user AND [eDM_List_Order] = @pos
    SELECT @nextpos AS [nextpos]
    RETURN 0
END
GO
