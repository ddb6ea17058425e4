-- Data to try the program with (loaded by the start script into a fresh database, after
-- 004_RequisitionsManagement/Database/Schema.sql). Tests make their own data.
--
-- The user DEMO logs in with the password "demo". eDM_Password holds the password as
-- LoginProcess.Encript writes it (hex text, here '3E212E2A'), in ASCII, zero-padded.

-- the company
INSERT INTO [dbo].[eDMCompanies] ([CMPANYID], [CMPNYNAM], [INTERID]) VALUES (1, 'Demo Company', 'DEMO')
GO

-- the user, and the company it works in
INSERT INTO [dbo].[eDM0001] ([USERID], [EMail], [INTERID], [eDM_Password], [eDM_Approver], [eDM_Password_Date], [eDM_Force_Password])
VALUES ('DEMO', 'demo@localhost', 'DEMO', CONVERT(binary(102), '3E212E2A'), 'DEMO', GETDATE(), 0)
INSERT INTO [dbo].[eDMUsers] ([USERID], [USERNAME], [EMail], [DefaultCompanyID], [PAUser]) VALUES ('DEMO', 'Demo User', 'demo@localhost', 'DEMO', 0)
INSERT INTO [dbo].[eDMUserCompanies] ([CMPANYID], [CMPNYNAM], [INTERID], [USERID]) VALUES (1, 'Demo Company', 'DEMO', 'DEMO')
INSERT INTO [dbo].[eDMCompaniesPerUser] ([USERID], [CMPANYID], [CMPNYNAM], [INTERID]) VALUES ('DEMO', 1, 'Demo Company', 'DEMO')
GO

