-- The tables of the invoice, expense and sign-in classes written for issue 9, in Schema.sql's form
-- (to be folded into Schema.sql).

-- InvoiceHistory
CREATE TABLE [dbo].[InvoiceHistory] (
    [ID] varchar(25) NULL,
    [VCHRNMBR] char(21) NOT NULL,
    [DOCNUMBR] char(21) NOT NULL,
    [VENDORID] char(15) NOT NULL,
    [VENDNAME] char(65) NOT NULL,
    [DOCDATE] datetime NOT NULL,
    [DUEDATE] datetime NOT NULL,
    [GL_Code] varchar(129) NULL,
    [GL_Desc] varchar(51) NULL,
    [MtchPO] varchar(1) NOT NULL,
    [TRXDSCRN] varchar(31) NOT NULL,
    [PORDNMBR] char(21) NOT NULL,
    [CURNCYID] char(15) NOT NULL,
    [DocumentType] varchar(16) NOT NULL,
    [INTERID] varchar(5) NOT NULL,
    [Company] varchar(65) NOT NULL,
    [USERID] char(15) NOT NULL,
    [Status] smallint NOT NULL,
    [eDM_Image_Exists] tinyint NOT NULL,
    [eDM_Document_Path] char(255) NOT NULL,
    [eDM_List_ID] char(15) NOT NULL,
    [NOTEINDX] decimal(19,5) NOT NULL,
    [BACHNUMB] char(15) NOT NULL,
    [POSTEDDT] datetime NOT NULL,
    [PTDUSRID] char(15) NOT NULL,
    [eDM_Count_Series] int NOT NULL,
    [eDMBrSort] varchar(50) NULL,
    [DOCAMNT] decimal(19,5) NOT NULL,
    [SERIES] smallint NOT NULL,
    [CommentAdded] smallint NOT NULL,
    [eDM_List_Order] smallint NOT NULL,
    [ORDOCAMT] decimal(19,5) NOT NULL,
    [XCHGRATE] decimal(19,7) NOT NULL,
    [DOCTYPE] smallint NOT NULL,
    [eDM_Approval_Date] datetime NOT NULL,
    [eDM_List_Type_DDL] smallint NOT NULL,
    [eDM_Message_Sent] smallint NOT NULL,
    [eDM_Received_Date] datetime NOT NULL,
    [paid] tinyint NOT NULL
)
GO

-- InvoiceHistoryQuery
CREATE TABLE [dbo].[InvoiceHistoryQuery] (
    [ID] varchar(25) NULL,
    [VCHRNMBR] char(21) NOT NULL,
    [DOCNUMBR] char(21) NOT NULL,
    [VENDORID] char(15) NOT NULL,
    [VENDNAME] char(65) NOT NULL,
    [DOCDATE] datetime NOT NULL,
    [DUEDATE] datetime NOT NULL,
    [GL_Code] varchar(129) NULL,
    [GL_Desc] varchar(51) NULL,
    [MtchPO] varchar(1) NOT NULL,
    [TRXDSCRN] varchar(31) NOT NULL,
    [PORDNMBR] char(21) NOT NULL,
    [CURNCYID] char(15) NOT NULL,
    [DocumentType] varchar(16) NOT NULL,
    [INTERID] varchar(5) NOT NULL,
    [Company] varchar(65) NOT NULL,
    [USERID] char(15) NOT NULL,
    [Status] smallint NOT NULL,
    [eDM_Image_Exists] tinyint NOT NULL,
    [eDM_Document_Path] char(255) NOT NULL,
    [eDM_List_ID] char(15) NOT NULL,
    [NOTEINDX] decimal(19,5) NOT NULL,
    [BACHNUMB] char(15) NOT NULL,
    [POSTEDDT] datetime NOT NULL,
    [PTDUSRID] char(15) NOT NULL,
    [eDM_Count_Series] int NOT NULL,
    [eDMBrSort] varchar(50) NULL,
    [DOCAMNT] decimal(19,5) NULL,
    [SERIES] smallint NULL,
    [CommentAdded] smallint NULL,
    [eDM_List_Order] smallint NULL,
    [ORDOCAMT] decimal(19,5) NULL,
    [XCHGRATE] decimal(19,7) NULL,
    [DOCTYPE] smallint NULL,
    [eDM_Approval_Date] datetime NULL,
    [eDM_List_Type_DDL] smallint NULL,
    [eDM_Message_Sent] smallint NULL,
    [eDM_Received_Date] datetime NULL,
    [paid] tinyint NULL
)
GO

