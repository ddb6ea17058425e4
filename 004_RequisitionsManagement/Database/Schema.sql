-- The database schema of the program: one CREATE TABLE for each table (or view) that a mapped
-- class names ([Table(Name=...)] in src/Models/DAL), with the columns, SQL types, nullability,
-- primary keys and identity of its [Column] attributes, and the foreign keys that delete a
-- requisition's lines and comments with it (its associations' DeleteRule CASCADE). A table mapped
-- by several classes gets the union of their columns. Plain T-SQL, loaded by the SQL Server stand-in
-- (stubs/SqlServer) into a fresh database.

-- eDM0001
CREATE TABLE [dbo].[eDM0001] (
    [USERID] char(15) NOT NULL,
    [EMail] char(255) NOT NULL,
    [INTERID] char(5) NOT NULL,
    [eDM_Password] binary(102) NOT NULL,
    [eDM_Approver] char(51) NOT NULL,
    [eDM_Password_Date] datetime NOT NULL,
    [eDM_Force_Password] smallint NOT NULL,
    [DEX_ROW_ID] int IDENTITY(1,1) NOT NULL,
    CONSTRAINT [PK_eDM0001] PRIMARY KEY ([USERID])
)
GO

-- InvoiceSetup
CREATE TABLE [dbo].[eDM00016] (
    [UNIQKEY] char(1) NOT NULL,
    [eDM_Display_Vendor_Name] bit NOT NULL,
    [eDM_Display_Vendor_ID] bit NOT NULL,
    [eDM_Display_DocNo] bit NOT NULL,
    [eDM_Display_DocAmnt] bit NOT NULL,
    [eDM_Display_DocDate] bit NOT NULL,
    [eDM_Display_DueDate] bit NOT NULL,
    [eDM_Display_Description] bit NOT NULL,
    [eDM_Display_PO_No] bit NOT NULL,
    [eDM_Display_Currency] bit NOT NULL,
    [eDM_Display_VchrNo] bit NOT NULL,
    [eDM_Display_DocType] bit NOT NULL,
    [eDM_Display_GLCode] bit NOT NULL,
    [eDM_Display_GLDesc] bit NOT NULL,
    [eDM_Display_Company] bit NOT NULL,
    [eDM_Display_BudgetAmount] bit NOT NULL,
    [eDM_Display_TaxAmount] bit NOT NULL,
    [eDM_Label_Vendor_Name] char(51) NOT NULL,
    [eDM_Label_Vendor_ID] char(51) NOT NULL,
    [eDM_Label_DocNo] char(51) NOT NULL,
    [eDM_Label_DocAmnt] char(51) NOT NULL,
    [eDM_Label_DocDate] char(51) NOT NULL,
    [eDM_Label_DueDate] char(51) NOT NULL,
    [eDM_Label_Description] char(51) NOT NULL,
    [eDM_Label_PO_No] char(51) NOT NULL,
    [eDM_Label_Currency] char(51) NOT NULL,
    [eDM_Label_VchrNo] char(51) NOT NULL,
    [eDM_Label_DocType] char(51) NOT NULL,
    [eDM_Label_GLCode] char(51) NOT NULL,
    [eDM_Label_GLDesc] char(51) NOT NULL,
    [eDM_Label_Company] char(51) NOT NULL,
    [eDM_Label_BudgetAmount] char(51) NOT NULL,
    [eDM_Label_TaxAmount] char(51) NOT NULL,
    [eDM_ApproveAllActive] bit NOT NULL,
    [eDM_DefaultScreen] int NOT NULL,
    [DEX_ROW_ID] int IDENTITY(1,1) NOT NULL,
    CONSTRAINT [PK_eDM00016] PRIMARY KEY ([UNIQKEY])
)
GO

-- eDM0002
CREATE TABLE [dbo].[eDM0002] (
    [eDM_List_ID] char(15) NOT NULL,
    [eDM_List_Order] smallint NOT NULL,
    [USERID] char(15) NOT NULL,
    [Ord_Line] int NOT NULL,
    [DEX_ROW_ID] int IDENTITY(1,1) NOT NULL,
    CONSTRAINT [PK_eDM0002] PRIMARY KEY ([eDM_List_ID], [USERID])
)
GO

-- eDM0003
CREATE TABLE [dbo].[eDM0003] (
    [eDM_List_ID] char(15) NOT NULL,
    [DSCRIPTN] char(31) NOT NULL,
    [eDM_Requirements_List_ID] char(15) NOT NULL,
    [eDM_List_Type] smallint NOT NULL,
    [DEX_ROW_ID] int IDENTITY(1,1) NOT NULL,
    CONSTRAINT [PK_eDM0003] PRIMARY KEY ([eDM_List_ID])
)
GO

-- StoredEmails
CREATE TABLE [dbo].[eDM00041_vw] (
    [eDM_User_ID] char(15) NOT NULL,
    [DOCNUMBR] char(21) NOT NULL,
    [VENDORID] char(15) NOT NULL,
    [VCHRNMBR] char(21) NOT NULL,
    [DOCTYPE] smallint NOT NULL,
    [DOCDATE] datetime NOT NULL,
    [USERID] char(15) NOT NULL,
    [eDM_List_ID] char(15) NOT NULL,
    [eDM_List_Order] smallint NOT NULL,
    [VENDNAME] char(65) NOT NULL,
    [EMail] char(255) NOT NULL,
    [ORIGAMTSTR] varchar(18) NULL,
    [fromAddress] char(255) NOT NULL,
    [storedEmail] tinyint NOT NULL,
    [INTERID] varchar(3) NOT NULL
)
GO

-- StoredEmailsReqs
CREATE TABLE [dbo].[eDM00042] (
    [eDM_User_ID] char(15) NOT NULL,
    [ITEMNMBR] char(31) NOT NULL,
    [VENDORID] char(15) NOT NULL,
    [eDM_Requisition_ID] char(21) NOT NULL,
    [DOCTYPE] smallint NOT NULL,
    [DOCDATE] datetime NOT NULL,
    [USERID] char(15) NOT NULL,
    [eDM_List_ID] char(15) NOT NULL,
    [eDM_List_Order] smallint NOT NULL,
    [INTERID] char(5) NOT NULL,
    [eDM_Email_Type] char(13) NOT NULL,
    [DEX_ROW_ID] int IDENTITY(1,1) NOT NULL,
    CONSTRAINT [PK_eDM00042] PRIMARY KEY ([eDM_User_ID], [eDM_Requisition_ID], [DOCTYPE], [eDM_List_ID], [eDM_List_Order], [INTERID])
)
GO

-- StoredEmailsExps
CREATE TABLE [dbo].[eDM00043] (
    [eDM_User_ID] char(15) NOT NULL,
    [SUBTOTAL] decimal(19,5) NOT NULL,
    [ORSUBTOT] decimal(19,5) NOT NULL,
    [eDM_Expense_ID] char(21) NOT NULL,
    [DOCTYPE] smallint NOT NULL,
    [DOCDATE] datetime NOT NULL,
    [USERID] char(15) NOT NULL,
    [eDM_List_ID] char(15) NOT NULL,
    [eDM_List_Order] smallint NOT NULL,
    [INTERID] char(5) NOT NULL,
    [eDM_Email_Type] char(13) NOT NULL,
    [DEX_ROW_ID] int IDENTITY(1,1) NOT NULL,
    CONSTRAINT [PK_eDM00043] PRIMARY KEY ([eDM_User_ID], [eDM_Expense_ID], [DOCTYPE], [eDM_List_ID], [eDM_List_Order], [INTERID])
)
GO

-- RequisitionSubmit
CREATE TABLE [dbo].[eDM00048] (
    [eDM_Requisition_ID] char(21) NOT NULL,
    [DOCTYPE] smallint NOT NULL,
    [USERID] char(15) NOT NULL,
    [Status] smallint NOT NULL,
    [DEX_ROW_ID] int IDENTITY(1,1) NOT NULL,
    CONSTRAINT [PK_eDM00048] PRIMARY KEY ([eDM_Requisition_ID])
)
GO

-- Invoice
CREATE TABLE [dbo].[eDM0004_vw] (
    [ID] varchar(25) NULL,
    [VCHRNMBR] char(21) NOT NULL,
    [DOCNUMBR] char(21) NOT NULL,
    [VENDORID] char(15) NOT NULL,
    [VENDNAME] char(65) NOT NULL,
    [DOCAMNT] varchar(12) NULL,
    [DOCDATE] datetime NOT NULL,
    [DUEDATE] datetime NOT NULL,
    [GL_Code] varchar(129) NULL,
    [GL_Desc] varchar(51) NULL,
    [MtchPO] varchar(1) NOT NULL,
    [TRXDSCRN] varchar(31) NOT NULL,
    [PORDNMBR] char(21) NOT NULL,
    [CURNCYID] char(15) NOT NULL,
    [DocumentType] varchar(16) NOT NULL,
    [INTERID] varchar(3) NOT NULL,
    [Company] varchar(65) NOT NULL,
    [USERID] char(15) NOT NULL,
    [Status] smallint NOT NULL,
    [eDM_Image_Exists] tinyint NOT NULL,
    [eDM_Document_Path] char(255) NOT NULL,
    [SERIES] int NOT NULL,
    [CommentAdded] int NULL,
    [EDMAPR] char(7) NOT NULL,
    [EDMREJ] char(7) NOT NULL,
    [eDM_List_ID] char(15) NOT NULL,
    [eDM_List_Order] smallint NOT NULL,
    [NOTEINDX] decimal(19,5) NOT NULL,
    [eDM_AppName] char(21) NOT NULL,
    [BACHNUMB] char(15) NOT NULL,
    [ORIGAMT] varchar(12) NULL,
    [XCHGRATE] varchar(20) NULL,
    [Approval_Date] datetime NOT NULL,
    [eDM_List_Type_DDL] smallint NOT NULL,
    [eDM_Received_Date] datetime NOT NULL
)
GO

-- SetupMain
CREATE TABLE [dbo].[eDM0005] (
    [UNIQKEY] char(1) NOT NULL,
    [eDM_Server_Location] char(41) NOT NULL,
    [USERID] char(15) NOT NULL,
    [eDM_Web_Site_Location] char(41) NOT NULL,
    [eDM_Default_User] char(255) NOT NULL,
    [eDM_Main_Web_Location] char(41) NOT NULL,
    [IRDOCStructure] smallint NOT NULL,
    [eDM_Force_Approval_RG] smallint NOT NULL,
    [eDM_Summarize_Accruals_R] smallint NOT NULL,
    [eDM_Ignore_Scanned_RG] smallint NOT NULL,
    [eDM_Image_Type] smallint NOT NULL,
    [DEX_ROW_ID] int IDENTITY(1,1) NOT NULL,
    CONSTRAINT [PK_eDM0005] PRIMARY KEY ([UNIQKEY])
)
GO

-- StoredEmailsSQLmail
CREATE TABLE [dbo].[eDM00063] (
    [USERID] char(15) NOT NULL,
    [DOCTYPE] smallint NOT NULL,
    [eDM_User_ID] char(15) NOT NULL,
    [EMail] char(255) NOT NULL,
    [EMAILMSG] char(255) NOT NULL,
    [eDM_Email_Sent] tinyint NOT NULL,
    [eDM_Document_Path] char(255) NOT NULL,
    [DEX_ROW_ID] int IDENTITY(1,1) NOT NULL,
    [eDM_eMail_Msg] text NOT NULL,
    CONSTRAINT [PK_eDM00063] PRIMARY KEY ([DEX_ROW_ID])
)
GO

-- eDM0009
CREATE TABLE [dbo].[eDM0009] (
    [DOCNUMBR] char(21) NOT NULL,
    [VENDORID] char(15) NOT NULL,
    [VCHRNMBR] char(21) NOT NULL,
    [DOCTYPE] smallint NOT NULL,
    [SERIES] smallint NOT NULL,
    [USERID] char(15) NOT NULL,
    [eDM_Approval_Hold] tinyint NOT NULL,
    [Status] smallint NOT NULL,
    [eDM_AppName] char(21) NOT NULL,
    [eDM_List_ID] char(15) NOT NULL,
    [eDM_List_Order] smallint NOT NULL,
    [eDM_Approval_Date] datetime NOT NULL,
    [DEX_ROW_ID] int IDENTITY(1,1) NOT NULL,
    CONSTRAINT [PK_eDM0009] PRIMARY KEY ([DOCNUMBR], [VENDORID], [eDM_List_ID], [eDM_List_Order])
)
GO

-- eDM00140
CREATE TABLE [dbo].[eDM00140] (
    [VCHRNMBR] char(21) NOT NULL,
    [DOCTYPE] smallint NOT NULL,
    [SERIES] smallint NOT NULL,
    [DSTINDX] int NOT NULL,
    [DSTSQNUM] int NOT NULL,
    [CRDTAMNT] decimal(19,5) NOT NULL,
    [DEBITAMT] decimal(19,5) NOT NULL,
    [ORCRDAMT] decimal(19,5) NOT NULL,
    [ORDBTAMT] decimal(19,5) NOT NULL,
    [ACTINDX] int NOT NULL,
    [CURRNIDX] smallint NOT NULL,
    [INTERID] char(5) NOT NULL,
    [CRNCYSYM] char(3) NOT NULL,
    [CNTRLTYP] smallint NOT NULL,
    [APTVCHNM] char(21) NOT NULL,
    [SPCLDIST] smallint NOT NULL,
    [OrigSeqNum] int NOT NULL,
    [XCHGRATE] decimal(19,7) NOT NULL,
    [RTCLCMTD] smallint NOT NULL,
    [DISTTYPE] smallint NOT NULL,
    [DistRef] char(31) NOT NULL,
    [DEX_ROW_ID] int IDENTITY(1,1) NOT NULL,
    CONSTRAINT [PK_eDM00140] PRIMARY KEY ([VCHRNMBR], [DOCTYPE], [SERIES], [DSTSQNUM])
)
GO

-- setupAdditions
CREATE TABLE [dbo].[eDM00201] (
    [UNIQKEY] char(1) NOT NULL,
    [eDM_Enable_Add_Account] tinyint NOT NULL,
    [eDM_Force_Resubmit] smallint NOT NULL,
    [eDM_Show_Admin_in_Web] tinyint NOT NULL,
    [eDM_Force_Password] smallint NOT NULL,
    [eDM_Password_Time] smallint NOT NULL,
    [eDM_Enable_Rules] tinyint NOT NULL,
    [eDM_Enable_Rule_Rebuild] tinyint NOT NULL,
    [eDM_Holiday_Option] smallint NOT NULL,
    [eDM_Windows_Auth] tinyint NOT NULL,
    [eDM_Target_Approval_1] smallint NOT NULL,
    [eDM_Target_Approval_2] smallint NOT NULL,
    [eDM_Target_Approval_3] smallint NOT NULL,
    [eDM_Target_Approval_4] smallint NOT NULL,
    [eDM_Target_Approval_5] smallint NOT NULL,
    [DEX_ROW_ID] int IDENTITY(1,1) NOT NULL,
    CONSTRAINT [PK_eDM00201] PRIMARY KEY ([UNIQKEY])
)
GO