-- set-up rows read at the start: web options (passwords expire after 90 days), main set-up (its
-- default user is the address the rejected-invoice mail goes to; the invoice mails' link is its prefix,
-- server, "/", main web location and "/": the program's address, up to MailSend's "PurchMgt/"), expense set-up (eDM_Admin_Final_Approval
-- 0: expenses get the expense administrator's final approval), the start screen (Home)
INSERT INTO [dbo].[eDM00201] ([UNIQKEY], [eDM_Enable_Add_Account], [eDM_Force_Resubmit], [eDM_Show_Admin_in_Web], [eDM_Force_Password], [eDM_Password_Time],
    [eDM_Enable_Rules], [eDM_Enable_Rule_Rebuild], [eDM_Holiday_Option], [eDM_Windows_Auth],
    [eDM_Target_Approval_1], [eDM_Target_Approval_2], [eDM_Target_Approval_3], [eDM_Target_Approval_4], [eDM_Target_Approval_5])
VALUES ('1', 0, 0, 1, 0, 90, 0, 0, 0, 0, 0, 0, 0, 0, 0)
INSERT INTO [dbo].[eDM0005] ([UNIQKEY], [eDM_Server_Location], [USERID], [eDM_Web_Site_Location], [eDM_Default_User], [eDM_Main_Web_Location],
    [IRDOCStructure], [eDM_Force_Approval_RG], [eDM_Summarize_Accruals_R], [eDM_Ignore_Scanned_RG], [eDM_Image_Type])
VALUES ('1', '127.0.0.1:8080', 'DEMO', 'http://127.0.0.1:8080/', 'demo@localhost', 'PurchMgt', 0, 0, 0, 0, 0)
INSERT INTO [dbo].[eDME0007] ([UNIQKEY], [eDM_Admin_Final_Approval], [eDM_Line_Level_Rejection], [eDM_Import_Expenses_Into]) VALUES ('1', 0, 0, 0)
INSERT INTO [dbo].[eDMFormOptions] ([ID], [NAME]) VALUES (1, 'ApprovalSummary')
INSERT INTO [dbo].[eDMFormOptions] ([ID], [NAME]) VALUES (2, 'Home')
INSERT INTO [dbo].[eDM40005] ([USERID], [INTERID], [eDM_Screen_Option]) VALUES ('DEMO', 'DEMO', 2)
GO

-- read at sign-in: the company's modules (invoices, requisitions, expenses, sales on), the
-- user's modules (1 invoices, 2 requisitions, 3 expenses, 4 sales), the market place on
-- (Requisitions -> Market place), proxy login on (the layout's "Work as": DEMO for APPROVER, eDMP0001 below)
INSERT INTO [dbo].[eDM00054] ([eDMOption], [eDMInvoiceOption], [eDMExpenseOption], [eDMSalesOption], [eDMMarketPlaceOption], [eDMTimesheetOption],
    [eDMSalesMapping], [eDM_Show_Receipts], [eDM_Cancel_PO], [eDM_Cancel_Incomplete], [eDM_Cancel_Incomplete_Op], [eDM_Pick_Approver], [eDM_Site_Restriction])
VALUES (1, 1, 1, 1, 1, 0, 0, 0, 0, 0, 0, 0, 0)
INSERT INTO [dbo].[eDM60210] ([USERID], [MODULEID]) VALUES ('DEMO', 1)
INSERT INTO [dbo].[eDM60210] ([USERID], [MODULEID]) VALUES ('DEMO', 2)
INSERT INTO [dbo].[eDM60210] ([USERID], [MODULEID]) VALUES ('DEMO', 3)
INSERT INTO [dbo].[eDM60210] ([USERID], [MODULEID]) VALUES ('DEMO', 4)
INSERT INTO [dbo].[eDM00081] ([eDM_Allow_ProxyLogin]) VALUES (1)
GO

-- the mail set-up row of each kind of workflow e-mail (EmailSetupType: 1 approval, 2 rejection,
-- 3 purchase order, 4 requisition, 5 expense, 6 sale), all through the SMTP stand-in that run.sh
-- starts (the port is Web.config's system.net/mailSettings); eDM_Mail_Footer is the From address
-- (the mail administration shows and saves it so). A requisition's, expense's or sale's every
-- notification (to approve, rejected, in query, approved, an error) takes its type's row: the
-- subject goes before "<document> <number>", the text before the details of a notification to
-- approve or of an error (the others' text is the approval procedure's message). The approval text
-- (type 1) comes before the approver's name, trimmed: "&nbsp;" keeps the name apart in the HTML body
INSERT INTO [dbo].[EmailSetup] ([DOCTYPE], [EmailSubject], [EmailBody], [eDM_Email_Type], [eDM_Email_Prefix], [eDM_Mail_Server],
    [eDM_Mail_Port], [eDM_Mail_Domain], [eDM_Mail_Footer], [eDM_USERNAME], [PASSWORD], [eDM_Use_Def_Cred])
VALUES (1, 'Approved', 'The following documents have been approved by&nbsp;', 'Direct', 'http://', '127.0.0.1', 2525, '', 'edm@localhost', '', '', 0),
    (2, 'Rejected', 'The following documents have been rejected from approval', 'Direct', 'http://', '127.0.0.1', 2525, '', 'edm@localhost', '', '', 0),
    (3, 'Purchase order', 'Please find our purchase order attached.', 'Direct', 'http://', '127.0.0.1', 2525, '', 'edm@localhost', '', '', 0),
    (4, 'Approval workflow:', 'The requisition below needs your attention: it waits for your approval or, where an error is shown, it could not be sent to the ERP.', 'Direct', 'http://', '127.0.0.1', 2525, '', 'edm@localhost', '', '', 0),
    (5, 'Approval workflow:', 'The expense below needs your attention: it waits for your approval or, where an error is shown, it could not be sent to the ERP.', 'Direct', 'http://', '127.0.0.1', 2525, '', 'edm@localhost', '', '', 0),
    (6, 'Approval workflow:', 'The sale below needs your attention: it waits for your approval or, where an error is shown, it could not be sent to the ERP.', 'Direct', 'http://', '127.0.0.1', 2525, '', 'edm@localhost', '', '', 0)
GO

-- the document back end that the image screens use (SetupDM.eDMOption; 3: the document store that
-- run.sh serves, reached through the ConnectionDetails1.* settings of Web.config)
INSERT INTO [dbo].[SetupDM] ([eDMOption], [USERID], [PASSWORD], [eDM_UserDef_1], [eDM_UserDef_2]) VALUES (3, '', '', '', '')
GO

-- holidays (ManageHolidays): the company's currency, and a second approver of DEMO's list to stand
-- in for DEMO (password "demo" too; he works in company DEMO, whose documents he approves on the
-- lists DEMO and L1), with the list's header (eDM0003; type 1, as L1's below); DEMO may
-- also work as APPROVER (proxy login is on)
INSERT INTO [dbo].[eDM40002] ([INTERID], [CURNCYID], [CRNCYSYM]) VALUES ('DEMO', 'GBP', '£')
INSERT INTO [dbo].[eDM0001] ([USERID], [EMail], [INTERID], [eDM_Password], [eDM_Approver], [eDM_Password_Date], [eDM_Force_Password])
VALUES ('APPROVER', 'approver@localhost', 'DEMO', CONVERT(binary(102), '3E212E2A'), 'APPROVER', GETDATE(), 0)
INSERT INTO [dbo].[eDMUsers] ([USERID], [USERNAME], [EMail], [DefaultCompanyID], [PAUser]) VALUES ('APPROVER', 'Approver', 'approver@localhost', 'DEMO', 0)
INSERT INTO [dbo].[eDMUserCompanies] ([CMPANYID], [CMPNYNAM], [INTERID], [USERID]) VALUES (1, 'Demo Company', 'DEMO', 'APPROVER')
INSERT INTO [dbo].[eDMCompaniesPerUser] ([USERID], [CMPANYID], [CMPNYNAM], [INTERID]) VALUES ('APPROVER', 1, 'Demo Company', 'DEMO')
INSERT INTO [dbo].[eDM0002] ([eDM_List_ID], [eDM_List_Order], [USERID], [Ord_Line]) VALUES ('DEMO', 1, 'DEMO', 1)
INSERT INTO [dbo].[eDM0002] ([eDM_List_ID], [eDM_List_Order], [USERID], [Ord_Line]) VALUES ('DEMO', 2, 'APPROVER', 1)
INSERT INTO [dbo].[eDM0003] ([eDM_List_ID], [DSCRIPTN], [eDM_Requirements_List_ID], [eDM_List_Type]) VALUES ('DEMO', 'Demo''s approvers', '', 1)
INSERT INTO [dbo].[eDMP0001] ([USERID], [ImpersonatedUserId], [USERDATE], [eDMInvoiceOption], [eDMOption], [eDMExpenseOption], [eDMSalesOption], [eDM_Show_Receipts], [STRTDATE], [ENDDATE])
VALUES ('DEMO', 'APPROVER', GETDATE(), 1, 1, 1, 1, 0, GETDATE(), '2099-12-31')

-- the settings rows of the admin screens (RequisitionAdmin, ExpenseAdmin, SalesAdmin, InvoiceAdmin:
-- every column shown) and a budget of the ledger that RequisitionAdmin offers
INSERT INTO [dbo].[eDM_RequisitionsSetup] ([DisplayDescription], [DisplayItemNumber], [DisplayVendorName], [DisplayVendorID], [DisplayRequiredBy], [DisplaySiteID], [DisplayGLCode], [DisplayGLDesc], [DisplayProjectNumber], [DisplayProjectName], [DisplayCostCategory], [DisplayCurrency], [DisplayQuantity], [DisplayUnitOfMeasure], [DisplayUnitPrice], [DisplayTotalPrice], [DisplayBudgetAmount], [DisplayTaxAmount], [BudgetCheckActive], [BudgetOverrideActive], [AutoEmailPOToVendor], [ApproveAllActive], [ReceiveAllActive], [UseItemStandardCost], [AllowCostOverride])
VALUES (1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1)
INSERT INTO [dbo].[eDM_ExpensesSetup] ([DisplayDescription], [DisplayExpenseDate], [DisplayExpenseType], [DisplayHasRcpt], [DisplayMileage], [DisplayExchangeRate], [DisplayGLCode], [DisplayGLDesc], [DisplayProjectNumber], [DisplayProjectName], [DisplayCostCategory], [DisplayCurrency], [DisplayBillable], [DisplayReimburse], [DisplayCustomer], [DisplayExpenseTotal], [DisplayBudgetAmount], [DisplayTaxAmount], [DisplayAACode], [BudgetCheckActive], [BudgetOverrideActive], [AutoEmail], [ApproveAllActive])
VALUES (1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1)
INSERT INTO [dbo].[eDM_SalesSetup] ([DisplayDescription], [DisplayItemNumber], [DisplayComment], [DisplaySiteID], [DisplayGLCode], [DisplayGLDesc], [DisplayProjectNumber], [DisplayProjectName], [DisplayCostCategory], [DisplayCurrency], [DisplayQuantity], [DisplayUnitOfMeasure], [DisplayUnitPrice], [DisplayTotalPrice], [DisplayTaxAmount], [AutoEmailSOP], [ApproveAllActive], [UseItemStandardCost], [AllowCostOverride], [SaleDocumentID])
VALUES (1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 'STDORD')
INSERT INTO [dbo].[eDM00016] ([UNIQKEY], [eDM_Display_Vendor_Name], [eDM_Display_Vendor_ID], [eDM_Display_DocNo], [eDM_Display_DocAmnt], [eDM_Display_DocDate], [eDM_Display_DueDate], [eDM_Display_Description], [eDM_Display_PO_No], [eDM_Display_Currency], [eDM_Display_VchrNo], [eDM_Display_DocType], [eDM_Display_GLCode], [eDM_Display_GLDesc], [eDM_Display_Company], [eDM_Display_BudgetAmount], [eDM_Display_TaxAmount], [eDM_Label_Vendor_Name], [eDM_Label_Vendor_ID], [eDM_Label_DocNo], [eDM_Label_DocAmnt], [eDM_Label_DocDate], [eDM_Label_DueDate], [eDM_Label_Description], [eDM_Label_PO_No], [eDM_Label_Currency], [eDM_Label_VchrNo], [eDM_Label_DocType], [eDM_Label_GLCode], [eDM_Label_GLDesc], [eDM_Label_Company], [eDM_Label_BudgetAmount], [eDM_Label_TaxAmount], [eDM_ApproveAllActive], [eDM_DefaultScreen])
VALUES ('1', 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', 1, 0)
INSERT INTO [dbo].[GL00200] ([BUDGETID], [BUDCOMNT]) VALUES ('B2025', 'Budget 2025')
-- the users' own settings in their default company DEMO (RequisitionUserSetup, ExpenseUserSetup,
-- SalesUserSetup, InvoiceUserSetup; the lists read their sort: by number), type 1, no default
-- account, project or cost category; BOB and APPROVER start on Home as DEMO does
INSERT INTO [dbo].[eDM40400] ([USERID], [INTERID], [ADRSCODE], [ACTINDX], [PAPROJNUMBER], [PACOSTCATID], [DOCTYPE], [SORTTYPE], [DeliveryAddress])
VALUES ('DEMO', 'DEMO', '', 0, '', '', 1, 1, 'MAIN'), ('BOB', 'DEMO', '', 0, '', '', 1, 1, 'MAIN'), ('APPROVER', 'DEMO', '', 0, '', '', 1, 1, 'MAIN')
INSERT INTO [dbo].[eDM40600] ([USERID], [INTERID], [PAPROJNUMBER], [PACOSTCATID], [DOCTYPE], [SORTTYPE])
VALUES ('DEMO', 'DEMO', '', '', 1, 0), ('BOB', 'DEMO', '', '', 1, 0), ('APPROVER', 'DEMO', '', '', 1, 0)
INSERT INTO [dbo].[eDM40300] ([USERID], [INTERID], [ADRSCODE], [ACTINDX], [PAPROJNUMBER], [PACOSTCATID], [DOCTYPE], [SORTTYPE])
VALUES ('DEMO', 'DEMO', '', 0, '', '', 1, 1), ('BOB', 'DEMO', '', 0, '', '', 1, 1), ('APPROVER', 'DEMO', '', 0, '', '', 1, 1)
INSERT INTO [dbo].[eDM40005] ([USERID], [INTERID], [eDM_Screen_Option]) VALUES ('BOB', 'DEMO', 2), ('APPROVER', 'DEMO', 2)
GO

-- the column headers of the requisition (SERIES 20) and invoice (SERIES 4) lists, as the admin
-- screens' Header pages edit them
INSERT INTO [dbo].[eDM_QueryColumn_ForHdrDisplay] ([ColumnName], [Visible], [Position], [DisplayLabel], [SERIES])
VALUES ('RequisitionNo', 1, 1, 'Requisition No', 20),
    ('CreditorName', 1, 2, 'Creditor Name', 20),
    ('ItemNumber', 1, 3, 'Item Number', 20),
    ('GLDescription', 1, 4, 'GL Description', 20),
    ('Requestor', 1, 5, 'Requestor', 20),
    ('CompanyID', 1, 6, 'CompanyID', 20),
    ('CompanyName', 1, 7, 'Company Name', 20),
    ('DateReq', 1, 8, 'Date Req', 20),
    ('Currency', 1, 9, 'Currency', 20),
    ('TotalCost', 1, 10, 'Total Cost', 20),
    ('CreditorID', 1, 11, 'CreditorID', 20),
    ('ItemDescription', 1, 12, 'Item Description', 20),
    ('GLCode', 1, 13, 'GL Code', 20),
    ('Approve', 1, 14, 'Approve', 20),
    ('Reject', 1, 15, 'Reject', 20),
    ('DecPlacesCurr', 1, 16, 'Dec Places Curr', 20),
    ('AttachmentURL', 1, 17, 'AttachmentURL', 20),
    ('CommentCnt', 1, 18, 'Comment Cnt', 20),
    ('VoucherNo', 1, 1, 'Voucher No', 4),
    ('CreditorName', 1, 2, 'Creditor Name', 4),
    ('DocNo', 1, 3, 'Doc No', 4),
    ('GLDescription', 1, 4, 'GL Description', 4),
    ('CompanyID', 1, 5, 'CompanyID', 4),
    ('CompanyName', 1, 6, 'Company Name', 4),
    ('DocDate', 1, 7, 'Doc Date', 4),
    ('Currency', 1, 8, 'Currency', 4),
    ('TotalCost', 1, 9, 'Total Cost', 4),
    ('CreditorID', 1, 10, 'CreditorID', 4),
    ('GLCode', 1, 11, 'GL Code', 4),
    ('Approve', 1, 12, 'Approve', 4),
    ('Reject', 1, 13, 'Reject', 4),
    ('DecPlacesCurr', 1, 14, 'Dec Places Curr', 4),
    ('CommentCnt', 1, 15, 'Comment Cnt', 4)
-- the sales screens: the approval statuses and sales types they name, DEMO's sale in approval
-- (SAL-TRY1), a sale of BOB waiting for DEMO's approval (SAL-TRY2), and a sale DEMO approved that
-- is posted as sales document SOPTRY1 (SAL-TRY3); their lines are of site MAIN in unit EA (the item
-- search copies them); the labels of a sale's user-defined fields (SOP40000: three lists, two dates,
-- five texts, as UserDefined shows them)
INSERT INTO [dbo].[eDMRequisitionApprovalsStatuses] ([RequisitionApprovalStatusID], [RequisitionApprovalStatusName]) VALUES (0, 'New')
INSERT INTO [dbo].[eDMRequisitionApprovalsStatuses] ([RequisitionApprovalStatusID], [RequisitionApprovalStatusName]) VALUES (1, 'Saved')
INSERT INTO [dbo].[eDMRequisitionApprovalsStatuses] ([RequisitionApprovalStatusID], [RequisitionApprovalStatusName]) VALUES (2, 'Submitted')
INSERT INTO [dbo].[eDMRequisitionApprovalsStatuses] ([RequisitionApprovalStatusID], [RequisitionApprovalStatusName]) VALUES (3, 'In process')
INSERT INTO [dbo].[eDMRequisitionApprovalsStatuses] ([RequisitionApprovalStatusID], [RequisitionApprovalStatusName]) VALUES (4, 'Processed')
INSERT INTO [dbo].[eDMRequisitionApprovalsStatuses] ([RequisitionApprovalStatusID], [RequisitionApprovalStatusName]) VALUES (5, 'Approved')
INSERT INTO [dbo].[eDMRequisitionApprovalsStatuses] ([RequisitionApprovalStatusID], [RequisitionApprovalStatusName]) VALUES (6, 'On hold')
INSERT INTO [dbo].[eDMSalesTypes] ([SalesTypeID], [SalesTypeName]) VALUES (1, 'Order')
INSERT INTO [dbo].[eDMSalesTypes] ([SalesTypeID], [SalesTypeName]) VALUES (2, 'Invoice')
INSERT INTO [dbo].[eDM10300] ([eDM_Sales_ID], [DOCTYPE], [CUSTNMBR], [CURNCYID], [CSTPONBR], [DOCDATE], [DUEDATE], [GLPOSTDT], [SUBTOTAL], [ORSUBTOT], [Status], [INTERID], [USERID]) VALUES ('SAL-TRY1', 1, 'CUST1', 'GBP', 'PO-1', '2026-12-01', '2026-12-31', '2026-12-01', 120, 120, 3, 'DEMO', 'DEMO')
INSERT INTO [dbo].[eDM10300] ([eDM_Sales_ID], [DOCTYPE], [CUSTNMBR], [CURNCYID], [CSTPONBR], [DOCDATE], [DUEDATE], [GLPOSTDT], [SUBTOTAL], [ORSUBTOT], [Status], [INTERID], [USERID]) VALUES ('SAL-TRY2', 1, 'CUST1', 'GBP', 'PO-2', '2026-12-02', '2026-12-31', '2026-12-02', 80, 80, 3, 'DEMO', 'BOB')
INSERT INTO [dbo].[eDM10300] ([eDM_Sales_ID], [DOCTYPE], [CUSTNMBR], [CURNCYID], [CSTPONBR], [DOCDATE], [DUEDATE], [GLPOSTDT], [SUBTOTAL], [ORSUBTOT], [Status], [INTERID], [USERID]) VALUES ('SAL-TRY3', 1, 'CUST1', 'GBP', 'PO-3', '2026-11-20', '2026-12-20', '2026-11-20', 60, 60, 4, 'DEMO', 'BOB')
INSERT INTO [dbo].[eDM10301] ([eDM_Sales_ID], [ORD], [ITEMNMBR], [ITEMDESC], [CURNCYID], [QUANTITY], [EXTDCOST], [OREXTCST], [UNITCOST], [ACTINDX], [LOCNCODE], [UOFM]) VALUES ('SAL-TRY2', 1, 'ITEM1', 'Widget', 'GBP', 2, 80, 80, 40, 1, 'MAIN', 'EA')
INSERT INTO [dbo].[eDM10301] ([eDM_Sales_ID], [ORD], [ITEMNMBR], [ITEMDESC], [CURNCYID], [QUANTITY], [EXTDCOST], [OREXTCST], [UNITCOST], [ACTINDX], [LOCNCODE], [UOFM]) VALUES ('SAL-TRY3', 1, 'ITEM1', 'Widget', 'GBP', 1, 60, 60, 60, 1, 'MAIN', 'EA')
INSERT INTO [dbo].[SOP40000] ([USRDFPR1], [USRDRPR2], [USRDRPR3], [USRDRPR4], [USRDRPR5], [USRDRPR6], [USRDRPR7], [USRDRPR8], [USRDRPR9], [USRDRP10])
VALUES ('Region', 'Sales channel', 'Priority', 'Delivery date', 'Follow-up date', 'Contact', 'Order source', 'Carrier', 'Reference', 'Note')
INSERT INTO [dbo].[eDM10302] ([eDM_Sales_ID], [ORD], [eDM_List_Order], [USERID], [eDM_List_ID], [eDM_Approval_Hold], [Status], [eDM_Received_Date], [eDM_Approval_Date], [ApprovalsOrder], [Requestor], [TotalPrice], [INTERID], [Approved], [Rejected], [Processed], [Visible]) VALUES ('SAL-TRY1', 1, 1, 'BOB', 'L1', 0, 3, '2026-12-01', '1900-01-01', 1, 'DEMO', 120, 'DEMO', 0, 0, 0, 1)
INSERT INTO [dbo].[eDM10302] ([eDM_Sales_ID], [ORD], [eDM_List_Order], [USERID], [eDM_List_ID], [eDM_Approval_Hold], [Status], [eDM_Received_Date], [eDM_Approval_Date], [ApprovalsOrder], [Requestor], [TotalPrice], [INTERID], [Approved], [Rejected], [Processed], [Visible]) VALUES ('SAL-TRY2', 1, 1, 'DEMO', 'L1', 0, 3, '2026-12-02', '1900-01-01', 1, 'BOB', 80, 'DEMO', 0, 0, 0, 1)
INSERT INTO [dbo].[eDM10302] ([eDM_Sales_ID], [ORD], [eDM_List_Order], [USERID], [eDM_List_ID], [eDM_Approval_Hold], [Status], [eDM_Received_Date], [eDM_Approval_Date], [ApprovalsOrder], [Requestor], [TotalPrice], [INTERID], [Approved], [Rejected], [Processed], [Visible]) VALUES ('SAL-TRY3', 1, 1, 'DEMO', 'L1', 0, 2, '2026-11-20', '2026-11-21', 1, 'BOB', 60, 'DEMO', 1, 0, 1, 0)
INSERT INTO [dbo].[eDM_SalesSOPLink] ([eDM_Sales_ID], [Sales_ORD], [SOPNUMBE], [SOP_ORD], [IntegrationTimestamp]) VALUES ('SAL-TRY3', 1, 'SOPTRY1', 1, '2026-11-21')
-- SOPTRY1's print rows, as the posting writes them (eDMSOPPrintReport a line, eDMSOPPrint the document)
INSERT INTO [dbo].[eDMSOPPrintReport] ([SOPNUMBE], [SOPTYPE], [DOCDATE], [DUEDATE], [CUSTNAME], [CSTPONBR], [CNTCPRSN], [LOCATNNM], [BillToADDRESS1], [BillToADDRESS2], [BillToADDRESS3], [BillToCITY], [BillToSTATE], [BillToZIPCODE], [BillToCOUNTRY], [CUSTNMBR], [ShipToName], [ShiptoADDRESS1], [ShiptoADDRESS2], [ShiptoADDRESS3], [ShiptoCITY], [ShiptoSTATE], [ShiptoZIPCODE], [ShiptoCOUNTRY], [SHIPMTHD], [PYMTRMID], [InterID], [LNITMSEQ], [ITEMNMBR], [ITEMDESC], [UOFM], [QUANTITY], [UNITPRCE], [XTNDPRC], [LineSHIPMTHD], [SUBTOTAL], [TRDISAMT], [FRTAMNT], [MISCAMNT], [TAXAMNT], [CRNCYSYM], [CURNCYID], [CMMTTEXTHDR], [USRTAB01], [USRTAB02], [USRTAB03], [USRDAT01], [USRDAT02], [USERDEF1], [USERDEF2], [USERDEF3], [USERDEF4], [USERDEF5], [UDF1], [UDF2], [UDF3], [UDF4], [UDF5], [ITMCLSCD], [BANKNAME], [BankADDRESS2], [BankADDRESS3], [BankCITY], [BankSTATE], [BankZIPCODE], [BankCOUNTRY], [EFTBankAcct], [BankIDNum], [IntlBankAcctNum], [VATRegCode], [BankUserDef1], [BankUserDef2]) VALUES ('SOPTRY1', 3, '2026-11-20', '2026-12-20', 'Acme Retail Ltd', 'PO-3', 'Ann Buyer', 'Demo Company', '1 High Street', '', '', 'Leeds', 'West Yorkshire', 'LS1 1AA', 'United Kingdom', 'CUST1', 'Acme Retail Ltd', '1 High Street', '', '', 'Leeds', 'West Yorkshire', 'LS1 1AA', 'United Kingdom', '', '', 'DEMO', 1, 'ITEM1', 'Widget', 'EA', 1, 60, 60, '', 60, 0, 0, 0, 0, '£', 'GBP', '', '', '', '', '1900-01-01', '1900-01-01', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '')
INSERT INTO [dbo].[eDMSOPPrint] ([SOPNUMBE], [SOPTYPE], [DOCDATE], [DUEDATE], [CUSTNAME], [CSTPONBR], [CNTCPRSN], [LOCATNNM], [BillToADDRESS1], [BillToADDRESS2], [BillToADDRESS3], [BillToCITY], [BillToSTATE], [BillToZIPCODE], [BillToCOUNTRY], [CUSTNMBR], [ShipToName], [ShiptoADDRESS1], [ShiptoADDRESS2], [ShiptoADDRESS3], [ShiptoCITY], [ShiptoSTATE], [ShiptoZIPCODE], [ShiptoCOUNTRY], [SHIPMTHD], [ShiptoTaxSchd], [PYMTRMID], [InterID], [SUBTOTAL], [TRDISAMT], [FRTAMNT], [MISCAMNT], [TAXAMNT], [CRNCYSYM], [CURNCYID], [CMMTTEXTHDR], [USRTAB01], [USRTAB02], [USRTAB03], [USRDAT01], [USRDAT02], [USERDEF1], [USERDEF2], [USERDEF3], [USERDEF4], [USERDEF5], [BANKNAME], [BankADDRESS1], [BankADDRESS2], [BankADDRESS3], [BankCITY], [BankSTATE], [BankZIPCODE], [BankCOUNTRY], [EFTBankAcct], [BankIDNum], [IntlBankAcctNum], [VATRegCode], [BankUserDef1], [BankUserDef2]) VALUES ('SOPTRY1', 3, '2026-11-20', '2026-12-20', 'Acme Retail Ltd', 'PO-3', 'Ann Buyer', 'Demo Company', '1 High Street', '', '', 'Leeds', 'West Yorkshire', 'LS1 1AA', 'United Kingdom', 'CUST1', 'Acme Retail Ltd', '1 High Street', '', '', 'Leeds', 'West Yorkshire', 'LS1 1AA', 'United Kingdom', '', '', '', 'DEMO', 60, 0, 0, 0, 0, '£', 'GBP', '', '', '', '', '1900-01-01', '1900-01-01', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '')
-- the sales set-up's document ID (STDORD above) with its next number, which a posted sale takes
INSERT INTO [dbo].[SOP40200] ([DOCID], [SOPTYPE], [SOPNUMBE]) VALUES ('STDORD', 2, 'ORD000001')
GO

-- the ERP's currencies: GBP the functional currency (MC40000) and EUR with its rate to GBP
-- (MC00100: functional amount = amount x rate)
INSERT INTO [dbo].[MC40000] ([FUNLCURR]) VALUES ('GBP')
INSERT INTO [dbo].[MC40200] ([CURNCYID], [CURRNIDX], [NOTEINDX], [CRNCYDSC], [CRNCYSYM], [CNYSYMAR_1], [CNYSYMAR_2], [CNYSYMAR_3], [CYSYMPLC], [INCLSPAC], [NEGSYMBL], [NGSMAMPC], [NEGSMPLC], [DECSYMBL], [DECPLCUR], [THOUSSYM], [CURTEXT_1], [CURTEXT_2], [CURTEXT_3], [ISOCURRC], [CURLNGID], [DEX_ROW_TS])
VALUES ('GBP', 1, 0, 'Pound Sterling', '£', 0, 0, 0, 0, 0, 0, 0, 0, 0, 2, 0, '', '', '', 'GBP', 0, '2025-01-01'),
    ('EUR', 2, 0, 'Euro', '€', 0, 0, 0, 0, 0, 0, 0, 0, 0, 2, 0, '', '', '', 'EUR', 0, '2025-01-01')
INSERT INTO [dbo].[MC00100] ([CURNCYID], [EXCHDATE], [XCHGRATE]) VALUES ('EUR', '2025-01-01', 0.85)
GO

-- the ERP's master data: a customer (CUST1, the try sales') and a vendor (V1), each with its
-- address and e-mail (SY01200), accounts, a site, an item with its price, units and vendor, the
-- VAT schedule of item, site, vendor and customer, an expense type, an analysis dimension with codes
INSERT INTO [dbo].[RM00101] ([CUSTNMBR], [CUSTNAME], [CUSTCLAS], [CNTCPRSN], [DUETYPE], [DUEDTDS], [ADRSCODE], [CURNCYID], [TAXSCHID], [SALSTERR], [INACTIVE])
VALUES ('CUST1', 'Acme Retail Ltd', '', 'Ann Buyer', 1, 30, 'PRIMARY', 'GBP', 'UKVAT', '', 0)
INSERT INTO [dbo].[RM00102] ([CUSTNMBR], [ADRSCODE], [ADDRESS1], [ADDRESS2], [ADDRESS3], [CITY], [STATE], [ZIP], [COUNTRY])
VALUES ('CUST1', 'PRIMARY', '1 High Street', '', '', 'Leeds', 'West Yorkshire', 'LS1 1AA', 'United Kingdom')
INSERT INTO [dbo].[PM00200] ([VENDORID], [VENDNAME], [VADDCDPR], [CURNCYID], [TAXSCHID], [VENDSTTS]) VALUES ('V1', 'Office Supplies Ltd', 'PRIMARY', 'GBP', 'UKVAT', 1)
INSERT INTO [dbo].[PM00300] ([VENDORID], [ADRSCODE], [ADDRESS1], [ADDRESS2], [ADDRESS3], [CITY], [STATE], [ZIPCODE], [COUNTRY])
VALUES ('V1', 'PRIMARY', '2 Mill Lane', '', '', 'York', 'North Yorkshire', 'YO1 1AA', 'United Kingdom')
INSERT INTO [dbo].[SY01200] ([Master_Type], [Master_ID], [ADRSCODE], [INET1], [INET2], [INET3], [INET4], [INET5], [INET6], [INET7], [INET8], [Messenger_Address], [DEX_ROW_TS], [INETINFO], [EmailToAddress], [EmailCcAddress], [EmailBccAddress])
VALUES ('VEN', 'V1', 'PRIMARY', 'orders@vendor.localhost', '', '', '', '', '', '', '', '', '2025-01-01', '', 'orders@vendor.localhost', '', ''),
    ('CUS', 'CUST1', 'PRIMARY', 'accounts@customer.localhost', '', '', '', '', '', '', '', '', '2025-01-01', '', 'accounts@customer.localhost', '', '')