-- AAtrx
CREATE TABLE [dbo].[AAtrx] (
    [ID] varchar(21) NOT NULL,
    [DOCTYPE] int NOT NULL,
    [USERID] varchar(15) NOT NULL,
    [INTERID] varchar(5) NOT NULL,
    [ORD] int NOT NULL,
    [aaSubLedgerAssignID] int NOT NULL,
    [ACTINDX] int NOT NULL,
    CONSTRAINT [PK_AAtrx] PRIMARY KEY ([ID], [DOCTYPE], [USERID], [INTERID], [ORD], [aaSubLedgerAssignID])
)
GO

-- eDM60210
CREATE TABLE [dbo].[eDM60210] (
    [USERID] char(15) NOT NULL,
    [MODULEID] smallint NOT NULL,
    CONSTRAINT [PK_eDM60210] PRIMARY KEY ([USERID], [MODULEID])
)
GO

-- eDM00054
CREATE TABLE [dbo].[eDM00054] (
    [eDMOption] smallint NOT NULL,
    [eDMInvoiceOption] smallint NOT NULL,
    [eDMExpenseOption] smallint NOT NULL,
    [eDMSalesOption] smallint NOT NULL,
    [eDMMarketPlaceOption] smallint NOT NULL,
    [eDMTimesheetOption] smallint NOT NULL,
    [eDMSalesMapping] smallint NOT NULL,
    [eDM_Show_Receipts] smallint NOT NULL,
    [eDM_Cancel_PO] smallint NOT NULL,
    [eDM_Cancel_Incomplete] smallint NOT NULL,
    [eDM_Cancel_Incomplete_Op] smallint NOT NULL,
    [eDM_Pick_Approver] smallint NOT NULL,
    [eDM_Site_Restriction] smallint NOT NULL
)
GO

-- SetupDM
CREATE TABLE [dbo].[SetupDM] (
    [eDMOption] smallint NOT NULL,
    [USERID] char(15) NOT NULL,
    [PASSWORD] char(15) NOT NULL,
    [eDM_UserDef_1] char(21) NOT NULL,
    [eDM_UserDef_2] char(21) NOT NULL
)
GO

-- eDM00081
CREATE TABLE [dbo].[eDM00081] (
    [eDM_Allow_ProxyLogin] tinyint NOT NULL
)
GO

-- EmailSetup
CREATE TABLE [dbo].[EmailSetup] (
    [DOCTYPE] smallint NOT NULL,
    [EmailSubject] varchar(255) NULL,
    [EmailBody] varchar(MAX) NULL,
    [eDM_Email_Type] varchar(10) NULL,
    [eDM_Email_Prefix] varchar(10) NULL,
    [eDM_Mail_Server] varchar(255) NULL,
    [eDM_Mail_Port] int NOT NULL,
    [eDM_Mail_Domain] varchar(255) NULL,
    [eDM_Mail_Footer] varchar(255) NULL,
    [eDM_USERNAME] varchar(255) NULL,
    [PASSWORD] varchar(255) NULL,
    [eDM_Use_Def_Cred] tinyint NOT NULL,
    CONSTRAINT [PK_EmailSetup] PRIMARY KEY ([DOCTYPE])
)
GO

-- SY01500
CREATE TABLE [dbo].[SY01500] (
    [CMPANYID] smallint NOT NULL,
    [INTERID] char(5) NOT NULL,
    CONSTRAINT [PK_SY01500] PRIMARY KEY ([CMPANYID])
)
GO

-- eDM_User_Login: the log of sign-in attempts that the procedure eDM_Insert_User_Login writes (no class maps it)
CREATE TABLE [dbo].[eDM_User_Login] (
    [USERID] varchar(15) NOT NULL,
    [LoginDate] datetime NOT NULL,
    [Pass] tinyint NOT NULL
)
GO