-- SearchHeader
CREATE TABLE [dbo].[eDM00300] (
    [QueryName] char(50) NOT NULL,
    [USERID] char(50) NOT NULL,
    [QueryObject] char(50) NOT NULL,
    [DEX_ROW_ID] int IDENTITY(1,1) NOT NULL,
    CONSTRAINT [PK_eDM00300] PRIMARY KEY ([QueryName], [USERID])
)
GO

-- SearchLine
CREATE TABLE [dbo].[eDM00301] (
    [QueryName] char(50) NOT NULL,
    [USERID] char(50) NOT NULL,
    [FieldName] char(30) NOT NULL,
    [QueryType] smallint NOT NULL,
    [QueryOperation] smallint NOT NULL,
    [FromString] char(50) NOT NULL,
    [ToString] char(50) NOT NULL,
    [FromDate] datetime NOT NULL,
    [ToDate] datetime NOT NULL,
    [FromDecimal] decimal(19,5) NOT NULL,
    [ToDecimal] decimal(19,5) NOT NULL,
    [LinkOperation] smallint NOT NULL,
    [DEX_ROW_ID] int IDENTITY(1,1) NOT NULL,
    CONSTRAINT [PK_eDM00301] PRIMARY KEY ([QueryName], [USERID])
)
GO

-- RequisitionLineComments
CREATE TABLE [dbo].[eDM03900] (
    [eDM_Requisition_ID] nvarchar(21) NOT NULL,
    [ORD] int NOT NULL,
    [CommentID] int NOT NULL,
    [USERID] nvarchar(15) NOT NULL,
    [DateTimeEntered] datetime NOT NULL,
    [Autogenerated] bit NOT NULL,
    [eDM_Req_Comment] nvarchar(500) NULL,
    CONSTRAINT [PK_eDM03900] PRIMARY KEY ([eDM_Requisition_ID], [ORD], [CommentID])
)
GO

-- ExpenseLineComments
CREATE TABLE [dbo].[eDM03901] (
    [eDM_Expense_ID] nvarchar(21) NOT NULL,
    [ORD] int NOT NULL,
    [CommentID] int NOT NULL,
    [USERID] nvarchar(15) NOT NULL,
    [DateTimeEntered] datetime NOT NULL,
    [Autogenerated] bit NOT NULL,
    [eDM_Req_Comment] nvarchar(500) NULL,
    CONSTRAINT [PK_eDM03901] PRIMARY KEY ([eDM_Expense_ID], [ORD], [CommentID])
)
GO

-- SalesLineComments
CREATE TABLE [dbo].[eDM03902] (
    [eDM_Sales_ID] nvarchar(21) NOT NULL,
    [ORD] int NOT NULL,
    [CommentID] int NOT NULL,
    [USERID] nvarchar(15) NOT NULL,
    [DateTimeEntered] datetime NOT NULL,
    [Autogenerated] bit NOT NULL,
    [eDM_Sal_Comment] nvarchar(500) NULL,
    CONSTRAINT [PK_eDM03902] PRIMARY KEY ([eDM_Sales_ID], [ORD], [CommentID])
)
GO

-- Holiday_Tracking
CREATE TABLE [dbo].[eDM10025] (
    [VCHRNMBR] char(21) NOT NULL,
    [DOCTYPE] smallint NOT NULL,
    [SERIES] smallint NOT NULL,
    [USERID] char(15) NOT NULL,
    [eDM_Approver] char(51) NOT NULL,
    [eDM_List_ID] char(15) NOT NULL,
    [eDM_List_Order] smallint NOT NULL,
    [eDM_Approval_Date] datetime NOT NULL,
    [eDM_List_Type_DDL] smallint NOT NULL,
    [INTERID] char(5) NOT NULL,
    [DEX_ROW_ID] int IDENTITY(1,1) NOT NULL,
    CONSTRAINT [PK_eDM10025] PRIMARY KEY ([VCHRNMBR], [DOCTYPE], [eDM_List_ID], [eDM_List_Order])
)
GO

-- Sale
CREATE TABLE [dbo].[eDM10300] (
    [eDM_Sales_ID] nvarchar(21) NOT NULL,
    [DOCTYPE] int NOT NULL,
    [CUSTNMBR] char(15) NOT NULL,
    [CURNCYID] nvarchar(15) NULL,
    [CSTPONBR] char(21) NOT NULL,
    [DOCDATE] datetime NOT NULL,
    [DUEDATE] datetime NOT NULL,
    [GLPOSTDT] datetime NOT NULL,
    [SUBTOTAL] decimal(19,5) NOT NULL,
    [ORSUBTOT] decimal(19,5) NOT NULL,
    [Status] int NOT NULL,
    [eDM_Document_Path] nvarchar(255) NULL,
    [INTERID] nvarchar(5) NOT NULL,
    [USERID] nvarchar(15) NOT NULL,
    [TaxAmount] decimal(19,5) NULL,
    [OriginatingTaxAmount] decimal(19,5) NULL,
    [TaxScheduleID] varchar(15) NULL,
    CONSTRAINT [PK_eDM10300] PRIMARY KEY ([eDM_Sales_ID])
)
GO

-- SaleLine
CREATE TABLE [dbo].[eDM10301] (
    [eDM_Sales_ID] nvarchar(21) NOT NULL,
    [ORD] int NOT NULL,
    [ITEMNMBR] nvarchar(30) NULL,
    [ITEMDESC] nvarchar(100) NULL,
    [ITEMCMMT] nvarchar(500) NULL,
    [ACTINDX] int NULL,
    [PAPROJNUMBER] nvarchar(15) NULL,
    [PACOSTCATID] nvarchar(15) NULL,
    [LOCNCODE] nvarchar(10) NULL,
    [CURNCYID] nvarchar(15) NULL,
    [QUANTITY] decimal(19,5) NOT NULL,
    [EXTDCOST] decimal(19,5) NOT NULL,
    [OREXTCST] decimal(19,5) NOT NULL,
    [UOFM] nvarchar(8) NULL,
    [UNITCOST] decimal(19,5) NOT NULL,
    [eDM_Document_Path] nvarchar(255) NULL,
    [DPCurrency] int NULL,
    [DPCurrencyOriginating] int NULL,
    [DPQuantity] int NULL,
    [TaxAmount] decimal(19,5) NULL,
    [OriginatingTaxAmount] decimal(19,5) NULL,
    [ItemTaxScheduleID] varchar(15) NULL,
    [SiteTaxScheduleID] varchar(15) NULL,
    [TaxDetail] varchar(15) NULL,
    CONSTRAINT [PK_eDM10301] PRIMARY KEY ([eDM_Sales_ID], [ORD])
)
GO

-- SalesApprovals
CREATE TABLE [dbo].[eDM10302] (
    [eDM_Sales_ID] nvarchar(21) NOT NULL,
    [ORD] int NOT NULL,
    [eDM_List_Order] int NOT NULL,
    [USERID] nvarchar(15) NOT NULL,
    [eDM_List_ID] nvarchar(15) NOT NULL,
    [eDM_Approval_Hold] int NOT NULL,
    [Status] int NOT NULL,
    [eDM_Received_Date] datetime NOT NULL,
    [eDM_Approval_Date] datetime NOT NULL,
    [ApprovalsOrder] int NOT NULL,
    [Requestor] nvarchar(15) NOT NULL,
    [TotalPrice] decimal(19,5) NOT NULL,
    [INTERID] nvarchar(5) NOT NULL,
    [Approved] bit NOT NULL,
    [Rejected] bit NOT NULL,
    [Processed] bit NOT NULL,
    [Visible] bit NOT NULL,
    CONSTRAINT [PK_eDM10302] PRIMARY KEY ([eDM_Sales_ID], [ORD], [eDM_List_Order])
)
GO

-- SaleUDF
CREATE TABLE [dbo].[eDM10304] (
    [eDM_Sales_ID] nvarchar(21) NOT NULL,
    [DOCTYPE] int NOT NULL,
    [USRDAT01] datetime NULL,
    [USRDAT02] datetime NULL,
    [USRTAB01] char(21) NULL,
    [USRTAB09] char(21) NULL,
    [USRTAB03] char(21) NULL,
    [USERDEF1] char(21) NULL,
    [USERDEF2] char(21) NULL,
    [USRDEF03] char(21) NULL,
    [USRDEF04] char(21) NULL,
    [USRDEF05] char(21) NULL,
    CONSTRAINT [PK_eDM10304] PRIMARY KEY ([eDM_Sales_ID])
)
GO

-- Requisition
CREATE TABLE [dbo].[eDM10400] (
    [eDM_Requisition_ID] nvarchar(21) NOT NULL,
    [DOCTYPE] int NOT NULL,
    [DOCDATE] datetime NOT NULL,
    [SUBTOTAL] decimal(19,5) NOT NULL,
    [ORSUBTOT] decimal(19,5) NOT NULL,
    [CURNCYID] nvarchar(15) NULL,
    [Status] int NOT NULL,
    [eDM_Document_Path] nvarchar(255) NULL,
    [INTERID] nvarchar(5) NOT NULL,
    [USERID] nvarchar(15) NOT NULL,
    [TaxAmount] decimal(19,5) NULL,
    [OriginatingTaxAmount] decimal(19,5) NULL,
    [TaxScheduleID] varchar(15) NULL,
    CONSTRAINT [PK_eDM10400] PRIMARY KEY ([eDM_Requisition_ID])
)
GO

-- RequisitionLine
CREATE TABLE [dbo].[eDM10401] (
    [eDM_Requisition_ID] nvarchar(21) NOT NULL,
    [ORD] int NOT NULL,
    [VENDORID] nvarchar(15) NULL,
    [VENDNAME] nvarchar(64) NULL,
    [ITEMNMBR] nvarchar(30) NULL,
    [ITEMDESC] nvarchar(100) NULL,
    [ACTINDX] int NULL,
    [PAPROJNUMBER] nvarchar(15) NULL,
    [PACOSTCATID] nvarchar(15) NULL,
    [REQDATE] datetime NULL,
    [LOCNCODE] nvarchar(10) NULL,
    [CURNCYID] nvarchar(15) NULL,
    [QUANTITY] decimal(19,5) NOT NULL,
    [EXTDCOST] decimal(19,5) NOT NULL,
    [OREXTCST] decimal(19,5) NOT NULL,
    [UOFM] nvarchar(8) NULL,
    [UNITCOST] decimal(19,5) NOT NULL,
    [eDM_Document_Path] nvarchar(255) NULL,
    [DPCurrency] int NULL,
    [DPCurrencyOriginating] int NULL,
    [DPQuantity] int NULL,
    [TaxAmount] decimal(19,5) NULL,
    [OriginatingTaxAmount] decimal(19,5) NULL,
    [ItemTaxScheduleID] varchar(15) NULL,
    [SiteTaxScheduleID] varchar(15) NULL,
    [BudgetAmount] decimal(19,5) NULL,
    [OrigBudgetAmount] decimal(19,5) NULL,
    [TaxDetail] varchar(15) NULL,
    CONSTRAINT [PK_eDM10401] PRIMARY KEY ([eDM_Requisition_ID], [ORD]),
    CONSTRAINT [FK_eDM10401_eDM10400] FOREIGN KEY ([eDM_Requisition_ID]) REFERENCES [dbo].[eDM10400] ([eDM_Requisition_ID]) ON DELETE CASCADE
)
GO

-- RequisitionApprovals
CREATE TABLE [dbo].[eDM10402] (
    [eDM_Requisition_ID] nvarchar(21) NOT NULL,
    [ORD] int NOT NULL,
    [eDM_List_Order] int NOT NULL,
    [USERID] nvarchar(15) NOT NULL,
    [eDM_List_ID] nvarchar(15) NOT NULL,
    [eDM_Approval_Hold] int NOT NULL,
    [Status] int NOT NULL,
    [eDM_Received_Date] datetime NOT NULL,
    [eDM_Approval_Date] datetime NOT NULL,
    [ApprovalsOrder] int NOT NULL,
    [Requestor] nvarchar(15) NOT NULL,
    [TotalPrice] decimal(19,5) NOT NULL,
    [INTERID] nvarchar(5) NOT NULL,
    [Approved] bit NOT NULL,
    [Rejected] bit NOT NULL,
    [Processed] bit NOT NULL,
    [Visible] bit NOT NULL,
    CONSTRAINT [PK_eDM10402] PRIMARY KEY ([eDM_Requisition_ID], [ORD], [eDM_List_Order])
)
GO

-- Expense
CREATE TABLE [dbo].[eDM10600] (
    [eDM_Expense_ID] nvarchar(21) NOT NULL,
    [DOCTYPE] int NOT NULL,
    [DOCDATE] datetime NOT NULL,
    [SUBTOTAL] decimal(19,5) NOT NULL,
    [ORSUBTOT] decimal(19,5) NOT NULL,
    [CURNCYID] nvarchar(15) NULL,
    [Status] int NOT NULL,
    [eDM_Document_Path] nvarchar(255) NULL,
    [INTERID] nvarchar(5) NOT NULL,
    [USERID] nvarchar(15) NOT NULL,
    [TaxAmount] decimal(19,5) NULL,
    [OriginatingTaxAmount] decimal(19,5) NULL,
    [TaxScheduleID] varchar(15) NULL,
    CONSTRAINT [PK_eDM10600] PRIMARY KEY ([eDM_Expense_ID])
)
GO