INSERT INTO [dbo].[GL00100] ([ACTINDX], [ACTNUMST], [ACTDESCR], [ACTIVE])
VALUES (1, '000-4100-00', 'Sales', 1), (2, '000-6100-00', 'Stationery', 1), (3, '000-6200-00', 'Travel', 1),
    (4, '000-2100-00', 'Accounts Payable', 1), (5, '000-2200-00', 'VAT', 1)
INSERT INTO [dbo].[IV40700] ([LOCNCODE], [LOCNDSCR], [ADDRESS1], [ADDRESS2], [ADDRESS3], [CITY], [STATE], [ZIPCODE], [COUNTRY], [STAXSCHD])
VALUES ('MAIN', 'Main warehouse', '3 Dock Road', '', '', 'Hull', 'East Yorkshire', 'HU1 1AA', 'United Kingdom', 'UKVAT')
INSERT INTO [dbo].[IV00101] ([ITEMNMBR], [ITEMDESC], [ITEMTYPE], [DECPLQTY], [DECPLCUR], [STNDCOST], [CURRCOST], [ITMCLSCD], [UOMSCHDL], [PRCLEVEL], [PriceGroup], [SELNGUOM], [PRCHSUOM], [ITMTSHID], [INACTIVE])
VALUES ('ITEM1', 'Widget', 1, 2, 2, 40, 40, '', 'EACH', '', '', 'EA', 'EA', 'UKVAT', 0)
INSERT INTO [dbo].[IV00102] ([ITEMNMBR], [LOCNCODE], [PRIMVNDR]) VALUES ('ITEM1', 'MAIN', 'V1')
INSERT INTO [dbo].[IV00103] ([ITEMNMBR], [VENDORID], [CURNCYID], [Last_Originating_Cost]) VALUES ('ITEM1', 'V1', 'GBP', 40)
INSERT INTO [dbo].[IV40201] ([UOMSCHDL], [UOFM], [QTYBSUOM]) VALUES ('EACH', 'EA', 1), ('EACH', 'BOX', 10)
INSERT INTO [dbo].[TX00102] ([TAXSCHID], [TAXDTLID]) VALUES ('UKVAT', 'VAT20')
INSERT INTO [dbo].[TX00201] ([TAXDTLID], [TXDTLDSC], [TXDTLPCT], [TXDTLBSE], [TXDTLTYP], [ACTINDX]) VALUES ('VAT20', 'VAT 20%', 20, 3, 2, 5)
INSERT INTO [dbo].[eDME0002] ([eDM_ExpenseType_ID], [DSCRIPTN], [eDM_Hint], [eDM_Hint_Description], [eDM_Vatable], [eDM_NonReimbursable], [VENDORID], [eDM_Exp_Policy_Reinforce], [MAXAMOUNT], [eDM_AllowOverMax], [eDM_LimitToMax], [eDM_Expense_Mileage], [eDM_Milage_Extra_Person], [eDM_Expense_Neg_Amt], [ACTINDX], [TAXSCHID], [INACTIVE])
VALUES ('TRAVEL', 'Travel', 0, '', 1, 0, '', 0, 0, 1, 0, 0, 0, 0, 3, 'UKVAT', 0)
INSERT INTO [dbo].[AAG00400] ([aaTrxDimID], [aaTrxDim], [aaTrxDimDescr]) VALUES (1, 'DEPT', 'Department')
INSERT INTO [dbo].[AAG00401] ([aaTrxDimID], [aaTrxDimCodeID], [aaTrxDimCode], [aaTrxDimCodeDescr], [aaTrxDimCodeDescr2], [NOTEINDX], [INACTIVE])
VALUES (1, 1, 'SALES', 'Sales department', '', 0, 0), (1, 2, 'ADMIN', 'Administration', '', 0, 0)
GO

-- DEMO's approver limits (eDM40001: may add accounts to payables and purchasing invoices; APPROVER's,
-- which InvoiceAccounts reads for every invoice approver: may not), DEMO's
-- employee set-up (eDME0008, the expense administrator, who gives expenses their final approval;
-- its expenses post to the payables vendor V-DEMO), the company's expense set-up (eDME0001,
-- analysis off) and the requisition types (RequisitionUserSetup lists them; type 2, project based,
-- for project users only)
INSERT INTO [dbo].[eDM40001] ([USERID], [ALS_User_ID], [eDM_Enable_Add_AccountPM], [eDM_Enable_Add_AccountPO], [eDM_Enable_Add_AccountPA]) VALUES ('DEMO', '', 1, 1, 0), ('APPROVER', '', 0, 0, 0)
INSERT INTO [dbo].[eDME0008] ([USERID], [EMPLOYID], [eDM_Admin_User_CB], [eDM_Enable_Add_AccountEX], [eDM_Maximum_Mileage], [eDM_Payroll_User_ID], [VENDORID]) VALUES ('DEMO', 'DEMO', 1, 0, 0, '', 'V-DEMO')
INSERT INTO [dbo].[eDME0001] ([KEYNUMBR], [eDM_Mileage_UofM], [eDM_Multicurrency], [eDM_Analytical_Accountin], [eDM_AutoCreateCreditors]) VALUES (1, 0, 1, 0, 0)
INSERT INTO [dbo].[eDMRequisitionTypes] ([RequisitionTypeID], [RequisitionTypeName]) VALUES (1, 'Standard')
INSERT INTO [dbo].[eDMRequisitionTypes] ([RequisitionTypeID], [RequisitionTypeName]) VALUES (2, 'Project')
GO