-- ExpenseLine
CREATE TABLE [dbo].[eDM10601] (
    [eDM_Expense_ID] nvarchar(21) NOT NULL,
    [ORD] int NOT NULL,
    [eDM_ExpenseType_ID] nvarchar(15) NOT NULL,
    [EXPDATE] datetime NULL,
    [HasReceipt] smallint NOT NULL,
    [Mileage] decimal(19,2) NOT NULL,
    [MileRate] decimal(19,2) NOT NULL,
    [ExtraPerson] int NOT NULL,
    [CURNCYID] nvarchar(15) NULL,
    [XCHGRATE] decimal(19,5) NOT NULL,
    [eDM_Reimbursable] smallint NOT NULL,
    [eDM_Billable] smallint NOT NULL,
    [CUSTNMBR] nvarchar(15) NULL,
    [AA_Dim_Code] nvarchar(15) NULL,
    [AA_Analysis_Code] nvarchar(15) NULL,
    [PAPROJNUMBER] nvarchar(15) NULL,
    [PACOSTCATID] nvarchar(15) NULL,
    [DSCRIPTN] nvarchar(100) NULL,
    [ACTINDX] int NULL,
    [USERDEF1] nvarchar(20) NULL,
    [USRDAT01] datetime NULL,
    [User_Defined_Int01] int NULL,
    [User_Defined_Chk01] smallint NULL,
    [USERDEF2] nvarchar(20) NULL,
    [USRDAT02] datetime NULL,
    [User_Defined_Int02] int NULL,
    [User_Defined_Chk02] smallint NULL,
    [EXTDCOST] decimal(19,5) NOT NULL,
    [OREXTCST] decimal(19,5) NOT NULL,
    [eDM_Document_Path] nvarchar(255) NULL,
    [DPCurrency] int NULL,
    [DPCurrencyOriginating] int NULL,
    [TaxAmount] decimal(19,5) NULL,
    [OriginatingTaxAmount] decimal(19,5) NULL,
    [BudgetAmount] decimal(19,5) NULL,
    [OrigBudgetAmount] decimal(19,5) NULL,
    [TaxDetail] varchar(15) NULL,
    CONSTRAINT [PK_eDM10601] PRIMARY KEY ([eDM_Expense_ID], [ORD])
)
GO

-- ExpenseApprovals
CREATE TABLE [dbo].[eDM10602] (
    [eDM_Expense_ID] nvarchar(21) NOT NULL,
    [ORD] int NOT NULL,
    [eDM_List_Order] int NOT NULL,
    [USERID] nvarchar(15) NOT NULL,
    [eDM_List_ID] nvarchar(15) NOT NULL,
    [eDM_Approval_Hold] int NOT NULL,
    [Status] int NOT NULL,
    [eDM_Received_Date] datetime NOT NULL,
    [eDM_Approval_Date] datetime NOT NULL,
    [ApprovalsOrder] int NOT NULL,
    [Requestor] nvarchar(15) NOT NULL,
    [TotalPrice] decimal(19,5) NOT NULL,
    [INTERID] nvarchar(5) NOT NULL,
    [Approved] bit NOT NULL,
    [Rejected] bit NOT NULL,
    [Processed] bit NOT NULL,
    [Visible] bit NOT NULL,
    CONSTRAINT [PK_eDM10602] PRIMARY KEY ([eDM_Expense_ID], [ORD], [eDM_List_Order])
)
GO

-- eDM30004
CREATE TABLE [dbo].[eDM30004] (
    [DOCNUMBR] char(21) NOT NULL,
    [VENDORID] char(15) NOT NULL,
    [VCHRNMBR] char(21) NOT NULL,
    [BACHNUMB] char(15) NOT NULL,
    [DOCAMNT] decimal(19,5) NOT NULL,
    [ORDOCAMT] decimal(19,5) NOT NULL,
    [CURNCYID] char(15) NOT NULL,
    [XCHGRATE] decimal(19,7) NOT NULL,
    [DOCTYPE] smallint NOT NULL,
    [SERIES] smallint NOT NULL,
    [USERID] char(15) NOT NULL,
    [Status] smallint NOT NULL,
    [eDM_List_ID] char(15) NOT NULL,
    [eDM_List_Order] smallint NOT NULL,
    [POSTEDDT] datetime NOT NULL,
    [PTDUSRID] char(15) NOT NULL,
    [eDM_Approval_Date] datetime NOT NULL,
    [eDM_Document_Path] char(255) NOT NULL,
    [DOCDATE] datetime NOT NULL,
    [DUEDATE] datetime NOT NULL,
    [eDM_List_Type_DDL] smallint NOT NULL,
    [eDM_Count_Series] char(25) NOT NULL,
    [eDMBrSort] smallint NOT NULL,
    [eDM_Image_Exists] tinyint NOT NULL,
    [eDM_Message_Sent] smallint NOT NULL,
    [eDM_Received_Date] datetime NOT NULL,
    [TRXDSCRN] char(31) NOT NULL,
    [PORDNMBR] char(21) NOT NULL,
    [NOTEINDX] decimal(19,5) NOT NULL,
    [DEX_ROW_ID] int IDENTITY(1,1) NOT NULL,
    CONSTRAINT [PK_eDM30004] PRIMARY KEY ([VCHRNMBR], [eDM_List_ID], [eDM_List_Order], [eDM_Count_Series])
)
GO

-- RequisitionHistory
CREATE TABLE [dbo].[eDM30400] (
    [eDM_Requisition_ID] nvarchar(21) NOT NULL,
    [DOCTYPE] int NOT NULL,
    [DOCDATE] datetime NOT NULL,
    [SUBTOTAL] decimal(19,5) NOT NULL,
    [ORSUBTOT] decimal(19,5) NOT NULL,
    [CURNCYID] nvarchar(15) NOT NULL,
    [Status] int NOT NULL,
    [eDM_Document_Path] nvarchar(255) NOT NULL,
    [INTERID] nvarchar(5) NOT NULL,
    [USERID] nvarchar(15) NOT NULL,
    [TaxAmount] decimal(19,5) NULL,
    [OriginatingTaxAmount] decimal(19,5) NULL,
    [TaxScheduleID] varchar(15) NULL,
    CONSTRAINT [PK_eDM30400] PRIMARY KEY ([eDM_Requisition_ID])
)
GO

-- RequisitionHistoryLine
CREATE TABLE [dbo].[eDM30401] (
    [eDM_Requisition_ID] nvarchar(21) NOT NULL,
    [ORD] int NOT NULL,
    [VENDORID] nvarchar(15) NOT NULL,
    [VENDNAME] nvarchar(64) NOT NULL,
    [ITEMNMBR] nvarchar(30) NOT NULL,
    [ITEMDESC] nvarchar(100) NOT NULL,
    [ACTINDX] int NOT NULL,
    [PAPROJNUMBER] nvarchar(15) NOT NULL,
    [PACOSTCATID] nvarchar(15) NOT NULL,
    [REQDATE] datetime NOT NULL,
    [LOCNCODE] nvarchar(10) NOT NULL,
    [CURNCYID] nvarchar(15) NOT NULL,
    [QUANTITY] decimal(19,5) NOT NULL,
    [EXTDCOST] decimal(19,5) NOT NULL,
    [OREXTCST] decimal(19,5) NOT NULL,
    [UOFM] nvarchar(8) NOT NULL,
    [UNITCOST] decimal(19,5) NOT NULL,
    [eDM_Document_Path] nvarchar(255) NOT NULL,
    [DPCurrency] int NULL,
    [DPCurrencyOriginating] int NULL,
    [DPQuantity] int NULL,
    [TaxAmount] decimal(19,5) NULL,
    [OriginatingTaxAmount] decimal(19,5) NULL,
    [ItemTaxScheduleID] varchar(15) NULL,
    [SiteTaxScheduleID] varchar(15) NULL,
    CONSTRAINT [PK_eDM30401] PRIMARY KEY ([eDM_Requisition_ID], [ORD])
)
GO

-- RequisitionHistoryApprovals
CREATE TABLE [dbo].[eDM30402] (
    [eDM_Requisition_ID] nvarchar(21) NOT NULL,
    [ORD] int NOT NULL,
    [eDM_List_Order] int NOT NULL,
    [USERID] nvarchar(15) NOT NULL,
    [eDM_List_ID] nvarchar(15) NOT NULL,
    [eDM_Approval_Hold] int NOT NULL,
    [Status] int NOT NULL,
    [eDM_Received_Date] datetime NOT NULL,
    [eDM_Approval_Date] datetime NOT NULL,
    CONSTRAINT [PK_eDM30402] PRIMARY KEY ([eDM_Requisition_ID], [ORD], [eDM_List_Order])
)
GO

-- ApproversALS
CREATE TABLE [dbo].[eDM40001] (
    [USERID] char(15) NOT NULL,
    [ALS_User_ID] char(15) NOT NULL,
    [eDM_Enable_Add_AccountPM] tinyint NOT NULL,
    [eDM_Enable_Add_AccountPO] tinyint NOT NULL,
    [eDM_Enable_Add_AccountPA] tinyint NOT NULL,
    [DEX_ROW_ID] int IDENTITY(1,1) NOT NULL,
    CONSTRAINT [PK_eDM40001] PRIMARY KEY ([USERID])
)
GO

-- eDM40002
CREATE TABLE [dbo].[eDM40002] (
    [INTERID] char(5) NOT NULL,
    [CURNCYID] char(15) NOT NULL,
    [CRNCYSYM] char(3) NOT NULL,
    [DEX_ROW_ID] int IDENTITY(1,1) NOT NULL,
    CONSTRAINT [PK_eDM40002] PRIMARY KEY ([INTERID])
)
GO

-- eDM40004
CREATE TABLE [dbo].[eDM40004] (
    [USERID] char(15) NOT NULL,
    [eDM_Approver] char(51) NOT NULL,
    [USERDATE] datetime NOT NULL,
    [DEX_ROW_ID] int IDENTITY(1,1) NOT NULL,
    CONSTRAINT [PK_eDM40004] PRIMARY KEY ([USERID])
)
GO

-- InvoiceUserSetup
CREATE TABLE [dbo].[eDM40005] (
    [USERID] char(15) NOT NULL,
    [INTERID] char(5) NOT NULL,
    [eDM_Screen_Option] smallint NOT NULL,
    [DEX_ROW_ID] int IDENTITY(1,1) NOT NULL,
    CONSTRAINT [PK_eDM40005] PRIMARY KEY ([USERID], [INTERID])
)
GO

-- SalesUserSetup
CREATE TABLE [dbo].[eDM40300] (
    [USERID] nvarchar(15) NOT NULL,
    [INTERID] nvarchar(5) NOT NULL,
    [ADRSCODE] nvarchar(15) NOT NULL,
    [ACTINDX] int NOT NULL,
    [PAPROJNUMBER] nvarchar(15) NOT NULL,
    [PACOSTCATID] nvarchar(15) NOT NULL,
    [DOCTYPE] int NOT NULL,
    [SORTTYPE] int NOT NULL,
    CONSTRAINT [PK_eDM40300] PRIMARY KEY ([USERID], [INTERID])
)
GO

-- SalesFavouriteItem
CREATE TABLE [dbo].[eDM40301] (
    [FavouriteID] int IDENTITY(1,1) NOT NULL,
    [USERID] nvarchar(15) NOT NULL,
    [DOCTYPE] int NOT NULL,
    [ITEMNMBR] nvarchar(30) NOT NULL,
    [ITEMDESC] nvarchar(100) NOT NULL,
    [ITEMCMMT] nvarchar(500) NULL,
    [ISIVITEM] bit NOT NULL,
    [INTERID] nvarchar(5) NOT NULL,
    [QUANTITY] decimal(19,5) NOT NULL,
    [UNITCOST] decimal(19,5) NOT NULL,
    [UOFM] nvarchar(8) NOT NULL,
    [ACTINDX] int NULL,
    [PAPROJNUMBER] nvarchar(15) NULL,
    [PACOSTCATID] nvarchar(15) NULL,
    [LOCNCODE] nvarchar(10) NULL,
    [CURNCYID] nvarchar(15) NULL,
    CONSTRAINT [PK_eDM40301] PRIMARY KEY ([FavouriteID])
)
GO

-- RequisitionUserSetup
CREATE TABLE [dbo].[eDM40400] (
    [USERID] nvarchar(15) NOT NULL,
    [INTERID] nvarchar(5) NOT NULL,
    [ADRSCODE] nvarchar(15) NOT NULL,
    [ACTINDX] int NOT NULL,
    [PAPROJNUMBER] nvarchar(15) NOT NULL,
    [PACOSTCATID] nvarchar(15) NOT NULL,
    [DOCTYPE] int NOT NULL,
    [SORTTYPE] int NOT NULL,
    [DeliveryAddress] nvarchar(15) NULL,
    CONSTRAINT [PK_eDM40400] PRIMARY KEY ([USERID], [INTERID])
)
GO

-- RequisitionFavouriteItem
CREATE TABLE [dbo].[eDM40401] (
    [FavouriteID] int IDENTITY(1,1) NOT NULL,
    [USERID] nvarchar(15) NOT NULL,
    [DOCTYPE] int NOT NULL,
    [ITEMNMBR] nvarchar(30) NOT NULL,
    [ITEMDESC] nvarchar(100) NOT NULL,
    [ISIVITEM] bit NOT NULL,
    [INTERID] nvarchar(5) NOT NULL,
    [QUANTITY] decimal(19,5) NOT NULL,
    [UNITCOST] decimal(19,5) NOT NULL,
    [UOFM] nvarchar(8) NOT NULL,
    [ACTINDX] int NULL,
    [PAPROJNUMBER] nvarchar(15) NULL,
    [PACOSTCATID] nvarchar(15) NULL,
    [VENDORID] nvarchar(15) NULL,
    [VENDNAME] nvarchar(64) NULL,
    [LOCNCODE] nvarchar(10) NULL,
    [CURNCYID] nvarchar(15) NULL,
    CONSTRAINT [PK_eDM40401] PRIMARY KEY ([FavouriteID])
)
GO

-- ExpenseUserSetup
CREATE TABLE [dbo].[eDM40600] (
    [USERID] nvarchar(15) NOT NULL,
    [INTERID] nvarchar(5) NOT NULL,
    [PAPROJNUMBER] nvarchar(15) NOT NULL,
    [PACOSTCATID] nvarchar(15) NOT NULL,
    [DOCTYPE] int NOT NULL,
    [SORTTYPE] int NOT NULL,
    CONSTRAINT [PK_eDM40600] PRIMARY KEY ([USERID], [INTERID])
)
GO

-- ExpenseFavouriteItem
CREATE TABLE [dbo].[eDM40601] (
    [FavouriteID] int IDENTITY(1,1) NOT NULL,
    [USERID] nvarchar(15) NOT NULL,
    [DOCTYPE] int NOT NULL,
    [INTERID] nvarchar(5) NOT NULL,
    [eDM_ExpenseType_ID] nvarchar(15) NOT NULL,
    [HasReceipt] smallint NOT NULL,
    [Mileage] decimal(19,2) NOT NULL,
    [CURNCYID] nvarchar(15) NULL,
    [XCHGRATE] decimal(19,5) NOT NULL,
    [eDM_Reimbursable] smallint NOT NULL,
    [eDM_Billable] smallint NOT NULL,
    [CUSTNMBR] nvarchar(15) NULL,
    [AA_Dim_Code] nvarchar(15) NULL,
    [AA_Analysis_Code] nvarchar(15) NULL,
    [PAPROJNUMBER] nvarchar(15) NULL,
    [PACOSTCATID] nvarchar(15) NULL,
    [DSCRIPTN] nvarchar(100) NULL,
    [ACTINDX] int NULL,
    [USERDEF1] nvarchar(20) NULL,
    [USRDAT01] datetime NULL,
    [User_Defined_Int01] int NULL,
    [User_Defined_Chk01] smallint NULL,
    [USERDEF2] nvarchar(20) NULL,
    [USRDAT02] datetime NULL,
    [User_Defined_Int02] int NULL,
    [User_Defined_Chk02] smallint NULL,
    [EXTDCOST] decimal(19,5) NOT NULL,
    [OREXTCST] decimal(19,5) NOT NULL,
    CONSTRAINT [PK_eDM40601] PRIMARY KEY ([FavouriteID])
)
GO