-- BOB, who made the try documents (password "demo" too), and the approval list L1 they go
-- through: BOB, then DEMO, then APPROVER at the next list orders (a document BOB submits waits for
-- DEMO, then for APPROVER), with its header (eDM0003; type 1: the approval screens read the next
-- list's type only once this one is approved); BOB works in company DEMO with the requisition,
-- expense and sales modules, his expenses post to the payables vendor V-BOB (eDME0008) at the
-- mileage rate STD (eDME0004); a requisition (REQ-TRY1) and an expense (EXP-TRY1) of BOB in
-- approval (Status 3), each with a line and an open approval step of DEMO's (Status 0, visible)
INSERT INTO [dbo].[eDM0001] ([USERID], [EMail], [INTERID], [eDM_Password], [eDM_Approver], [eDM_Password_Date], [eDM_Force_Password])
VALUES ('BOB', 'bob@localhost', 'DEMO', CONVERT(binary(102), '3E212E2A'), 'BOB', GETDATE(), 0)
INSERT INTO [dbo].[eDMUsers] ([USERID], [USERNAME], [EMail], [DefaultCompanyID], [PAUser]) VALUES ('BOB', 'Bob Requester', 'bob@localhost', 'DEMO', 0)
INSERT INTO [dbo].[eDM0002] ([eDM_List_ID], [eDM_List_Order], [USERID], [Ord_Line]) VALUES ('L1', 0, 'BOB', 1)
INSERT INTO [dbo].[eDM0002] ([eDM_List_ID], [eDM_List_Order], [USERID], [Ord_Line]) VALUES ('L1', 1, 'DEMO', 1)
INSERT INTO [dbo].[eDM0002] ([eDM_List_ID], [eDM_List_Order], [USERID], [Ord_Line]) VALUES ('L1', 2, 'APPROVER', 1)
INSERT INTO [dbo].[eDM0003] ([eDM_List_ID], [DSCRIPTN], [eDM_Requirements_List_ID], [eDM_List_Type]) VALUES ('L1', 'Requesters', '', 1)
INSERT INTO [dbo].[eDMUserCompanies] ([CMPANYID], [CMPNYNAM], [INTERID], [USERID]) VALUES (1, 'Demo Company', 'DEMO', 'BOB')
INSERT INTO [dbo].[eDMCompaniesPerUser] ([USERID], [CMPANYID], [CMPNYNAM], [INTERID]) VALUES ('BOB', 1, 'Demo Company', 'DEMO')
INSERT INTO [dbo].[eDM60210] ([USERID], [MODULEID]) VALUES ('BOB', 2), ('BOB', 3), ('BOB', 4)
INSERT INTO [dbo].[eDME0008] ([USERID], [EMPLOYID], [eDM_Admin_User_CB], [eDM_Enable_Add_AccountEX], [eDM_Maximum_Mileage], [eDM_Payroll_User_ID], [VENDORID]) VALUES ('BOB', 'BOB', 0, 0, 0, '', 'V-BOB')
INSERT INTO [dbo].[eDME0004] ([USERID], [eDM_Mileage_Rate_ID]) VALUES ('BOB', 'STD')
INSERT INTO [dbo].[eDM10400] ([eDM_Requisition_ID], [DOCTYPE], [DOCDATE], [SUBTOTAL], [ORSUBTOT], [CURNCYID], [Status], [INTERID], [USERID], [TaxAmount], [OriginatingTaxAmount])
VALUES ('REQ-TRY1', 1, '2026-12-03', 80, 80, 'GBP', 3, 'DEMO', 'BOB', 16, 16)
INSERT INTO [dbo].[eDM10401] ([eDM_Requisition_ID], [ORD], [VENDORID], [VENDNAME], [ITEMNMBR], [ITEMDESC], [ACTINDX], [PAPROJNUMBER], [PACOSTCATID], [REQDATE], [LOCNCODE], [CURNCYID], [QUANTITY], [EXTDCOST], [OREXTCST], [UOFM], [UNITCOST], [DPCurrency], [DPCurrencyOriginating], [DPQuantity], [TaxAmount], [OriginatingTaxAmount], [ItemTaxScheduleID], [SiteTaxScheduleID])
VALUES ('REQ-TRY1', 1, 'V1', 'Office Supplies Ltd', 'ITEM1', 'Widget', 2, '', '', '2026-12-10', 'MAIN', 'GBP', 2, 80, 80, 'EA', 40, 2, 2, 2, 16, 16, 'UKVAT', 'UKVAT')
INSERT INTO [dbo].[eDM10402] ([eDM_Requisition_ID], [ORD], [eDM_List_Order], [USERID], [eDM_List_ID], [eDM_Approval_Hold], [Status], [eDM_Received_Date], [eDM_Approval_Date], [ApprovalsOrder], [Requestor], [TotalPrice], [INTERID], [Approved], [Rejected], [Processed], [Visible])
VALUES ('REQ-TRY1', 1, 1, 'DEMO', 'L1', 0, 0, '2026-12-03', '1900-01-01', 1, 'BOB', 80, 'DEMO', 0, 0, 0, 1)
INSERT INTO [dbo].[eDM10600] ([eDM_Expense_ID], [DOCTYPE], [DOCDATE], [SUBTOTAL], [ORSUBTOT], [CURNCYID], [Status], [INTERID], [USERID], [TaxAmount], [OriginatingTaxAmount])
VALUES ('EXP-TRY1', 1, '2026-12-03', 45, 45, 'GBP', 3, 'DEMO', 'BOB', 0, 0)
INSERT INTO [dbo].[eDM10601] ([eDM_Expense_ID], [ORD], [eDM_ExpenseType_ID], [EXPDATE], [HasReceipt], [Mileage], [MileRate], [ExtraPerson], [CURNCYID], [XCHGRATE], [eDM_Reimbursable], [eDM_Billable], [CUSTNMBR], [AA_Dim_Code], [AA_Analysis_Code], [PAPROJNUMBER], [PACOSTCATID], [DSCRIPTN], [ACTINDX], [EXTDCOST], [OREXTCST], [DPCurrency], [DPCurrencyOriginating], [TaxAmount], [OriginatingTaxAmount], [TaxDetail])
VALUES ('EXP-TRY1', 1, 'TRAVEL', '2026-12-02', 1, 0, 0, 0, 'GBP', 1, 1, 0, '', '', '', '', '', 'Train fare', 3, 45, 45, 2, 2, 0, 0, '')
INSERT INTO [dbo].[eDM10602] ([eDM_Expense_ID], [ORD], [eDM_List_Order], [USERID], [eDM_List_ID], [eDM_Approval_Hold], [Status], [eDM_Received_Date], [eDM_Approval_Date], [ApprovalsOrder], [Requestor], [TotalPrice], [INTERID], [Approved], [Rejected], [Processed], [Visible])
VALUES ('EXP-TRY1', 1, 1, 'DEMO', 'L1', 0, 0, '2026-12-03', '1900-01-01', 1, 'BOB', 45, 'DEMO', 0, 0, 0, 1)
GO

-- an invoice DEMO approved (VCH-TRY0: InvoiceHistoryQuery, eDM30004); the invoices waiting for
-- DEMO are batch BTRY1's, of company TWO (below: the approvers' list keeps a 3-letter company id)
INSERT INTO [dbo].[InvoiceHistoryQuery] ([ID], [VCHRNMBR], [DOCNUMBR], [VENDORID], [VENDNAME], [DOCDATE], [DUEDATE], [GL_Code], [GL_Desc], [MtchPO], [TRXDSCRN], [PORDNMBR], [CURNCYID], [DocumentType], [INTERID], [Company], [USERID], [Status], [eDM_Image_Exists], [eDM_Document_Path], [eDM_List_ID], [NOTEINDX], [BACHNUMB], [POSTEDDT], [PTDUSRID], [eDM_Count_Series], [DOCAMNT], [SERIES], [CommentAdded], [eDM_List_Order], [ORDOCAMT], [XCHGRATE], [DOCTYPE], [eDM_Approval_Date], [eDM_List_Type_DDL], [eDM_Message_Sent], [eDM_Received_Date], [paid])
VALUES ('VCH-TRY0_DEMO', 'VCH-TRY0', 'INV-TRY0', 'V1', 'Office Supplies Ltd', '2026-11-01', '2026-11-30', '000-6100-00', 'Stationery', 'N', 'Envelopes', '', 'GBP', 'Invoice', 'DEMO', 'Demo Company', 'DEMO', 2, 0, '', 'L1', 0, 'BTRY0', '1900-01-01', '', 1, 60, 4, 0, 1, 60, 1, 1, '2026-11-02', 0, 0, '2026-11-01', 0)
INSERT INTO [dbo].[eDM30004] ([DOCNUMBR], [VENDORID], [VCHRNMBR], [BACHNUMB], [DOCAMNT], [ORDOCAMT], [CURNCYID], [XCHGRATE], [DOCTYPE], [SERIES], [USERID], [Status], [eDM_List_ID], [eDM_List_Order], [POSTEDDT], [PTDUSRID], [eDM_Approval_Date], [eDM_Document_Path], [DOCDATE], [DUEDATE], [eDM_List_Type_DDL], [eDM_Count_Series], [eDMBrSort], [eDM_Image_Exists], [eDM_Message_Sent], [eDM_Received_Date], [TRXDSCRN], [PORDNMBR], [NOTEINDX])
VALUES ('INV-TRY0', 'V1', 'VCH-TRY0', 'BTRY0', 60, 60, 'GBP', 1, 1, 4, 'DEMO', 2, 'L1', 1, '1900-01-01', '', '2026-11-02', '', '2026-11-01', '2026-11-30', 0, '1', 0, 0, 0, '2026-11-01', 'Envelopes', '', 0)
GO

-- the analytics pages (Reports/Analytics.aspx: eDM_AnalyticsQuery, eDM_AnalyticsTotals): besides
-- the sale SAL-TRY1, the invoice VCH-TRY0 and the steps DEMO approves above, an expense of DEMO's
-- own (EXP-TRY9) that APPROVER approved and that went into the ERP (Status 4)
INSERT INTO [dbo].[eDM10600] ([eDM_Expense_ID], [DOCTYPE], [DOCDATE], [SUBTOTAL], [ORSUBTOT], [CURNCYID], [Status], [INTERID], [USERID], [TaxAmount], [OriginatingTaxAmount])
VALUES ('EXP-TRY9', 1, '2026-11-15', 30, 30, 'GBP', 4, 'DEMO', 'DEMO', 0, 0)
INSERT INTO [dbo].[eDM10601] ([eDM_Expense_ID], [ORD], [eDM_ExpenseType_ID], [EXPDATE], [HasReceipt], [Mileage], [MileRate], [ExtraPerson], [CURNCYID], [XCHGRATE], [eDM_Reimbursable], [eDM_Billable], [CUSTNMBR], [AA_Dim_Code], [AA_Analysis_Code], [PAPROJNUMBER], [PACOSTCATID], [DSCRIPTN], [ACTINDX], [EXTDCOST], [OREXTCST], [DPCurrency], [DPCurrencyOriginating], [TaxAmount], [OriginatingTaxAmount])
VALUES ('EXP-TRY9', 1, 'TRAVEL', '2026-11-14', 1, 0, 0, 0, 'GBP', 1, 1, 0, '', '', '', '', '', 'Taxi', 3, 30, 30, 2, 2, 0, 0)
INSERT INTO [dbo].[eDM10602] ([eDM_Expense_ID], [ORD], [eDM_List_Order], [USERID], [eDM_List_ID], [eDM_Approval_Hold], [Status], [eDM_Received_Date], [eDM_Approval_Date], [ApprovalsOrder], [Requestor], [TotalPrice], [INTERID], [Approved], [Rejected], [Processed], [Visible])
VALUES ('EXP-TRY9', 1, 2, 'APPROVER', 'DEMO', 0, 2, '2026-11-15', '2026-11-16', 1, 'DEMO', 30, 'DEMO', 1, 0, 1, 0)
GO

-- Invoice approvals, batches: batch BTRY1 (source PM) with two invoices waiting for DEMO, whose
-- approval chain is DEMO then APPROVER; their distributions in payables (PM10100) and the accounts
-- they are coded to. They are company TWO's (DEMO and APPROVER work in it too): the approvers' list
-- (eDM0004_vw) holds a company id of up to 3 characters (VarChar(3), as Invoice maps it).
INSERT INTO [dbo].[eDMCompanies] ([CMPANYID], [CMPNYNAM], [INTERID]) VALUES (9, 'Two Ltd', 'TWO')
INSERT INTO [dbo].[eDMUserCompanies] ([CMPANYID], [CMPNYNAM], [INTERID], [USERID]) VALUES (9, 'Two Ltd', 'TWO', 'DEMO'), (9, 'Two Ltd', 'TWO', 'APPROVER')
-- analytical accounting off (eDME0001), so an invoice is submitted without analysis codes
INSERT INTO [dbo].[eDME0001] ([KEYNUMBR], [eDM_Mileage_UofM], [eDM_Multicurrency], [eDM_Analytical_Accountin], [eDM_AutoCreateCreditors])
SELECT 1, 0, 0, 0, 0 WHERE NOT EXISTS (SELECT 1 FROM [dbo].[eDME0001])
INSERT INTO [dbo].[MC40200] ([CURNCYID], [CURRNIDX], [NOTEINDX], [CRNCYDSC], [CRNCYSYM], [CNYSYMAR_1], [CNYSYMAR_2], [CNYSYMAR_3], [CYSYMPLC], [INCLSPAC], [NEGSYMBL],
    [NGSMAMPC], [NEGSMPLC], [DECSYMBL], [DECPLCUR], [THOUSSYM], [CURTEXT_1], [CURTEXT_2], [CURTEXT_3], [ISOCURRC], [CURLNGID], [DEX_ROW_TS])
SELECT 'GBP', 1, 0, 'Pound sterling', '£', 0, 0, 0, 0, 0, 0, 0, 0, 0, 2, 0, '', '', '', 'GBP', 0, '2025-01-01' WHERE NOT EXISTS (SELECT 1 FROM [dbo].[MC40200] WHERE [CURNCYID] = 'GBP')
INSERT INTO [dbo].[GL00100] ([ACTINDX], [ACTNUMST], [ACTDESCR], [ACTIVE]) VALUES (9101, '910-6100-00', 'Stationery', 1), (9102, '910-6200-00', 'Postage', 1), (9103, '910-2100-00', 'Accounts payable', 1)
INSERT INTO [dbo].[eDM0004_vw] ([ID], [VCHRNMBR], [DOCNUMBR], [VENDORID], [VENDNAME], [DOCAMNT], [DOCDATE], [DUEDATE], [GL_Code], [GL_Desc], [MtchPO], [TRXDSCRN],
    [PORDNMBR], [CURNCYID], [DocumentType], [INTERID], [Company], [USERID], [Status], [eDM_Image_Exists], [eDM_Document_Path], [SERIES], [CommentAdded],
    [EDMAPR], [EDMREJ], [eDM_List_ID], [eDM_List_Order], [NOTEINDX], [eDM_AppName], [BACHNUMB], [ORIGAMT], [XCHGRATE], [Approval_Date], [eDM_List_Type_DDL], [eDM_Received_Date])
VALUES ('00000000000009101_TWO', '00000000000009101', 'BINV-9101', 'PAPERCO', 'Paper Company', '240.00', '2025-01-10', '2025-02-10', '910-6100-00', 'Stationery', 'N', 'Paper',
        '', 'GBP', 'Invoice', 'TWO', 'Two Ltd', 'DEMO', 0, 0, '', 4, 0, '0', '0', 'DEMO', 1, 9101, 'In Progress', 'BTRY1', '240.00', '1', '2025-01-11', 1, '2025-01-11'),
       ('00000000000009102_TWO', '00000000000009102', 'BINV-9102', 'PAPERCO', 'Paper Company', '60.00', '2025-01-12', '2025-02-12', '910-6100-00', 'Stationery', 'N', 'Toner',
        '', 'GBP', 'Invoice', 'TWO', 'Two Ltd', 'DEMO', 0, 0, '', 4, 0, '0', '0', 'DEMO', 1, 9102, 'In Progress', 'BTRY1', '60.00', '1', '2025-01-13', 1, '2025-01-13')
INSERT INTO [dbo].[eDM_Combined_Approvals] ([DOCNUMBR], [VCHRNMBR], [eDM_AppName], [VENDORID], [Approval_Date], [PORDNMBR], [eDMBrSort], [EDMAPR], [EDMREJ], [CURNCYID],
    [Status], [eDM_Approval_Hold], [USERID], [DEX_ROW_ID], [SERIES], [eDM_List_ID], [eDM_List_Order], [DOCDATE], [DUEDATE], [VENDNAME], [DocumentType],
    [eDM_Document_Path], [FSLink], [eDM_Image_Exists], [TRXDSCRN], [NOTEINDX], [eDM_List_Type_DDL], [BACHNUMB], [BCHSOURC], [eDM_Received_Date], [DOCAMNT])
SELECT v.[DOCNUMBR], v.[VCHRNMBR], v.[eDM_AppName], v.[VENDORID], v.[Approval_Date], '', 0, '0', '0', 'GBP', 0, 0, u.[USERID], u.[ORD], 4, 'DEMO', u.[ORD],
       v.[DOCDATE], v.[DUEDATE], v.[VENDNAME], 'Invoice', '', 0, 0, v.[TRXDSCRN], v.[NOTEINDX], 1, 'BTRY1', 'PM', v.[eDM_Received_Date], v.[DOCAMNT]
    FROM [dbo].[eDM0004_vw] v JOIN (SELECT 'DEMO' AS [USERID], 1 AS [ORD] UNION ALL SELECT 'APPROVER', 2) u ON 1 = 1 WHERE v.[BACHNUMB] = 'BTRY1'
INSERT INTO [dbo].[eDM10025] ([VCHRNMBR], [DOCTYPE], [SERIES], [USERID], [eDM_Approver], [eDM_List_ID], [eDM_List_Order], [eDM_Approval_Date], [eDM_List_Type_DDL], [INTERID])
SELECT [VCHRNMBR], 1, 4, [USERID], '', 'DEMO', [eDM_List_Order], '1900-01-01', 1, 'TWO' FROM [dbo].[eDM_Combined_Approvals] WHERE [BACHNUMB] = 'BTRY1'
INSERT INTO [dbo].[PM10100] ([VCHRNMBR], [DSTSQNUM], [CNTRLTYP], [CRDTAMNT], [DEBITAMT], [DSTINDX], [DISTTYPE], [CHANGED], [USERID], [PSTGSTUS], [VENDORID], [TRXSORCE],
    [PSTGDATE], [INTERID], [CURNCYID], [CURRNIDX], [ORCRDAMT], [ORDBTAMT], [APTVCHNM], [APTODCTY], [SPCLDIST], [DistRef], [RATETPID], [EXGTBLID], [XCHGRATE],
    [EXCHDATE], [TIME1], [RTCLCMTD], [DECPLACS], [EXPNDATE], [ICCURRID], [ICCURRIX], [DENXRATE], [MCTRXSTT], [CorrespondingUnit])
SELECT [VCHRNMBR], 16384, 0, 0, CAST([DOCAMNT] AS decimal(19,5)), 9101, 6, 0, 'DEMO', 0, [VENDORID], '', [DOCDATE], 'TWO', 'GBP', 1, 0, CAST([DOCAMNT] AS decimal(19,5)),
       '', 0, 0, [TRXDSCRN], '', '', 1, [DOCDATE], [DOCDATE], 0, 2, '1900-01-01', '', 0, 0, 0, '' FROM [dbo].[eDM0004_vw] WHERE [BACHNUMB] = 'BTRY1'
UNION ALL
SELECT [VCHRNMBR], 32768, 0, CAST([DOCAMNT] AS decimal(19,5)), 0, 9103, 2, 0, 'DEMO', 0, [VENDORID], '', [DOCDATE], 'TWO', 'GBP', 1, CAST([DOCAMNT] AS decimal(19,5)), 0,
       '', 0, 0, '', '', '', 1, [DOCDATE], [DOCDATE], 0, 2, '1900-01-01', '', 0, 0, 0, '' FROM [dbo].[eDM0004_vw] WHERE [BACHNUMB] = 'BTRY1'