-- CompanyAccess
CREATE TABLE [dbo].[eDM60100] (
    [TRKUSER] tinyint NOT NULL,
    [USERID] char(15) NOT NULL,
    [CMPANYID] smallint NOT NULL,
    [SRBCHSEC_1] binary(4) NOT NULL,
    [SRBCHSEC_2] binary(4) NOT NULL,
    [SRBCHSEC_3] binary(4) NOT NULL,
    [SRBCHSEC_4] binary(4) NOT NULL,
    [SRBCHSEC_5] binary(4) NOT NULL,
    [SRBCHSEC_6] binary(4) NOT NULL,
    [SRBCHSEC_7] binary(4) NOT NULL,
    [SRSFNSEC_1] binary(4) NOT NULL,
    [SRSFNSEC_2] binary(4) NOT NULL,
    [SRSFNSEC_3] binary(4) NOT NULL,
    [SRSFNSEC_4] binary(4) NOT NULL,
    [SRSFNSEC_5] binary(4) NOT NULL,
    [SRSFNSEC_6] binary(4) NOT NULL,
    [SRSFNSEC_7] binary(4) NOT NULL,
    [MSCPRMIS] binary(4) NOT NULL,
    [DEX_ROW_ID] int IDENTITY(1,1) NOT NULL,
    CONSTRAINT [PK_eDM60100] PRIMARY KEY ([USERID], [CMPANYID])
)
GO

-- eDM_Cancel_PO_Link
CREATE TABLE [dbo].[eDM_Cancel_PO_Link] (
    [PONUMBER] varchar(17) NOT NULL,
    [PO_ORD] int NOT NULL,
    [POPRCTNM] varchar(17) NOT NULL,
    [RCPTLNNM] int NOT NULL,
    [INTERID] nvarchar(5) NOT NULL,
    [QTYSHPPD] decimal(19,5) NOT NULL,
    [OREXTCST] decimal(19,5) NOT NULL,
    [QTYMATCH] decimal(19,5) NOT NULL,
    [Void] bit NULL,
    [Return] bit NULL,
    CONSTRAINT [PK_eDM_Cancel_PO_Link] PRIMARY KEY ([PONUMBER], [PO_ORD], [POPRCTNM], [RCPTLNNM], [INTERID])
)
GO

-- eDM_Combined_Approval
CREATE TABLE [dbo].[eDM_Combined_Approvals] (
    [DOCNUMBR] char(21) NOT NULL,
    [VCHRNMBR] char(21) NOT NULL,
    [eDM_AppName] char(21) NOT NULL,
    [VENDORID] char(15) NOT NULL,
    [DOCAMNT] varchar(12) NULL,
    [ORIGAMTSTR] varchar(18) NULL,
    [ORIGAMT] varchar(12) NULL,
    [XCHGRATE] varchar(20) NULL,
    [eDOCDATE] char(10) NULL,
    [eDUEDATE] varchar(10) NULL,
    [Approval_Date] datetime NOT NULL,
    [PORDNMBR] char(21) NOT NULL,
    [eDMBrSort] smallint NOT NULL,
    [EDMAPR] char(7) NOT NULL,
    [EDMREJ] char(7) NOT NULL,
    [CURNCYID] char(15) NULL,
    [CurSymbol] char(3) NULL,
    [Status] smallint NOT NULL,
    [eDM_Approval_Hold] tinyint NOT NULL,
    [USERID] char(15) NOT NULL,
    [DEX_ROW_ID] int NOT NULL,
    [SERIES] int NOT NULL,
    [eDM_List_ID] char(15) NOT NULL,
    [eDM_List_Order] smallint NOT NULL,
    [DOCDATE] datetime NOT NULL,
    [DUEDATE] datetime NOT NULL,
    [VENDNAME] char(65) NOT NULL,
    [DocumentType] varchar(16) NOT NULL,
    [eDM_Document_Path] char(255) NOT NULL,
    [Link] varchar(24) NULL,
    [FSLink] int NOT NULL,
    [eDM_Image_Exists] tinyint NOT NULL,
    [TRXDSCRN] varchar(31) NOT NULL,
    [eDM_Message_Sent] smallint NULL,
    [NOTEINDX] decimal(19,5) NOT NULL,
    [eDM_List_Type_DDL] smallint NOT NULL,
    [GL_Code] varchar(129) NULL,
    [GL_Desc] varchar(51) NULL,
    [DistRef] char(31) NULL,
    [BACHNUMB] char(15) NOT NULL,
    [BCHSOURC] char(15) NOT NULL,
    [eDM_Received_Date] datetime NOT NULL
)
GO

-- DeliveryAddress
CREATE TABLE [dbo].[eDM_DeliveryAddress] (
    [eDM_Requisition_ID] varchar(21) NOT NULL,
    [LOCNCODE] varchar(15) NULL,
    [LOCNDSCR] varchar(31) NULL,
    [ADDRESS1] varchar(61) NULL,
    [ADDRESS2] varchar(61) NULL,
    [ADDRESS3] varchar(61) NULL,
    [CITY] varchar(35) NULL,
    [STATE] varchar(29) NULL,
    [ZIPCODE] varchar(11) NULL,
    [COUNTRY] varchar(61) NULL,
    CONSTRAINT [PK_eDM_DeliveryAddress] PRIMARY KEY ([eDM_Requisition_ID])
)
GO

-- DeliveryAddressSale
CREATE TABLE [dbo].[eDM_DeliveryAddressSales] (
    [eDM_Sales_ID] varchar(21) NOT NULL,
    [CUSTNMBR] varchar(15) NOT NULL,
    [LOCNCODE] varchar(15) NULL,
    [LOCNDSCR] varchar(31) NULL,
    [ADDRESS1] varchar(61) NULL,
    [ADDRESS2] varchar(61) NULL,
    [ADDRESS3] varchar(61) NULL,
    [CITY] varchar(35) NULL,
    [STATE] varchar(29) NULL,
    [ZIPCODE] varchar(11) NULL,
    [COUNTRY] varchar(61) NULL,
    CONSTRAINT [PK_eDM_DeliveryAddressSales] PRIMARY KEY ([eDM_Sales_ID], [CUSTNMBR])
)
GO

-- ExpenseComment
CREATE TABLE [dbo].[eDM_ExpenseComments] (
    [eDM_Expense_ID] nvarchar(21) NOT NULL,
    [CommentID] int NOT NULL,
    [USERID] nvarchar(15) NOT NULL,
    [DateTimeEntered] datetime NOT NULL,
    [Note] nvarchar(500) NULL,
    CONSTRAINT [PK_eDM_ExpenseComments] PRIMARY KEY ([eDM_Expense_ID], [CommentID])
)
GO

-- ExpensesApprovalsDetails_TEMP
CREATE TABLE [dbo].[eDM_ExpensesApprovalsDetails_TEMP] (
    [eDM_Expense_ID] nvarchar(21) NOT NULL,
    [ApprovalsOrder] int NOT NULL,
    [ORD] int NOT NULL,
    [eDM_List_Order] int NOT NULL,
    [USERID] nvarchar(15) NOT NULL,
    [eDM_List_ID] nvarchar(15) NOT NULL,
    [eDM_Approval_Hold] int NOT NULL,
    [Approved] bit NOT NULL,
    [Rejected] bit NOT NULL,
    CONSTRAINT [PK_eDM_ExpensesApprovalsDetails_TEMP] PRIMARY KEY ([eDM_Expense_ID], [ORD], [eDM_List_Order])
)
GO

-- ExpensesApprovalsHeader_TEMP
CREATE TABLE [dbo].[eDM_ExpensesApprovalsHeader_TEMP] (
    [eDM_Expense_ID] nvarchar(21) NOT NULL,
    [ApprovalsOrder] int NOT NULL,
    [eDM_List_Order] int NOT NULL,
    [USERID] nvarchar(15) NOT NULL,
    [eDM_List_ID] nvarchar(15) NOT NULL,
    [eDM_Approval_Hold] int NOT NULL,
    [Requestor] nvarchar(15) NOT NULL,
    [TotalPrice] decimal(19,5) NOT NULL,
    [INTERID] nvarchar(5) NOT NULL,
    [Approved] bit NOT NULL,
    [Rejected] bit NOT NULL,
    [Processed] bit NOT NULL,
    [eDM_Received_Date] datetime NOT NULL,
    [Visible] bit NOT NULL,
    CONSTRAINT [PK_eDM_ExpensesApprovalsHeader_TEMP] PRIMARY KEY ([eDM_Expense_ID], [ApprovalsOrder])
)
GO

-- ExpensesAttachment
CREATE TABLE [dbo].[eDM_ExpensesAttachments] (
    [FILEGUID] uniqueidentifier NOT NULL,
    [eDM_Expense_ID] varchar(21) NOT NULL,
    [ORD] int NOT NULL,
    [FileName] varchar(255) NOT NULL,
    [Description] varchar(255) NOT NULL,
    [Path] varchar(255) NOT NULL,
    [Extension] varchar(50) NOT NULL,
    CONSTRAINT [PK_eDM_ExpensesAttachments] PRIMARY KEY ([FILEGUID])
)
GO

-- ExpensesFinanceUser
CREATE TABLE [dbo].[eDM_ExpensesFinanceUsers] (
    [setupID] int NOT NULL,
    [USERID] nvarchar(15) NOT NULL,
    CONSTRAINT [PK_eDM_ExpensesFinanceUsers] PRIMARY KEY ([setupID], [USERID])
)
GO

-- ExpensesGPLink
CREATE TABLE [dbo].[eDM_ExpensesGPLink] (
    [eDM_Expense_ID] varchar(21) NOT NULL,
    [Expense_ORD] int NOT NULL,
    [GPNo] varchar(21) NOT NULL,
    [ORD] int NOT NULL,
    [Destination] int NOT NULL,
    [IntegrationTimestamp] datetime NOT NULL,
    CONSTRAINT [PK_eDM_ExpensesGPLink] PRIMARY KEY ([eDM_Expense_ID], [Expense_ORD])
)
GO

-- ExpensesSetup
CREATE TABLE [dbo].[eDM_ExpensesSetup] (
    [setupID] int IDENTITY(1,1) NOT NULL,
    [DisplayDescription] bit NOT NULL,
    [DisplayExpenseDate] bit NOT NULL,
    [DisplayExpenseType] bit NOT NULL,
    [DisplayHasRcpt] bit NOT NULL,
    [DisplayMileage] bit NOT NULL,
    [DisplayExchangeRate] bit NOT NULL,
    [DisplayGLCode] bit NOT NULL,
    [DisplayGLDesc] bit NOT NULL,
    [DisplayProjectNumber] bit NOT NULL,
    [DisplayProjectName] bit NOT NULL,
    [DisplayCostCategory] bit NOT NULL,
    [DisplayCurrency] bit NOT NULL,
    [DisplayBillable] bit NOT NULL,
    [DisplayReimburse] bit NOT NULL,
    [DisplayCustomer] bit NOT NULL,
    [DisplayExpenseTotal] bit NOT NULL,
    [DisplayBudgetAmount] bit NOT NULL,
    [DisplayTaxAmount] bit NOT NULL,
    [DisplayAACode] bit NOT NULL,
    [BudgetCheckActive] bit NOT NULL,
    [BudgetOverrideActive] bit NOT NULL,
    [AutoEmail] bit NOT NULL,
    [ApproveAllActive] bit NOT NULL,
    [LabelDescription] varchar(50) NULL,
    [LabelExpenseDate] varchar(50) NULL,
    [LabelExpenseType] varchar(50) NULL,
    [LabelHasRcpt] varchar(50) NULL,
    [LabelMileage] varchar(50) NULL,
    [LabelExchangeRate] varchar(50) NULL,
    [LabelGLCode] varchar(50) NULL,
    [LabelGLDesc] varchar(50) NULL,
    [LabelProjectNumber] varchar(50) NULL,
    [LabelProjectName] varchar(50) NULL,
    [LabelCostCategory] varchar(50) NULL,
    [LabelCurrency] varchar(50) NULL,
    [LabelBillable] varchar(50) NULL,
    [LabelReimburse] varchar(50) NULL,
    [LabelCustomer] varchar(50) NULL,
    [LabelExpenseTotal] varchar(50) NULL,
    [LabelBudgetAmount] varchar(50) NULL,
    [LabelTaxAmount] varchar(50) NULL,
    [LabelAACode] varchar(50) NULL,
    CONSTRAINT [PK_eDM_ExpensesSetup] PRIMARY KEY ([setupID])
)
GO

-- RcptMatching
CREATE TABLE [dbo].[eDM_PPV_Calc] (
    [POPRCTNM] char(17) NOT NULL,
    [RCPTLNNM] int NOT NULL,
    [PONUMBER] char(17) NOT NULL,
    [POLNENUM] int NOT NULL,
    [Match] decimal(38,5) NOT NULL,
    [MQ] int NOT NULL,
    [ORCPTCOST] decimal(19,5) NOT NULL,
    [UNITCOST] decimal(19,5) NULL,
    [POPPV] decimal(20,5) NULL,
    [POPPV%] decimal(38,14) NULL,
    [Shipment] int NOT NULL
)
GO

-- ProcessingError
CREATE TABLE [dbo].[eDM_ProcessingErrors] (
    [RecordID] int IDENTITY(1,1) NOT NULL,
    [VoucherNumber] varchar(50) NOT NULL,
    [DocumentType] varchar(50) NOT NULL,
    [ErrorCode] int NULL,
    [ErrorDesc] nvarchar(4000) NOT NULL,
    CONSTRAINT [PK_eDM_ProcessingErrors] PRIMARY KEY ([RecordID])
)
GO

-- QueryColumn_ForHdrDisplay
CREATE TABLE [dbo].[eDM_QueryColumn_ForHdrDisplay] (
    [ColumnName] nvarchar(100) NOT NULL,
    [Visible] bit NOT NULL,
    [Position] int NOT NULL,
    [DisplayLabel] char(20) NOT NULL,
    [SERIES] int NOT NULL,
    CONSTRAINT [PK_eDM_QueryColumn_ForHdrDisplay] PRIMARY KEY ([ColumnName], [SERIES])
)
GO