-- Master data for the look-ups (vendors, items, a site, accounts, a customer and territory, an
-- expense type, a cost category and centre, a project of CUST1 with that cost category); each row
-- only where no other try data has it
INSERT INTO [dbo].[PM00200] ([VENDORID], [VENDNAME], [VADDCDPR], [CURNCYID], [TAXSCHID], [VENDSTTS], [TXRGNNUM], [ADDRESS1], [CITY]) SELECT 'VACME', 'Acme Supplies', 'PRIMARY', 'GBP', '', 1, 'GB100200300', '1 High Street', 'London' WHERE NOT EXISTS (SELECT 1 FROM [dbo].[PM00200] WHERE [VENDORID] = 'VACME')
INSERT INTO [dbo].[PM00200] ([VENDORID], [VENDNAME], [VADDCDPR], [CURNCYID], [TAXSCHID], [VENDSTTS], [TXRGNNUM], [ADDRESS1], [CITY]) SELECT 'VBOLT', 'Bolt Hardware', 'PRIMARY', 'GBP', '', 1, 'GB400500600', '2 Mill Lane', 'Leeds' WHERE NOT EXISTS (SELECT 1 FROM [dbo].[PM00200] WHERE [VENDORID] = 'VBOLT')
INSERT INTO [dbo].[IV00101] ([ITEMNMBR], [ITEMDESC], [ITEMTYPE], [DECPLQTY], [DECPLCUR], [STNDCOST], [CURRCOST], [ITMCLSCD], [UOMSCHDL], [PRCLEVEL], [PriceGroup], [SELNGUOM], [PRCHSUOM], [ITMTSHID], [INACTIVE], [ITNMDSCR]) SELECT 'ITEM1', 'Widget', 1, 1, 3, 40, 40, '', 'EACH', '', '', 'EACH', 'EACH', '', 0, 'Widget, steel' WHERE NOT EXISTS (SELECT 1 FROM [dbo].[IV00101] WHERE [ITEMNMBR] = 'ITEM1')
INSERT INTO [dbo].[IV00101] ([ITEMNMBR], [ITEMDESC], [ITEMTYPE], [DECPLQTY], [DECPLCUR], [STNDCOST], [CURRCOST], [ITMCLSCD], [UOMSCHDL], [PRCLEVEL], [PriceGroup], [SELNGUOM], [PRCHSUOM], [ITMTSHID], [INACTIVE], [ITNMDSCR]) SELECT 'PAPER-A4', 'A4 paper, box of 5 reams', 1, 1, 3, 18, 19.5, '', 'BOX', '', '', 'BOX', 'BOX', '', 0, 'Paper' WHERE NOT EXISTS (SELECT 1 FROM [dbo].[IV00101] WHERE [ITEMNMBR] = 'PAPER-A4')
INSERT INTO [dbo].[IV40700] ([LOCNCODE], [LOCNDSCR], [ADDRESS1], [ADDRESS2], [ADDRESS3], [CITY], [STATE], [ZIPCODE], [COUNTRY], [STAXSCHD]) SELECT 'MAIN', 'Main warehouse', '5 Dock Road', '', '', 'Bristol', 'Avon', 'BS1 1AA', 'United Kingdom', '' WHERE NOT EXISTS (SELECT 1 FROM [dbo].[IV40700] WHERE [LOCNCODE] = 'MAIN')
INSERT INTO [dbo].[IV00102] ([ITEMNMBR], [LOCNCODE], [PRIMVNDR]) SELECT 'PAPER-A4', 'MAIN', 'VACME' WHERE NOT EXISTS (SELECT 1 FROM [dbo].[IV00102] WHERE [ITEMNMBR] = 'PAPER-A4' AND [LOCNCODE] = 'MAIN')
INSERT INTO [dbo].[GL00100] ([ACTINDX], [ACTNUMST], [ACTDESCR], [ACTIVE], [ACTNUMBR_1], [ACTNUMBR_2], [ACTNUMBR_3]) SELECT 1, '000-6100-00', 'Office supplies', 1, '000', '6100', '00' WHERE NOT EXISTS (SELECT 1 FROM [dbo].[GL00100] WHERE [ACTINDX] = 1)
INSERT INTO [dbo].[GL00100] ([ACTINDX], [ACTNUMST], [ACTDESCR], [ACTIVE], [ACTNUMBR_1], [ACTNUMBR_2], [ACTNUMBR_3]) SELECT 2, '000-6200-00', 'Travel', 1, '000', '6200', '00' WHERE NOT EXISTS (SELECT 1 FROM [dbo].[GL00100] WHERE [ACTINDX] = 2)
INSERT INTO [dbo].[RM00303] ([SALSTERR], [SLTERDSC], [SLPRSNID]) SELECT 'NORTH', 'North region', '' WHERE NOT EXISTS (SELECT 1 FROM [dbo].[RM00303] WHERE [SALSTERR] = 'NORTH')
INSERT INTO [dbo].[RM00101] ([CUSTNMBR], [CUSTNAME], [CUSTCLAS], [CNTCPRSN], [DUETYPE], [DUEDTDS], [ADRSCODE], [CURNCYID], [TAXSCHID], [SALSTERR], [INACTIVE], [ADDRESS1], [CITY], [ZIP], [COUNTRY]) SELECT 'CUST1', 'Contoso Retail', '', 'Ann Buyer', 0, 0, 'PRIMARY', 'GBP', '', 'NORTH', 0, '9 Market Square', 'York', 'YO1 7HH', 'United Kingdom' WHERE NOT EXISTS (SELECT 1 FROM [dbo].[RM00101] WHERE [CUSTNMBR] = 'CUST1')
INSERT INTO [dbo].[RM00102] ([CUSTNMBR], [ADRSCODE], [ADDRESS1], [ADDRESS2], [ADDRESS3], [CITY], [STATE], [ZIP], [COUNTRY]) SELECT 'CUST1', 'PRIMARY', '9 Market Square', '', '', 'York', '', 'YO1 7HH', 'United Kingdom' WHERE NOT EXISTS (SELECT 1 FROM [dbo].[RM00102] WHERE [CUSTNMBR] = 'CUST1' AND [ADRSCODE] = 'PRIMARY')
INSERT INTO [dbo].[eDME0002] ([eDM_ExpenseType_ID], [DSCRIPTN], [eDM_Hint], [eDM_Hint_Description], [eDM_Vatable], [eDM_NonReimbursable], [VENDORID], [eDM_Exp_Policy_Reinforce], [MAXAMOUNT], [eDM_AllowOverMax], [eDM_LimitToMax], [eDM_Expense_Mileage], [eDM_Milage_Extra_Person], [eDM_Expense_Neg_Amt], [ACTINDX], [TAXSCHID], [INACTIVE]) SELECT 'TRAVEL', 'Travel', 0, '', 1, 0, '', 0, 500, 0, 0, 0, 0, 0, 2, '', 0 WHERE NOT EXISTS (SELECT 1 FROM [dbo].[eDME0002] WHERE [eDM_ExpenseType_ID] = 'TRAVEL')
INSERT INTO [dbo].[PA01001] ([PACOSTCATID], [PACOSTCATNME], [PATU]) SELECT 'MATERIALS', 'Materials', 1 WHERE NOT EXISTS (SELECT 1 FROM [dbo].[PA01001] WHERE [PACOSTCATID] = 'MATERIALS')
INSERT INTO [dbo].[eDM_CostCenters] ([PACOSTCTRID], [PACOSTCTRNME]) SELECT 'CC100', 'Head office' WHERE NOT EXISTS (SELECT 1 FROM [dbo].[eDM_CostCenters] WHERE [PACOSTCTRID] = 'CC100')
INSERT INTO [dbo].[PA01201] ([PAPROJNUMBER], [PAprojname], [CUSTNMBR], [PACONTNUMBER]) SELECT 'PRJ100', 'Shop refit', 'CUST1', 'CON100' WHERE NOT EXISTS (SELECT 1 FROM [dbo].[PA01201] WHERE [PAPROJNUMBER] = 'PRJ100')
INSERT INTO [dbo].[PA01301] ([PAPROJNUMBER], [PACOSTCATID], [ITEMNMBR], [PABILLTYPE]) SELECT 'PRJ100', 'MATERIALS', '', 1 WHERE NOT EXISTS (SELECT 1 FROM [dbo].[PA01301] WHERE [PAPROJNUMBER] = 'PRJ100')
INSERT INTO [dbo].[eDME0005] ([eDM_ExpenseType_ID], [LNITMSEQ], [FIELDNAM], [Visible], [eDM_Mandetory], [eDM_New_Name], [eDM_Hint], [eDM_Hint_Description])
    SELECT [t], [n], [f], 1, 0, [f], 0, '' FROM (SELECT 'TRAVEL' AS [t], 1 AS [n], 'Expense type' AS [f] UNION ALL
    SELECT 'TRAVEL', 2, 'Reference' UNION ALL
    SELECT 'TRAVEL', 3, 'Mileage' UNION ALL
    SELECT 'TRAVEL', 4, 'Location' UNION ALL
    SELECT 'TRAVEL', 5, 'Period' UNION ALL
    SELECT 'TRAVEL', 6, 'Site' UNION ALL
    SELECT 'TRAVEL', 7, 'Department' UNION ALL
    SELECT 'TRAVEL', 8, 'Task code' UNION ALL
    SELECT 'TRAVEL', 9, 'Task' UNION ALL
    SELECT 'TRAVEL', 10, 'Contract' UNION ALL
    SELECT 'TRAVEL', 11, 'Channel' UNION ALL
    SELECT 'TRAVEL', 12, 'Geographical' UNION ALL
    SELECT 'TRAVEL', 13, 'Product group' UNION ALL
    SELECT 'TRAVEL', 14, 'Product' UNION ALL
    SELECT 'TRAVEL', 15, 'Customer' UNION ALL
    SELECT 'TRAVEL', 16, 'Blank' UNION ALL
    SELECT 'TRAVEL', 17, 'Blank 1' UNION ALL
    SELECT 'TRAVEL', 18, 'Blank 2' UNION ALL
    SELECT 'TRAVEL', 19, 'Blank 3' UNION ALL
    SELECT 'TRAVEL', 20, 'Uploads' UNION ALL
    SELECT 'TRAVEL', 21, 'Uploads count') AS [fields]
    WHERE NOT EXISTS (SELECT 1 FROM [dbo].[eDME0005] WHERE [eDM_ExpenseType_ID] = 'TRAVEL')