-- QueryColumn
CREATE TABLE [dbo].[eDM_QueryColumns] (
    [USERID] nvarchar(15) NOT NULL,
    [ColumnName] nvarchar(100) NOT NULL,
    [Visible] bit NOT NULL,
    [Position] int NOT NULL,
    CONSTRAINT [PK_eDM_QueryColumns] PRIMARY KEY ([USERID], [ColumnName])
)
GO

-- InvoicesQuery
CREATE TABLE [dbo].[eDM_QuPrgs_vw] (
    [ID] varchar(25) NULL,
    [VCHRNMBR] char(21) NOT NULL,
    [DOCNUMBR] char(21) NOT NULL,
    [VENDORID] char(15) NOT NULL,
    [VENDNAME] char(65) NOT NULL,
    [DOCAMNT] varchar(12) NULL,
    [DOCDATE] datetime NOT NULL,
    [DUEDATE] datetime NOT NULL,
    [GL_Code] varchar(129) NULL,
    [GL_Desc] varchar(51) NULL,
    [MtchPO] varchar(1) NOT NULL,
    [TRXDSCRN] varchar(31) NOT NULL,
    [PORDNMBR] char(21) NOT NULL,
    [CURNCYID] char(15) NOT NULL,
    [DocumentType] varchar(16) NOT NULL,
    [INTERID] varchar(3) NOT NULL,
    [Company] varchar(23) NOT NULL,
    [USERID] char(15) NOT NULL,
    [Status] smallint NOT NULL,
    [eDM_Image_Exists] tinyint NOT NULL,
    [eDM_Document_Path] char(255) NOT NULL,
    [SERIES] int NOT NULL,
    [CommentAdded] int NULL,
    [EDMAPR] char(7) NOT NULL,
    [EDMREJ] char(7) NOT NULL,
    [eDM_List_ID] varchar(1) NOT NULL,
    [eDM_List_Order] int NOT NULL,
    [NOTEINDX] decimal(19,5) NOT NULL,
    [eDM_AppName] char(21) NOT NULL,
    [BACHNUMB] char(15) NOT NULL,
    [ORIGAMT] varchar(12) NULL,
    [XCHGRATE] varchar(20) NULL,
    [Approval_Date] datetime NOT NULL,
    [eDM_List_Type_DDL] smallint NOT NULL,
    [eDM_Received_Date] datetime NOT NULL
)
GO

-- Receivings
CREATE TABLE [dbo].[eDM_Receivings_TEMP] (
    [ID] int NOT NULL,
    [PONUMBER] varchar(17) NOT NULL,
    [PO_ORD] int NOT NULL,
    [USERID] nvarchar(15) NOT NULL,
    [eDM_Requisition_ID] nvarchar(21) NOT NULL,
    [Requisition_ORD] int NOT NULL,
    [INTERID] nvarchar(5) NOT NULL,
    [VENDORID] nvarchar(15) NULL,
    [VENDNAME] nvarchar(64) NULL,
    [ITEMNMBR] nvarchar(30) NULL,
    [ITEMDESC] nvarchar(100) NULL,
    [UOFM] nvarchar(8) NULL,
    [QTYReceived] decimal(19,5) NOT NULL,
    [QTYOrdered] decimal(19,5) NOT NULL,
    [QUANTITY] decimal(19,5) NOT NULL,
    [CurrencyID] varchar(15) NOT NULL,
    [UnitPrice] decimal(19,5) NOT NULL,
    [TotalPrice] decimal(19,5) NOT NULL,
    [Selected] bit NOT NULL,
    [VendorDocNumber] varchar(20) NOT NULL,
    [ReceiptDate] datetime NOT NULL,
    [DOCDATE] datetime NOT NULL,
    [DPCurrency] int NULL,
    [DPCurrencyOriginating] int NULL,
    [DPQuantity] int NULL,
    [REQDATE] datetime NULL,
    CONSTRAINT [PK_eDM_Receivings_TEMP] PRIMARY KEY ([ID], [PONUMBER], [PO_ORD], [USERID])
)
GO

-- RequisitionExternalComment
CREATE TABLE [dbo].[eDM_RequisitionExternalComments] (
    [eDM_Requisition_ID] nvarchar(21) NOT NULL,
    [CommentID] int NOT NULL,
    [USERID] nvarchar(15) NOT NULL,
    [DateTimeEntered] datetime NOT NULL,
    [Note] nvarchar(500) NULL,
    CONSTRAINT [PK_eDM_RequisitionExternalComments] PRIMARY KEY ([eDM_Requisition_ID], [CommentID]),
    CONSTRAINT [FK_eDM_RequisitionExternalComments_eDM10400] FOREIGN KEY ([eDM_Requisition_ID]) REFERENCES [dbo].[eDM10400] ([eDM_Requisition_ID]) ON DELETE CASCADE
)
GO

-- RequisitionsApprovalsDetails_TEMP
CREATE TABLE [dbo].[eDM_RequisitionsApprovalsDetails_TEMP] (
    [eDM_Requisition_ID] nvarchar(21) NOT NULL,
    [ApprovalsOrder] int NOT NULL,
    [ORD] int NOT NULL,
    [eDM_List_Order] int NOT NULL,
    [USERID] nvarchar(15) NOT NULL,
    [eDM_List_ID] nvarchar(15) NOT NULL,
    [eDM_Approval_Hold] int NOT NULL,
    [Approved] bit NOT NULL,
    [Rejected] bit NOT NULL,
    CONSTRAINT [PK_eDM_RequisitionsApprovalsDetails_TEMP] PRIMARY KEY ([eDM_Requisition_ID], [ORD], [eDM_List_Order])
)
GO

-- RequisitionsApprovalsHeader_TEMP
CREATE TABLE [dbo].[eDM_RequisitionsApprovalsHeader_TEMP] (
    [eDM_Requisition_ID] nvarchar(21) NOT NULL,
    [ApprovalsOrder] int NOT NULL,
    [eDM_List_Order] int NOT NULL,
    [USERID] nvarchar(15) NOT NULL,
    [eDM_List_ID] nvarchar(15) NOT NULL,
    [eDM_Approval_Hold] int NOT NULL,
    [Requestor] nvarchar(15) NOT NULL,
    [TotalPrice] decimal(19,5) NOT NULL,
    [INTERID] nvarchar(5) NOT NULL,
    [Approved] bit NOT NULL,
    [Rejected] bit NOT NULL,
    [Processed] bit NOT NULL,
    [eDM_Received_Date] datetime NOT NULL,
    [Visible] bit NOT NULL,
    CONSTRAINT [PK_eDM_RequisitionsApprovalsHeader_TEMP] PRIMARY KEY ([eDM_Requisition_ID], [ApprovalsOrder])
)
GO

-- RequisitionsSetupReceiptAllUser
CREATE TABLE [dbo].[eDM_RequisitionsReceiptAllUsers] (
    [setupID] int NOT NULL,
    [USERID] nvarchar(15) NOT NULL,
    CONSTRAINT [PK_eDM_RequisitionsReceiptAllUsers] PRIMARY KEY ([setupID], [USERID])
)
GO

-- RequisitionsSetup
CREATE TABLE [dbo].[eDM_RequisitionsSetup] (
    [setupID] int IDENTITY(1,1) NOT NULL,
    [DisplayDescription] bit NOT NULL,
    [DisplayItemNumber] bit NOT NULL,
    [DisplayVendorName] bit NOT NULL,
    [DisplayVendorID] bit NOT NULL,
    [DisplayRequiredBy] bit NOT NULL,
    [DisplaySiteID] bit NOT NULL,
    [DisplayGLCode] bit NOT NULL,
    [DisplayGLDesc] bit NOT NULL,
    [DisplayProjectNumber] bit NOT NULL,
    [DisplayProjectName] bit NOT NULL,
    [DisplayCostCategory] bit NOT NULL,
    [DisplayCurrency] bit NOT NULL,
    [DisplayQuantity] bit NOT NULL,
    [DisplayUnitOfMeasure] bit NOT NULL,
    [DisplayUnitPrice] bit NOT NULL,
    [DisplayTotalPrice] bit NOT NULL,
    [DisplayBudgetAmount] bit NOT NULL,
    [DisplayTaxAmount] bit NOT NULL,
    [BudgetCheckActive] bit NOT NULL,
    [BudgetOverrideActive] bit NOT NULL,
    [AutoEmailPOToVendor] bit NOT NULL,
    [ApproveAllActive] bit NOT NULL,
    [ReceiveAllActive] bit NOT NULL,
    [LabelDescription] varchar(50) NULL,
    [LabelItemNumber] varchar(50) NULL,
    [LabelVendorName] varchar(50) NULL,
    [LabelVendorID] varchar(50) NULL,
    [LabelRequiredBy] varchar(50) NULL,
    [LabelSiteID] varchar(50) NULL,
    [LabelGLCode] varchar(50) NULL,
    [LabelGLDesc] varchar(50) NULL,
    [LabelProjectNumber] varchar(50) NULL,
    [LabelProjectName] varchar(50) NULL,
    [LabelCostCategory] varchar(50) NULL,
    [LabelCurrency] varchar(50) NULL,
    [LabelQuantity] varchar(50) NULL,
    [LabelUnitOfMeasure] varchar(50) NULL,
    [LabelUnitPrice] varchar(50) NULL,
    [LabelTotalPrice] varchar(50) NULL,
    [LabelBudgetAmount] varchar(50) NULL,
    [LabelTaxAmount] varchar(50) NULL,
    [UseItemStandardCost] bit NOT NULL,
    [AllowCostOverride] bit NOT NULL,
    CONSTRAINT [PK_eDM_RequisitionsSetup] PRIMARY KEY ([setupID])
)
GO

-- ReservedExpenseNumber
CREATE TABLE [dbo].[eDM_ReservedExpenseNumbers] (
    [eDM_Expense_ID] nvarchar(21) NOT NULL,
    [USERID] nvarchar(15) NOT NULL,
    CONSTRAINT [PK_eDM_ReservedExpenseNumbers] PRIMARY KEY ([eDM_Expense_ID], [USERID])
)
GO

-- ReservedRequisitionNumber
CREATE TABLE [dbo].[eDM_ReservedRequisitionNumbers] (
    [eDM_Requisition_ID] nvarchar(21) NOT NULL,
    [USERID] nvarchar(15) NOT NULL,
    CONSTRAINT [PK_eDM_ReservedRequisitionNumbers] PRIMARY KEY ([eDM_Requisition_ID], [USERID])
)
GO

-- ReservedSalesNumber
CREATE TABLE [dbo].[eDM_ReservedSalesNumbers] (
    [eDM_Sales_ID] nvarchar(21) NOT NULL,
    [USERID] nvarchar(15) NOT NULL,
    CONSTRAINT [PK_eDM_ReservedSalesNumbers] PRIMARY KEY ([eDM_Sales_ID], [USERID])
)
GO

-- SalesApprovalsDetails_TEMP
CREATE TABLE [dbo].[eDM_SalesApprovalsDetails_TEMP] (
    [eDM_Sales_ID] nvarchar(21) NOT NULL,
    [ApprovalsOrder] int NOT NULL,
    [ORD] int NOT NULL,
    [eDM_List_Order] int NOT NULL,
    [USERID] nvarchar(15) NOT NULL,
    [eDM_List_ID] nvarchar(15) NOT NULL,
    [eDM_Approval_Hold] int NOT NULL,
    [Approved] bit NOT NULL,
    [Rejected] bit NOT NULL,
    CONSTRAINT [PK_eDM_SalesApprovalsDetails_TEMP] PRIMARY KEY ([eDM_Sales_ID], [ORD], [eDM_List_Order])
)
GO

-- SalesApprovalsHeader_TEMP
CREATE TABLE [dbo].[eDM_SalesApprovalsHeader_TEMP] (
    [eDM_Sales_ID] nvarchar(21) NOT NULL,
    [ApprovalsOrder] int NOT NULL,
    [eDM_List_Order] int NOT NULL,
    [USERID] nvarchar(15) NOT NULL,
    [eDM_List_ID] nvarchar(15) NOT NULL,
    [eDM_Approval_Hold] int NOT NULL,
    [Requestor] nvarchar(15) NOT NULL,
    [TotalPrice] decimal(19,5) NOT NULL,
    [INTERID] nvarchar(5) NOT NULL,
    [Approved] bit NOT NULL,
    [Rejected] bit NOT NULL,
    [Processed] bit NOT NULL,
    [eDM_Received_Date] datetime NOT NULL,
    [Visible] bit NOT NULL,
    CONSTRAINT [PK_eDM_SalesApprovalsHeader_TEMP] PRIMARY KEY ([eDM_Sales_ID], [ApprovalsOrder])
)
GO

-- SalesAttachment
CREATE TABLE [dbo].[eDM_SalesAttachments] (
    [FILEGUID] uniqueidentifier NOT NULL,
    [eDM_Sales_ID] varchar(21) NOT NULL,
    [ORD] int NOT NULL,
    [FileName] varchar(255) NOT NULL,
    [Description] varchar(255) NOT NULL,
    [Path] varchar(255) NOT NULL,
    [Extension] varchar(50) NOT NULL,
    CONSTRAINT [PK_eDM_SalesAttachments] PRIMARY KEY ([FILEGUID])
)
GO

-- SalesExternalComment
CREATE TABLE [dbo].[eDM_SalesExternalComments] (
    [eDM_Sales_ID] nvarchar(21) NOT NULL,
    [CommentID] int NOT NULL,
    [USERID] nvarchar(15) NOT NULL,
    [DateTimeEntered] datetime NOT NULL,
    [Note] nvarchar(500) NULL,
    CONSTRAINT [PK_eDM_SalesExternalComments] PRIMARY KEY ([eDM_Sales_ID], [CommentID])
)
GO

-- SalesInternalComment
CREATE TABLE [dbo].[eDM_SalesInternalComments] (
    [eDM_Sales_ID] nvarchar(21) NOT NULL,
    [CommentID] int NOT NULL,
    [USERID] nvarchar(15) NOT NULL,
    [DateTimeEntered] datetime NOT NULL,
    [Autogenerated] bit NOT NULL,
    [Note] nvarchar(500) NULL,
    CONSTRAINT [PK_eDM_SalesInternalComments] PRIMARY KEY ([eDM_Sales_ID], [CommentID])
)
GO