INSERT INTO [dbo].[MC40200] ([CURNCYID], [CURRNIDX], [NOTEINDX], [CRNCYDSC], [CRNCYSYM], [CNYSYMAR_1], [CNYSYMAR_2], [CNYSYMAR_3], [CYSYMPLC], [INCLSPAC], [NEGSYMBL], [NGSMAMPC], [NEGSMPLC], [DECSYMBL], [DECPLCUR], [THOUSSYM], [CURTEXT_1], [CURTEXT_2], [CURTEXT_3], [ISOCURRC], [CURLNGID], [DEX_ROW_TS])
    SELECT 'GBP', 1, 0, 'Pound sterling', '£', 0, 0, 0, 1, 0, 0, 0, 0, 0, 3, 0, 'Pounds', 'Pence', '', 'GBP', 0, '2026-01-01' WHERE NOT EXISTS (SELECT 1 FROM [dbo].[MC40200] WHERE [CURNCYID] = 'GBP')
INSERT INTO [dbo].[MC40000] ([FUNLCURR]) SELECT 'GBP' WHERE NOT EXISTS (SELECT 1 FROM [dbo].[MC40000])
INSERT INTO [dbo].[AAG00400] ([aaTrxDimID], [aaTrxDim], [aaTrxDimDescr]) SELECT 1, 'DEPARTMENT', 'Department' WHERE NOT EXISTS (SELECT 1 FROM [dbo].[AAG00400] WHERE [aaTrxDimID] = 1)
INSERT INTO [dbo].[AAG00401] ([aaTrxDimID], [aaTrxDimCodeID], [aaTrxDimCode], [aaTrxDimCodeDescr], [aaTrxDimCodeDescr2], [NOTEINDX], [INACTIVE]) SELECT 1, 1, 'SALES', 'Sales department', '', 0, 0 WHERE NOT EXISTS (SELECT 1 FROM [dbo].[AAG00401] WHERE [aaTrxDimID] = 1 AND [aaTrxDimCodeID] = 1)
GO

-- the sale's own screen (Sales/Index): the customer, ITEM1 and a second item ITEM2 with their
-- prices in the price list (IV00108, at their price level RETAIL), VAT at 20% (UKVAT), the sales
-- account (the currency, customer, site and account are the master rows above)
UPDATE [dbo].[IV00101] SET [PRCLEVEL] = 'RETAIL' WHERE [ITEMNMBR] = 'ITEM1'
INSERT INTO [dbo].[IV00101] ([ITEMNMBR], [ITEMDESC], [ITEMTYPE], [DECPLQTY], [DECPLCUR], [STNDCOST], [CURRCOST], [ITMCLSCD], [UOMSCHDL], [PRCLEVEL], [PriceGroup], [SELNGUOM], [PRCHSUOM], [ITMTSHID], [INACTIVE])
VALUES ('ITEM2', 'Gadget', 1, 0, 2, 8, 8, '', 'EACH', 'RETAIL', '', 'EA', 'EA', 'UKVAT', 0)
INSERT INTO [dbo].[IV00108] ([ITEMNMBR], [CURNCYID], [PRCLEVEL], [UOFM], [UOMPRICE])
VALUES ('ITEM1', 'GBP', 'RETAIL', 'EA', 40), ('ITEM1', 'GBP', 'RETAIL', 'BOX', 380), ('ITEM2', 'GBP', 'RETAIL', 'EA', 12.5)
-- APPROVER approves DEMO's documents (To approve -> Invoices, Requisitions, Expenses, Sales): the modules
INSERT INTO [dbo].[eDM60210] ([USERID], [MODULEID]) VALUES ('APPROVER', 1), ('APPROVER', 2), ('APPROVER', 3), ('APPROVER', 4)
GO
-- the expense screens: the expense statuses, DEMO's mileage rate STD (0.45 a mile), the expense
-- types MILEAGE (no tax) and MEALS (VAT, UKVAT) on the travel account (the currencies with the euro
-- rate, DEMO's employee row and the expense options are the rows above)
INSERT INTO [dbo].[eDMExpenseApprovalsStatuses] ([ExpenseApprovalStatusID], [ExpenseApprovalStatusName])
VALUES (0, 'Saved'), (1, 'Submitted'), (2, 'Ready for ERP'), (3, 'In approval'), (4, 'Processed'), (5, 'Approved'), (6, 'On hold'), (7, 'Awaiting')
INSERT INTO [dbo].[eDME0003] ([eDM_Mileage_Rate_ID], [eDM_Mileage_Rate_Desc], [AmountperMR1], [eDM_Next_Mileage_Rate], [AmountperMR2], [D1], [A1], [D2], [A2])
VALUES ('STD', 'Standard rate', 0.45, '', 0.25, '2024-01-01', 0, '2099-12-31', 0)
INSERT INTO [dbo].[eDME0004] ([USERID], [eDM_Mileage_Rate_ID]) VALUES ('DEMO', 'STD')
INSERT INTO [dbo].[eDME0002] ([eDM_ExpenseType_ID], [DSCRIPTN], [eDM_Hint], [eDM_Hint_Description], [eDM_Vatable], [eDM_NonReimbursable], [VENDORID],
    [eDM_Exp_Policy_Reinforce], [MAXAMOUNT], [eDM_AllowOverMax], [eDM_LimitToMax], [eDM_Expense_Mileage], [eDM_Milage_Extra_Person], [eDM_Expense_Neg_Amt], [ACTINDX], [TAXSCHID], [INACTIVE])
VALUES ('MILEAGE', 'Mileage', 0, '', 0, 0, '', 0, 0, 0, 0, 1, 0.05, 0, 3, '', 0),
    ('MEALS', 'Meals', 0, '', 1, 0, '', 0, 0, 0, 0, 0, 0, 0, 3, 'UKVAT', 0)
-- their line fields (eDME0005) as TRAVEL's above: GetExpDefaults reads 21 and takes the set-up's
-- mileage rate when the second is shown (MEALS hides it)
INSERT INTO [dbo].[eDME0005] ([eDM_ExpenseType_ID], [LNITMSEQ], [FIELDNAM], [Visible], [eDM_Mandetory], [eDM_New_Name], [eDM_Hint], [eDM_Hint_Description])
SELECT t.[ID], f.[LNITMSEQ], f.[FIELDNAM], CASE WHEN t.[ID] = 'MEALS' AND f.[LNITMSEQ] = 2 THEN 0 ELSE f.[Visible] END, f.[eDM_Mandetory], f.[eDM_New_Name], f.[eDM_Hint], f.[eDM_Hint_Description]
    FROM [dbo].[eDME0005] f JOIN (SELECT 'MILEAGE' AS [ID] UNION ALL SELECT 'MEALS') t ON 1 = 1 WHERE f.[eDM_ExpenseType_ID] = 'TRAVEL'
GO

-- the requisition screen: two more vendors (OFFICE takes its orders by e-mail) and a budget of
-- 500 for Stationery (000-6100-00) in the company's budget B2025 (the types, currency, site,
-- accounts and items are the rows above)
INSERT INTO [dbo].[PM00200] ([VENDORID], [VENDNAME], [VADDCDPR], [CURNCYID], [TAXSCHID], [VENDSTTS]) VALUES ('OFFICE', 'Office Depot Ltd', 'MAIN', 'GBP', '', 1)
INSERT INTO [dbo].[PM00200] ([VENDORID], [VENDNAME], [VADDCDPR], [CURNCYID], [TAXSCHID], [VENDSTTS]) VALUES ('PRINT', 'Print Shop', 'MAIN', 'GBP', '', 1)
INSERT INTO [dbo].[SY01200] ([Master_Type], [Master_ID], [ADRSCODE], [INET1], [INET2], [INET3], [INET4], [INET5], [INET6], [INET7], [INET8], [Messenger_Address], [DEX_ROW_TS], [INETINFO], [EmailToAddress], [EmailCcAddress], [EmailBccAddress])
VALUES ('VEN', 'OFFICE', 'MAIN', '', '', '', '', '', '', '', '', '', GETDATE(), '', 'orders@office.example', '', '')
INSERT INTO [dbo].[GL00201] ([BUDGETID], [ACTINDX], [BUDGETAMT]) VALUES ('B2025', 2, 500)
INSERT INTO [dbo].[eDM_RequisitionsBudgets] ([setupID], [INTERID], [BUDGETID]) SELECT [setupID], 'DEMO', 'B2025' FROM [dbo].[eDM_RequisitionsSetup]
-- the search page's auto-complete look-ups: the categories of site MAIN (with hint levels) and
-- their tags, two lines of business, the saved list "Inactives", a position at MAIN
INSERT INTO [dbo].[eDM_Categories] ([LOCNCODE], [CategoryID], [eDM_TypeID], [TypeId], [eDM_Name], [eDM_Hint])
VALUES ('MAIN', 'TRAVEL', 2, 1, 'Travel', 1), ('MAIN', 'OFFICE', 1, 2, 'Office supplies', 0)
INSERT INTO [dbo].[eDM_CategoryTags] ([CategoryID], [eDM_Tag_Code], [eDM_Tag_Description], [eDM_Hint])
VALUES ('TRAVEL', 'TRAIN', 'Train fares', 1), ('TRAVEL', 'TAXI', 'Taxis', 0), ('OFFICE', 'PAPER', 'Paper', 0)
INSERT INTO [dbo].[eDM_LinesOfBusiness] ([LOBSID]) VALUES ('RETAIL'), ('WHOLESALE')
INSERT INTO [dbo].[eDM_SavedQueryResults] ([QueryName], [ID], [DSCRIPTN]) VALUES ('Inactives', 'V-OLD', 'Closed vendor')
INSERT INTO [dbo].[eDM_Positions] ([PositionID], [DSCRIPTN], [LOCNCODE], [ACTIVE]) VALUES (10, 'Site buyer', 'MAIN', 1)
-- DEMO's coding of REQ-TRY1's line: department SALES
INSERT INTO [dbo].[eDM_AAAssignments] ([ID], [DOCTYPE], [INTERID], [ORD], [aaSubLedgerAssignID], [ACTINDX], [AMOUNT], [USERID]) VALUES ('REQ-TRY1', 1, 'DEMO', 1, 1, 2, 80, 'DEMO')
INSERT INTO [dbo].[eDM_AACodes] ([ID], [DOCTYPE], [INTERID], [ORD], [aaSubLedgerAssignID], [aaTrxDim], [aaTrxDimCode]) VALUES ('REQ-TRY1', 1, 'DEMO', 1, 1, 'DEPT', 'SALES')
GO