-- SalesSetup
CREATE TABLE [dbo].[eDM_SalesSetup] (
    [setupID] int IDENTITY(1,1) NOT NULL,
    [DisplayDescription] bit NOT NULL,
    [DisplayItemNumber] bit NOT NULL,
    [DisplayComment] bit NOT NULL,
    [DisplaySiteID] bit NOT NULL,
    [DisplayGLCode] bit NOT NULL,
    [DisplayGLDesc] bit NOT NULL,
    [DisplayProjectNumber] bit NOT NULL,
    [DisplayProjectName] bit NOT NULL,
    [DisplayCostCategory] bit NOT NULL,
    [DisplayCurrency] bit NOT NULL,
    [DisplayQuantity] bit NOT NULL,
    [DisplayUnitOfMeasure] bit NOT NULL,
    [DisplayUnitPrice] bit NOT NULL,
    [DisplayTotalPrice] bit NOT NULL,
    [DisplayTaxAmount] bit NOT NULL,
    [AutoEmailSOP] bit NOT NULL,
    [ApproveAllActive] bit NOT NULL,
    [LabelDescription] varchar(50) NULL,
    [LabelItemNumber] varchar(50) NULL,
    [LabelComment] varchar(50) NULL,
    [LabelSiteID] varchar(50) NULL,
    [LabelGLCode] varchar(50) NULL,
    [LabelGLDesc] varchar(50) NULL,
    [LabelProjectNumber] varchar(50) NULL,
    [LabelProjectName] varchar(50) NULL,
    [LabelCostCategory] varchar(50) NULL,
    [LabelCurrency] varchar(50) NULL,
    [LabelQuantity] varchar(50) NULL,
    [LabelUnitOfMeasure] varchar(50) NULL,
    [LabelUnitPrice] varchar(50) NULL,
    [LabelTotalPrice] varchar(50) NULL,
    [LabelTaxAmount] varchar(50) NULL,
    [UseItemStandardCost] bit NOT NULL,
    [AllowCostOverride] bit NOT NULL,
    [SaleDocumentID] char(15) NOT NULL,
    CONSTRAINT [PK_eDM_SalesSetup] PRIMARY KEY ([setupID])
)
GO

-- SalesSOPLink
CREATE TABLE [dbo].[eDM_SalesSOPLink] (
    [eDM_Sales_ID] varchar(21) NOT NULL,
    [Sales_ORD] int NOT NULL,
    [SOPNUMBE] varchar(17) NOT NULL,
    [SOP_ORD] int NOT NULL,
    [IntegrationTimestamp] datetime NOT NULL,
    CONSTRAINT [PK_eDM_SalesSOPLink] PRIMARY KEY ([eDM_Sales_ID], [Sales_ORD])
)
GO

-- Company
CREATE TABLE [dbo].[eDMCompanies] (
    [CMPANYID] smallint NOT NULL,
    [CMPNYNAM] char(65) NOT NULL,
    [INTERID] char(5) NOT NULL
)
GO

-- CompanyByUser
CREATE TABLE [dbo].[eDMCompaniesPerUser] (
    [USERID] char(15) NOT NULL,
    [CMPANYID] smallint NOT NULL,
    [CMPNYNAM] char(65) NOT NULL,
    [INTERID] char(5) NOT NULL
)
GO

-- eDME0001
CREATE TABLE [dbo].[eDME0001] (
    [KEYNUMBR] smallint NOT NULL,
    [eDM_Mileage_UofM] tinyint NOT NULL,
    [eDM_Multicurrency] tinyint NOT NULL,
    [eDM_Analytical_Accountin] tinyint NOT NULL,
    [eDM_AutoCreateCreditors] tinyint NOT NULL,
    [DEX_ROW_ID] int IDENTITY(1,1) NOT NULL,
    CONSTRAINT [PK_eDME0001] PRIMARY KEY ([KEYNUMBR])
)
GO

-- eDME0007
CREATE TABLE [dbo].[eDME0007] (
    [UNIQKEY] char(1) NOT NULL,
    [eDM_Admin_Final_Approval] smallint NOT NULL,
    [eDM_Line_Level_Rejection] smallint NOT NULL,
    [eDM_Import_Expenses_Into] smallint NOT NULL,
    [DEX_ROW_ID] int IDENTITY(1,1) NOT NULL,
    CONSTRAINT [PK_eDME0007] PRIMARY KEY ([UNIQKEY])
)
GO

-- eDME0008
CREATE TABLE [dbo].[eDME0008] (
    [USERID] char(15) NOT NULL,
    [EMPLOYID] char(15) NOT NULL,
    [eDM_Admin_User_CB] tinyint NOT NULL,
    [eDM_Enable_Add_AccountEX] tinyint NOT NULL,
    [eDM_Maximum_Mileage] decimal(19,5) NOT NULL,
    [eDM_Payroll_User_ID] char(21) NOT NULL,
    [VENDORID] char(15) NOT NULL,
    [DEX_ROW_ID] int IDENTITY(1,1) NOT NULL,
    CONSTRAINT [PK_eDME0008] PRIMARY KEY ([USERID])
)
GO

-- ExpApprovalStatus
CREATE TABLE [dbo].[eDMExpenseApprovalsStatuses] (
    [ExpenseApprovalStatusID] int NOT NULL,
    [ExpenseApprovalStatusName] varchar(14) NOT NULL
)
GO

-- FormOptions
CREATE TABLE [dbo].[eDMFormOptions] (
    [ID] int NOT NULL,
    [NAME] varchar(19) NOT NULL
)
GO

-- InterCompanies
CREATE TABLE [dbo].[eDMInterCompanies] (
    [CMPANYID] smallint NOT NULL,
    [CMPNYNAM] char(65) NOT NULL,
    [INTERID] char(5) NOT NULL,
    [DSTCOMID] char(5) NOT NULL
)
GO

-- eDM_UserImpersonation
CREATE TABLE [dbo].[eDMP0001] (
    [USERID] char(15) NOT NULL,
    [ImpersonatedUserId] char(15) NOT NULL,
    [USERDATE] datetime NOT NULL,
    [eDMInvoiceOption] tinyint NOT NULL,
    [eDMOption] smallint NOT NULL,
    [eDMExpenseOption] tinyint NOT NULL,
    [eDMSalesOption] tinyint NOT NULL,
    [eDM_Show_Receipts] tinyint NOT NULL,
    [STRTDATE] datetime NOT NULL,
    [ENDDATE] datetime NOT NULL,
    [DEX_ROW_ID] int IDENTITY(1,1) NOT NULL,
    CONSTRAINT [PK_eDMP0001] PRIMARY KEY ([USERID], [ImpersonatedUserId])
)
GO

-- eDMPOPrintReport
CREATE TABLE [dbo].[eDMPOPrintReport] (
    [PONUMBER] char(17) NOT NULL,
    [DOCDATE] datetime NOT NULL,
    [CMPNYNAM] char(65) NOT NULL,
    [ADDRESS1] char(61) NOT NULL,
    [ADDRESS2] char(61) NOT NULL,
    [ADDRESS3] char(61) NOT NULL,
    [CITY] char(35) NOT NULL,
    [STATE] char(29) NOT NULL,
    [ZIPCODE] char(11) NOT NULL,
    [COUNTRY] char(61) NOT NULL,
    [VENDORID] char(15) NOT NULL,
    [VENDNAME] char(65) NOT NULL,
    [PURCHADDRESS1] char(61) NOT NULL,
    [PURCHADDRESS2] char(61) NOT NULL,
    [PURCHADDRESS3] char(61) NOT NULL,
    [PURCHCITY] char(35) NOT NULL,
    [PURCHSTATE] char(29) NOT NULL,
    [PURCHZIPCODE] char(11) NOT NULL,
    [PURCHCOUNTRY] char(61) NOT NULL,
    [ShiptoADDRESS1] char(61) NOT NULL,
    [ShiptoADDRESS2] char(61) NOT NULL,
    [ShiptoADDRESS3] char(61) NOT NULL,
    [ShiptoCITY] char(35) NOT NULL,
    [ShiptoSTATE] char(29) NOT NULL,
    [ShiptoZIPCODE] char(11) NOT NULL,
    [ShiptoCOUNTRY] char(61) NOT NULL,
    [SHIPMTHD] char(15) NOT NULL,
    [PYMTRMID] char(21) NOT NULL,
    [CONFIRM1] char(31) NULL,
    [InterID] varchar(5) NOT NULL,
    [LineNumber] smallint NOT NULL,
    [ITEMNMBR] char(31) NOT NULL,
    [ITEMDESC] char(101) NOT NULL,
    [REQDATE] datetime NOT NULL,
    [UOFM] char(9) NOT NULL,
    [QTYORDER] decimal(19,2) NULL,
    [UNITCOST] decimal(19,2) NULL,
    [EXTDCOST] decimal(19,2) NULL,
    [LineSHIPMTHD] char(15) NOT NULL,
    [SUBTOTAL] decimal(19,2) NULL,
    [TRDISAMT] decimal(19,2) NULL,
    [FRTAMNT] decimal(19,2) NULL,
    [MSCCHAMT] decimal(19,2) NULL,
    [TAXAMNT] decimal(19,2) NULL,
    [FOB] varchar(11) NOT NULL,
    [CMMTTEXT] varchar(8000) NOT NULL,
    [CRNCYSYM] varchar(3) NULL,
    [CURNCYID] char(15) NOT NULL,
    [CMMTTEXTHDR] varchar(8000) NOT NULL,
    [USERDEF1] varchar(1) NOT NULL,
    [USERDEF2] varchar(1) NOT NULL,
    [USERDEF3] varchar(1) NOT NULL,
    [USERDEF4] varchar(1) NOT NULL
)
GO

-- eDMPOPrintReportPreview: the print preview of a requisition not yet an order (POReportPreviewCall,
-- which passes the requisition's number as PONUMBER): a row a line, laid out as eDMPOPrintReport,
-- from the requisition (eDM10400, eDM10401), its company, the line's vendor and its address
-- (PM00200, PM00300), ship-to (the delivery address, else the line's site, IV40700) and currency
-- symbol. The vendor and site tables are the ERP's (stubs/SqlServer/Procedures/_Tables.sql here).
CREATE VIEW [dbo].[eDMPOPrintReportPreview] AS
SELECT h.[eDM_Requisition_ID] AS [PONUMBER], h.[DOCDATE],
       (SELECT MAX(c.[CMPNYNAM]) FROM [dbo].[eDMCompanies] c WHERE c.[INTERID] = h.[INTERID]) AS [CMPNYNAM],
       '' AS [ADDRESS1], '' AS [ADDRESS2], '' AS [ADDRESS3], '' AS [CITY], '' AS [STATE], '' AS [ZIPCODE], '' AS [COUNTRY],
       ISNULL(l.[VENDORID], '') AS [VENDORID], ISNULL(v.[VENDNAME], ISNULL(l.[VENDNAME], '')) AS [VENDNAME], '' AS [PURCHCONTACT],
       ISNULL(a.[ADDRESS1], '') AS [PURCHADDRESS1], ISNULL(a.[ADDRESS2], '') AS [PURCHADDRESS2], ISNULL(a.[ADDRESS3], '') AS [PURCHADDRESS3],
       ISNULL(a.[CITY], '') AS [PURCHCITY], ISNULL(a.[STATE], '') AS [PURCHSTATE], ISNULL(a.[ZIPCODE], '') AS [PURCHZIPCODE],
       ISNULL(a.[COUNTRY], '') AS [PURCHCOUNTRY], '' AS [PURCHPHONE1], '' AS [PURCHFAX],
       COALESCE(d.[ADDRESS1], s.[ADDRESS1], '') AS [ShiptoADDRESS1], COALESCE(d.[ADDRESS2], s.[ADDRESS2], '') AS [ShiptoADDRESS2],
       COALESCE(d.[ADDRESS3], s.[ADDRESS3], '') AS [ShiptoADDRESS3], COALESCE(d.[CITY], s.[CITY], '') AS [ShiptoCITY],
       COALESCE(d.[STATE], s.[STATE], '') AS [ShiptoSTATE], COALESCE(d.[ZIPCODE], s.[ZIPCODE], '') AS [ShiptoZIPCODE],
       COALESCE(d.[COUNTRY], s.[COUNTRY], '') AS [ShiptoCOUNTRY], '' AS [SHIPMTHD], '' AS [PYMTRMID], '' AS [CONFIRM1],
       h.[INTERID] AS [InterID], CAST(l.[ORD] AS smallint) AS [LineNumber], ISNULL(l.[ITEMNMBR], '') AS [ITEMNMBR],
       ISNULL(l.[ITEMDESC], '') AS [ITEMDESC], l.[REQDATE], ISNULL(l.[UOFM], '') AS [UOFM],
       CAST(l.[QUANTITY] AS decimal(19,2)) AS [QTYORDER], CAST(l.[UNITCOST] AS decimal(19,2)) AS [UNITCOST],
       CAST(l.[OREXTCST] AS decimal(19,2)) AS [EXTDCOST], '' AS [LineSHIPMTHD], CAST(h.[ORSUBTOT] AS decimal(19,2)) AS [SUBTOTAL],
       CAST(0 AS decimal(19,2)) AS [TRDISAMT], CAST(0 AS decimal(19,2)) AS [FRTAMNT], CAST(0 AS decimal(19,2)) AS [MSCCHAMT],
       CAST(ISNULL(h.[OriginatingTaxAmount], 0) AS decimal(19,2)) AS [TAXAMNT], '' AS [FOB], '' AS [CMMTTEXT], m.[CRNCYSYM],
       ISNULL(l.[CURNCYID], ISNULL(h.[CURNCYID], '')) AS [CURNCYID], '' AS [CMMTTEXTHDR],
       '' AS [USERDEF1], '' AS [USERDEF2], '' AS [USERDEF3], '' AS [USERDEF4]
    FROM [dbo].[eDM10401] l JOIN [dbo].[eDM10400] h ON h.[eDM_Requisition_ID] = l.[eDM_Requisition_ID]
    LEFT JOIN [dbo].[PM00200] v ON v.[VENDORID] = l.[VENDORID]
    LEFT JOIN [dbo].[PM00300] a ON a.[VENDORID] = v.[VENDORID] AND a.[ADRSCODE] = v.[VADDCDPR]
    LEFT JOIN [dbo].[eDM_DeliveryAddress] d ON d.[eDM_Requisition_ID] = l.[eDM_Requisition_ID]
    LEFT JOIN [dbo].[IV40700] s ON s.[LOCNCODE] = l.[LOCNCODE]
    LEFT JOIN [dbo].[MC40200] m ON m.[CURNCYID] = ISNULL(l.[CURNCYID], h.[CURNCYID])
GO

-- ApprovalStatus
CREATE TABLE [dbo].[eDMRequisitionApprovalsStatuses] (
    [RequisitionApprovalStatusID] int NOT NULL,
    [RequisitionApprovalStatusName] varchar(10) NOT NULL
)
GO

-- RequisitionType
CREATE TABLE [dbo].[eDMRequisitionTypes] (
    [RequisitionTypeID] int NOT NULL,
    [RequisitionTypeName] varchar(18) NOT NULL
)
GO

-- SalesType
CREATE TABLE [dbo].[eDMSalesTypes] (
    [SalesTypeID] int NOT NULL,
    [SalesTypeName] varchar(7) NOT NULL
)
GO

-- eDMSOPPrint
CREATE TABLE [dbo].[eDMSOPPrint] (
    [SOPNUMBE] char(21) NOT NULL,
    [SOPTYPE] smallint NOT NULL,
    [DOCDATE] datetime NOT NULL,
    [DUEDATE] datetime NOT NULL,
    [CUSTNAME] char(65) NOT NULL,
    [CSTPONBR] char(21) NOT NULL,
    [CNTCPRSN] char(61) NOT NULL,
    [LOCATNNM] char(31) NULL,
    [ADDRESS1] char(61) NULL,
    [ADDRESS2] char(61) NULL,
    [ADDRESS3] char(61) NULL,
    [CITY] char(35) NULL,
    [STATE] char(29) NULL,
    [ZIPCODE] char(11) NULL,
    [COUNTRY] char(61) NULL,
    [BillToADDRESS1] char(61) NOT NULL,
    [BillToADDRESS2] char(61) NOT NULL,
    [BillToADDRESS3] char(61) NOT NULL,
    [BillToCITY] char(35) NOT NULL,
    [BillToSTATE] char(29) NOT NULL,
    [BillToZIPCODE] char(11) NOT NULL,
    [BillToCOUNTRY] char(61) NOT NULL,
    [CUSTNMBR] char(15) NOT NULL,
    [ShipToName] char(65) NOT NULL,
    [ShiptoADDRESS1] char(61) NOT NULL,
    [ShiptoADDRESS2] char(61) NOT NULL,
    [ShiptoADDRESS3] char(61) NOT NULL,
    [ShiptoCITY] char(35) NOT NULL,
    [ShiptoSTATE] char(29) NOT NULL,
    [ShiptoZIPCODE] char(11) NOT NULL,
    [ShiptoCOUNTRY] char(61) NOT NULL,
    [SHIPMTHD] char(15) NOT NULL,
    [ShiptoTaxSchd] char(15) NOT NULL,
    [PYMTRMID] char(21) NOT NULL,
    [ADRSCODE] char(15) NULL,
    [InterID] varchar(5) NOT NULL,
    [SUBTOTAL] decimal(19,2) NULL,
    [TRDISAMT] decimal(19,2) NULL,
    [FRTAMNT] decimal(19,2) NULL,
    [MISCAMNT] decimal(19,2) NULL,
    [TAXAMNT] decimal(19,2) NULL,
    [CRNCYSYM] varchar(3) NULL,
    [CURNCYID] char(15) NOT NULL,
    [CMMTTEXTHDR] varchar(8000) NOT NULL,
    [USRTAB01] char(21) NOT NULL,
    [USRTAB02] char(21) NOT NULL,
    [USRTAB03] char(21) NOT NULL,
    [USRDAT01] datetime NOT NULL,
    [USRDAT02] datetime NOT NULL,
    [USERDEF1] char(21) NOT NULL,
    [USERDEF2] char(21) NOT NULL,
    [USERDEF3] char(21) NOT NULL,
    [USERDEF4] char(21) NOT NULL,
    [USERDEF5] char(21) NOT NULL,
    [BANKNAME] char(31) NOT NULL,
    [BankADDRESS1] char(61) NOT NULL,
    [BankADDRESS2] char(61) NOT NULL,
    [BankADDRESS3] char(61) NOT NULL,
    [BankCITY] char(35) NOT NULL,
    [BankSTATE] char(29) NOT NULL,
    [BankZIPCODE] char(11) NOT NULL,
    [BankCOUNTRY] char(61) NOT NULL,
    [EFTBankAcct] char(35) NOT NULL,
    [BankIDNum] char(31) NOT NULL,
    [IntlBankAcctNum] char(35) NOT NULL,
    [VATRegCode] char(25) NOT NULL,
    [BankUserDef1] varchar(1) NOT NULL,
    [BankUserDef2] varchar(1) NOT NULL,
    [CmpUserDef1] char(31) NULL,
    [CmpUserDef2] char(31) NULL,
    [INET1] char(201) NULL,
    [INET2] char(201) NULL,
    [INET3] char(201) NULL,
    [INET4] char(201) NULL,
    [INET5] char(201) NULL,
    [TXRGNNUM] char(25) NULL
)
GO

-- eDMSOPPrintReport
CREATE TABLE [dbo].[eDMSOPPrintReport] (
    [SOPNUMBE] nvarchar(21) NOT NULL,
    [SOPTYPE] int NOT NULL,
    [DOCDATE] datetime NOT NULL,
    [DUEDATE] datetime NOT NULL,
    [CUSTNAME] char(65) NOT NULL,
    [CSTPONBR] char(21) NOT NULL,
    [CNTCPRSN] char(61) NOT NULL,
    [LOCATNNM] char(65) NULL,
    [ADDRESS1] char(61) NULL,
    [ADDRESS2] char(61) NULL,
    [ADDRESS3] char(61) NULL,
    [CITY] char(35) NULL,
    [STATE] char(29) NULL,
    [ZIPCODE] char(11) NULL,
    [COUNTRY] char(61) NULL,
    [BillToADDRESS1] char(61) NOT NULL,
    [BillToADDRESS2] char(61) NOT NULL,
    [BillToADDRESS3] char(61) NOT NULL,
    [BillToCITY] char(35) NOT NULL,
    [BillToSTATE] char(29) NOT NULL,
    [BillToZIPCODE] char(11) NOT NULL,
    [BillToCOUNTRY] char(61) NOT NULL,
    [CUSTNMBR] char(15) NOT NULL,
    [ShipToName] char(65) NOT NULL,
    [ShiptoADDRESS1] char(61) NOT NULL,
    [ShiptoADDRESS2] char(61) NOT NULL,
    [ShiptoADDRESS3] char(61) NOT NULL,
    [ShiptoCITY] char(35) NOT NULL,
    [ShiptoSTATE] char(29) NOT NULL,
    [ShiptoZIPCODE] char(11) NOT NULL,
    [ShiptoCOUNTRY] char(61) NOT NULL,
    [SHIPMTHD] char(15) NOT NULL,
    [ShiptoTaxSchd] varchar(15) NULL,
    [PYMTRMID] char(21) NOT NULL,
    [InterID] nvarchar(5) NOT NULL,
    [LNITMSEQ] int NOT NULL,
    [ITEMNMBR] nvarchar(31) NULL,
    [ITEMDESC] nvarchar(101) NULL,
    [UOFM] nvarchar(9) NULL,
    [QUANTITY] decimal(22,5) NULL,
    [UNITPRCE] decimal(22,5) NULL,
    [XTNDPRC] decimal(22,5) NULL,
    [LineSHIPMTHD] char(15) NOT NULL,
    [ITMTSHID] varchar(15) NULL,
    [SUBTOTAL] decimal(22,5) NULL,
    [TRDISAMT] decimal(19,2) NULL,
    [FRTAMNT] decimal(19,2) NULL,
    [MISCAMNT] decimal(19,2) NULL,
    [TAXAMNT] decimal(22,5) NULL,
    [CMMTTEXT] text NULL,
    [CRNCYSYM] varchar(3) NULL,
    [CURNCYID] nvarchar(15) NULL,
    [CMMTTEXTHDR] nvarchar(4000) NOT NULL,
    [USRTAB01] char(21) NOT NULL,
    [USRTAB02] char(21) NOT NULL,
    [USRTAB03] char(21) NOT NULL,
    [USRDAT01] datetime NOT NULL,
    [USRDAT02] datetime NOT NULL,
    [USERDEF1] char(21) NOT NULL,
    [USERDEF2] char(21) NOT NULL,
    [USERDEF3] char(21) NOT NULL,
    [USERDEF4] char(21) NOT NULL,
    [USERDEF5] char(21) NOT NULL,
    [UDF1] varchar(1) NOT NULL,
    [UDF2] varchar(1) NOT NULL,
    [UDF3] varchar(1) NOT NULL,
    [UDF4] varchar(1) NOT NULL,
    [UDF5] varchar(1) NOT NULL,
    [UDM1] decimal(19,5) NULL,
    [UDM2] decimal(19,5) NULL,
    [UDM3] decimal(19,5) NULL,
    [UDM4] decimal(19,5) NULL,
    [UDM5] decimal(19,5) NULL,
    [ITMCLSCD] varchar(11) NOT NULL,
    [BANKNAME] varchar(31) NOT NULL,
    [BankADDRESS2] varchar(61) NOT NULL,
    [BankADDRESS3] varchar(61) NOT NULL,
    [BankCITY] varchar(35) NOT NULL,
    [BankSTATE] varchar(29) NOT NULL,
    [BankZIPCODE] varchar(11) NOT NULL,
    [BankCOUNTRY] varchar(61) NOT NULL,
    [EFTBankAcct] varchar(35) NOT NULL,
    [BankIDNum] varchar(31) NOT NULL,
    [IntlBankAcctNum] varchar(35) NOT NULL,
    [VATRegCode] varchar(25) NOT NULL,
    [BankUserDef1] varchar(1) NOT NULL,
    [BankUserDef2] varchar(1) NOT NULL,
    [CmpUserDef1] char(31) NULL,
    [CmpUSerDef2] char(31) NULL,
    [INET1] varchar(201) NULL,
    [INET2] varchar(201) NULL,
    [INET3] varchar(201) NULL,
    [INET4] varchar(201) NULL,
    [INET5] varchar(201) NULL,
    [CustTaxRegNum] char(25) NULL
)
GO

-- CompanyUser
CREATE TABLE [dbo].[eDMUserCompanies] (
    [CMPANYID] smallint NOT NULL,
    [CMPNYNAM] char(65) NOT NULL,
    [INTERID] char(5) NOT NULL,
    [USERID] varchar(5) NOT NULL
)
GO

-- User
CREATE TABLE [dbo].[eDMUsers] (
    [USERID] char(15) NOT NULL,
    [USERNAME] char(31) NOT NULL,
    [EMail] char(255) NOT NULL,
    [DefaultCompanyID] char(5) NOT NULL,
    [PAUser] int NOT NULL,
    [REC_ID] int IDENTITY(1,1) NOT NULL,
    [USERDESC] char(31) NOT NULL DEFAULT '',
    [USERTYPE] smallint NOT NULL DEFAULT 0,
    [LOCATNID] char(11) NOT NULL DEFAULT ''
)
GO

-- Currencies
CREATE TABLE [dbo].[MC40200] (
    [CURNCYID] char(15) NOT NULL,
    [CURRNIDX] smallint NOT NULL,
    [NOTEINDX] decimal(19,5) NOT NULL,
    [CRNCYDSC] char(31) NOT NULL,
    [CRNCYSYM] char(3) NOT NULL,
    [CNYSYMAR_1] smallint NOT NULL,
    [CNYSYMAR_2] smallint NOT NULL,
    [CNYSYMAR_3] smallint NOT NULL,
    [CYSYMPLC] smallint NOT NULL,
    [INCLSPAC] tinyint NOT NULL,
    [NEGSYMBL] smallint NOT NULL,
    [NGSMAMPC] smallint NOT NULL,
    [NEGSMPLC] smallint NOT NULL,
    [DECSYMBL] smallint NOT NULL,
    [DECPLCUR] smallint NOT NULL,
    [THOUSSYM] smallint NOT NULL,
    [CURTEXT_1] char(25) NOT NULL,
    [CURTEXT_2] char(25) NOT NULL,
    [CURTEXT_3] char(25) NOT NULL,
    [ISOCURRC] char(3) NOT NULL,
    [CURLNGID] smallint NOT NULL,
    [DEX_ROW_TS] datetime NOT NULL,
    [DEX_ROW_ID] int IDENTITY(1,1) NOT NULL,
    CONSTRAINT [PK_MC40200] PRIMARY KEY ([CURNCYID])
)
GO

-- PM10100
CREATE TABLE [dbo].[PM10100] (
    [VCHRNMBR] char(21) NOT NULL,
    [DSTSQNUM] int NOT NULL,
    [CNTRLTYP] smallint NOT NULL,
    [CRDTAMNT] decimal(19,5) NOT NULL,
    [DEBITAMT] decimal(19,5) NOT NULL,
    [DSTINDX] int NOT NULL,
    [DISTTYPE] smallint NOT NULL,
    [CHANGED] tinyint NOT NULL,
    [USERID] char(15) NOT NULL,
    [PSTGSTUS] smallint NOT NULL,
    [VENDORID] char(15) NOT NULL,
    [TRXSORCE] char(13) NOT NULL,
    [PSTGDATE] datetime NOT NULL,
    [INTERID] char(5) NOT NULL,
    [CURNCYID] char(15) NOT NULL,
    [CURRNIDX] smallint NOT NULL,
    [ORCRDAMT] decimal(19,5) NOT NULL,
    [ORDBTAMT] decimal(19,5) NOT NULL,
    [APTVCHNM] char(21) NOT NULL,
    [APTODCTY] smallint NOT NULL,
    [SPCLDIST] smallint NOT NULL,
    [DistRef] char(31) NOT NULL,
    [RATETPID] char(15) NOT NULL,
    [EXGTBLID] char(15) NOT NULL,
    [XCHGRATE] decimal(19,7) NOT NULL,
    [EXCHDATE] datetime NOT NULL,
    [TIME1] datetime NOT NULL,
    [RTCLCMTD] smallint NOT NULL,
    [DECPLACS] smallint NOT NULL,
    [EXPNDATE] datetime NOT NULL,
    [ICCURRID] char(15) NOT NULL,
    [ICCURRIX] smallint NOT NULL,
    [DENXRATE] decimal(19,7) NOT NULL,
    [MCTRXSTT] smallint NOT NULL,
    [CorrespondingUnit] char(5) NOT NULL,
    [DEX_ROW_ID] int IDENTITY(1,1) NOT NULL,
    CONSTRAINT [PK_PM10100] PRIMARY KEY ([VCHRNMBR], [DSTSQNUM], [CNTRLTYP], [APTVCHNM], [SPCLDIST])
)
GO

-- POP10306
CREATE TABLE [dbo].[POP10306] (
    [POPRCTNM] char(17) NOT NULL,
    [User_Defined_List01] char(31) NOT NULL,
    [User_Defined_List02] char(31) NOT NULL,
    [User_Defined_List03] char(31) NOT NULL,
    [User_Defined_List04] char(31) NOT NULL,
    [User_Defined_List05] char(31) NOT NULL,
    [User_Defined_Text01] char(31) NOT NULL,
    [User_Defined_Text02] char(31) NOT NULL,
    [User_Defined_Text03] char(31) NOT NULL,
    [User_Defined_Text04] char(31) NOT NULL,
    [User_Defined_Text05] char(31) NOT NULL,
    [User_Defined_Text06] char(31) NOT NULL,
    [User_Defined_Text07] char(31) NOT NULL,
    [User_Defined_Text08] char(31) NOT NULL,
    [User_Defined_Text09] char(31) NOT NULL,
    [User_Defined_Text10] char(31) NOT NULL,
    [User_Defined_Date01] datetime NOT NULL,
    [User_Defined_Date02] datetime NOT NULL,
    [User_Defined_Date03] datetime NOT NULL,
    [User_Defined_Date04] datetime NOT NULL,
    [User_Defined_Date05] datetime NOT NULL,
    [User_Defined_Date06] datetime NOT NULL,
    [User_Defined_Date07] datetime NOT NULL,
    [User_Defined_Date08] datetime NOT NULL,
    [User_Defined_Date09] datetime NOT NULL,
    [User_Defined_Date10] datetime NOT NULL,
    [User_Defined_Date11] datetime NOT NULL,
    [User_Defined_Date12] datetime NOT NULL,
    [User_Defined_Date13] datetime NOT NULL,
    [User_Defined_Date14] datetime NOT NULL,
    [User_Defined_Date15] datetime NOT NULL,
    [User_Defined_Date16] datetime NOT NULL,
    [User_Defined_Date17] datetime NOT NULL,
    [User_Defined_Date18] datetime NOT NULL,
    [User_Defined_Date19] datetime NOT NULL,
    [User_Defined_Date20] datetime NOT NULL,
    [DEX_ROW_ID] int IDENTITY(1,1) NOT NULL,
    CONSTRAINT [PK_POP10306] PRIMARY KEY ([POPRCTNM])
)
GO

-- SY01200
CREATE TABLE [dbo].[SY01200] (
    [Master_Type] char(3) NOT NULL,
    [Master_ID] char(31) NOT NULL,
    [ADRSCODE] char(15) NOT NULL,
    [INET1] char(201) NOT NULL,
    [INET2] char(201) NOT NULL,
    [INET3] char(201) NOT NULL,
    [INET4] char(201) NOT NULL,
    [INET5] char(201) NOT NULL,
    [INET6] char(201) NOT NULL,
    [INET7] char(201) NOT NULL,
    [INET8] char(201) NOT NULL,
    [Messenger_Address] char(201) NOT NULL,
    [DEX_ROW_TS] datetime NOT NULL,
    [DEX_ROW_ID] int IDENTITY(1,1) NOT NULL,
    [INETINFO] text NOT NULL,
    [EmailToAddress] text NOT NULL,
    [EmailCcAddress] text NOT NULL,
    [EmailBccAddress] text NOT NULL,
    CONSTRAINT [PK_SY01200] PRIMARY KEY ([Master_Type], [Master_ID], [ADRSCODE])
)
GO

-- Notes
CREATE TABLE [dbo].[SY03900] (
    [NOTEINDX] decimal(19,5) NOT NULL,
    [DATE1] datetime NOT NULL,
    [TIME1] datetime NOT NULL,
    [DEX_ROW_ID] int IDENTITY(1,1) NOT NULL,
    [TXTFIELD] text NOT NULL,
    CONSTRAINT [PK_SY03900] PRIMARY KEY ([NOTEINDX])
)
GO


-- Tables of the requisition classes written from their callers.
-- RequisitionInternalComment
CREATE TABLE [dbo].[eDM_RequisitionInternalComments] (
    [eDM_Requisition_ID] nvarchar(21) NOT NULL,
    [CommentID] int NOT NULL,
    [USERID] nvarchar(15) NOT NULL,
    [DateTimeEntered] datetime NOT NULL,
    [Autogenerated] bit NOT NULL,
    [Note] nvarchar(500) NULL,
    CONSTRAINT [PK_eDM_RequisitionInternalComments] PRIMARY KEY ([eDM_Requisition_ID], [CommentID]),
    CONSTRAINT [FK_eDM_RequisitionInternalComments_eDM10400] FOREIGN KEY ([eDM_Requisition_ID]) REFERENCES [dbo].[eDM10400] ([eDM_Requisition_ID]) ON DELETE CASCADE
)
GO

-- RequisitionsAttachment
CREATE TABLE [dbo].[eDM_RequisitionsAttachments] (
    [FILEGUID] uniqueidentifier NOT NULL,
    [eDM_Requisition_ID] varchar(21) NOT NULL,
    [ORD] int NOT NULL,
    [FileName] varchar(255) NOT NULL,
    [Description] varchar(255) NOT NULL,
    [Path] varchar(255) NOT NULL,
    [Extension] varchar(50) NOT NULL,
    CONSTRAINT [PK_eDM_RequisitionsAttachments] PRIMARY KEY ([FILEGUID])
)
GO

-- RequisitionsPOPLink
CREATE TABLE [dbo].[eDM_RequisitionsPOPLink] (
    [eDM_Requisition_ID] varchar(21) NOT NULL,
    [Requisition_ORD] int NOT NULL,
    [PONUMBER] varchar(17) NOT NULL,
    [eDM_POP_Purch_No] varchar(17) NULL,
    [IntegrationTimestamp] datetime NOT NULL,
    CONSTRAINT [PK_eDM_RequisitionsPOPLink] PRIMARY KEY ([eDM_Requisition_ID], [Requisition_ORD])
)
GO

-- RequisitionsSetupBudget
CREATE TABLE [dbo].[eDM_RequisitionsBudgets] (
    [setupID] int NOT NULL,
    [INTERID] nvarchar(5) NOT NULL,
    [BUDGETID] char(15) NULL,
    CONSTRAINT [PK_eDM_RequisitionsBudgets] PRIMARY KEY ([setupID], [INTERID])
)
GO

-- MailSetup (the class maps no column; the table keeps the row number every table of the
-- database has)
CREATE TABLE [dbo].[eDM_MailSetup] (
    [DEX_ROW_ID] int IDENTITY(1,1) NOT NULL
)
GO

-- The company's multicurrency setup, read by the procedure eDM_sp_GetFunctionalCurrency (no
-- class maps it)
CREATE TABLE [dbo].[MC40000] (
    [FUNLCURR] char(15) NOT NULL,
    [DEX_ROW_ID] int IDENTITY(1,1) NOT NULL
)
GO

-- Tables of the invoice, expense and sign-in classes written from their callers.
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

-- Tables of the sales and query definition classes written from their callers.
-- eDMQuery (mproveAnalytics.eDMQuery: the header of a user's saved query)
CREATE TABLE [dbo].[eDMQuery] (
    [USERID] char(15) NOT NULL,
    [QueryName] char(50) NOT NULL,
    [QueryObject] char(5) NOT NULL,
    [ID] int IDENTITY(1,1) NOT NULL,
    [Description] varchar(255) NOT NULL DEFAULT '',
    [DataSourceURL] varchar(255) NOT NULL DEFAULT '',
    [WebServiceURL] varchar(255) NOT NULL DEFAULT '',
    [Database] varchar(255) NOT NULL DEFAULT '',
    [Parameters] varchar(255) NOT NULL DEFAULT '',
    [ParameterTypes] varchar(255) NOT NULL DEFAULT '',
    [Logic] varchar(255) NOT NULL DEFAULT '',
    [DataKey] varchar(255) NOT NULL DEFAULT '',
    [DataIdKey] varchar(255) NOT NULL DEFAULT '',
    [TABLENAME] varchar(255) NOT NULL DEFAULT '',
    [ReportPath] varchar(255) NOT NULL DEFAULT '',
    [Particulars] varchar(255) NOT NULL DEFAULT '',
    [Departments] varchar(255) NOT NULL DEFAULT '',
    [Vendors] varchar(255) NOT NULL DEFAULT '',
    [DocumentType] varchar(255) NOT NULL DEFAULT '',
    [TransactionTypes] varchar(255) NOT NULL DEFAULT '',
    [Statuses] varchar(255) NOT NULL DEFAULT '',
    [PostingStatuses] varchar(255) NOT NULL DEFAULT '',
    [RowLimit] int NOT NULL DEFAULT 0,
    [CalculationTime] int NOT NULL DEFAULT 0,
    [SERIAL_NO] int NOT NULL DEFAULT 0,
    [IsCalculation] bit NOT NULL DEFAULT 0,
    [IsDataReturned] bit NOT NULL DEFAULT 0,
    [IsCosting] bit NOT NULL DEFAULT 0,
    [IsTemplate] bit NOT NULL DEFAULT 0,
    [PostImagewithTransaction] bit NOT NULL DEFAULT 0,
    [ShowTransactions] bit NOT NULL DEFAULT 0,
    [ShowImages] bit NOT NULL DEFAULT 0,
    CONSTRAINT [PK_eDMQuery] PRIMARY KEY ([USERID], [QueryName])
)
GO

-- eDMQueryDetails (mproveAnalytics.eDMQueryDetails: the lines of a user's saved query)
CREATE TABLE [dbo].[eDMQueryDetails] (
    [USERID] char(15) NOT NULL,
    [QueryName] char(50) NOT NULL,
    [LineNumber] smallint NOT NULL,
    [FieldName] varchar(100) NULL,
    [QueryType] smallint NOT NULL,
    [QueryOperation] smallint NOT NULL,
    [LinkOperation] smallint NOT NULL,
    [FromDate] datetime NOT NULL,
    [ToDate] datetime NOT NULL,
    [FromDecimal] decimal(19,5) NOT NULL,
    [ToDecimal] decimal(19,5) NOT NULL,
    [FromString] varchar(255) NULL,
    [ToString] varchar(255) NULL,
    CONSTRAINT [PK_eDMQueryDetails] PRIMARY KEY ([USERID], [QueryName], [LineNumber])
)
GO

-- eDM00044 (StoredEmailsSales: sales e-mails waiting to be sent)
CREATE TABLE [dbo].[eDM00044] (
    [eDM_User_ID] char(15) NOT NULL,
    [eDM_Sales_ID] char(21) NOT NULL,
    [USERID] char(15) NOT NULL,
    [INTERID] char(5) NOT NULL,
    [eDM_Email_Type] char(13) NOT NULL,
    CONSTRAINT [PK_eDM00044] PRIMARY KEY ([eDM_User_ID], [eDM_Sales_ID], [eDM_Email_Type])
)
GO

-- GL00200: the ledger's budget master (only the columns eDM_sp_GetCompanyBudgets reads)
CREATE TABLE [dbo].[GL00200] (
    [BUDGETID] char(15) NOT NULL,
    [BUDCOMNT] char(31) NOT NULL DEFAULT '',
    CONSTRAINT [PK_GL00200] PRIMARY KEY ([BUDGETID])
)
GO

-- The expense attachments' files where the image back end keeps them in the company's database
-- (Utils/FilestreamHelper, back ends 3 and 7)
CREATE TABLE [dbo].[eDM_ExpenseFiles] (
    [FILEGUID] uniqueidentifier NOT NULL,
    [eDM_Expense_ID] nvarchar(21) NOT NULL,
    [ORD] int NOT NULL,
    [Extension] nvarchar(10) NOT NULL,
    [USERID] nvarchar(15) NOT NULL,
    [FileData] varbinary(max) NOT NULL,
    CONSTRAINT [PK_eDM_ExpenseFiles] PRIMARY KEY ([FILEGUID])
)
GO

-- eDM_AnalyticsQuery: each user's documents that the analytics pages (Reports/Analytics.aspx) list:
-- the requisitions, expenses and sales the user created (Role Creator) or has an approval step of
-- (Approver), and the invoices of the user's approval history
CREATE VIEW [dbo].[eDM_AnalyticsQuery] AS
SELECT h.[USERID], 'Creator' AS [Role], 'Requisition' AS [Document_Type], h.[eDM_Requisition_ID] AS [Document_Number], h.[INTERID] AS [Company],
       h.[DOCDATE] AS [Document_Date], h.[CURNCYID] AS [Currency], h.[ORSUBTOT] AS [Amount], h.[Status]
    FROM [dbo].[eDM10400] h
UNION ALL
SELECT DISTINCT a.[USERID], 'Approver', 'Requisition', h.[eDM_Requisition_ID], h.[INTERID], h.[DOCDATE], h.[CURNCYID], h.[ORSUBTOT], h.[Status]
    FROM [dbo].[eDM10402] a JOIN [dbo].[eDM10400] h ON h.[eDM_Requisition_ID] = a.[eDM_Requisition_ID]
UNION ALL
SELECT h.[USERID], 'Creator', 'Expense', h.[eDM_Expense_ID], h.[INTERID], h.[DOCDATE], h.[CURNCYID], h.[ORSUBTOT], h.[Status]
    FROM [dbo].[eDM10600] h
UNION ALL
SELECT DISTINCT a.[USERID], 'Approver', 'Expense', h.[eDM_Expense_ID], h.[INTERID], h.[DOCDATE], h.[CURNCYID], h.[ORSUBTOT], h.[Status]
    FROM [dbo].[eDM10602] a JOIN [dbo].[eDM10600] h ON h.[eDM_Expense_ID] = a.[eDM_Expense_ID]
UNION ALL
SELECT h.[USERID], 'Creator', 'Sale', h.[eDM_Sales_ID], h.[INTERID], h.[DOCDATE], h.[CURNCYID], h.[ORSUBTOT], h.[Status]
    FROM [dbo].[eDM10300] h
UNION ALL
SELECT DISTINCT a.[USERID], 'Approver', 'Sale', h.[eDM_Sales_ID], h.[INTERID], h.[DOCDATE], h.[CURNCYID], h.[ORSUBTOT], h.[Status]
    FROM [dbo].[eDM10302] a JOIN [dbo].[eDM10300] h ON h.[eDM_Sales_ID] = a.[eDM_Sales_ID]
UNION ALL
SELECT [USERID], 'Approver', 'Invoice', [VCHRNMBR], [INTERID], [DOCDATE], [CURNCYID], [DOCAMNT], [Status]
    FROM [dbo].[InvoiceHistoryQuery]
GO

-- eDM_AnalyticsTotals: each user's number and amount of documents of each type (eDM_AnalyticsQuery)
CREATE VIEW [dbo].[eDM_AnalyticsTotals] AS
SELECT [USERID], [Document_Type], COUNT(*) AS [Documents], SUM([Amount]) AS [Amount]
    FROM [dbo].[eDM_AnalyticsQuery]
    GROUP BY [USERID], [Document_Type]
GO
