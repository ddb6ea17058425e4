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

-- set-up rows read at the start: web options (passwords expire after 90 days), main set-up,
-- expense set-up, the start screen (Home)
INSERT INTO [dbo].[eDM00201] ([UNIQKEY], [eDM_Enable_Add_Account], [eDM_Force_Resubmit], [eDM_Show_Admin_in_Web], [eDM_Force_Password], [eDM_Password_Time],
    [eDM_Enable_Rules], [eDM_Enable_Rule_Rebuild], [eDM_Holiday_Option], [eDM_Windows_Auth],
    [eDM_Target_Approval_1], [eDM_Target_Approval_2], [eDM_Target_Approval_3], [eDM_Target_Approval_4], [eDM_Target_Approval_5])
VALUES ('1', 0, 0, 1, 0, 90, 0, 0, 0, 0, 0, 0, 0, 0, 0)
INSERT INTO [dbo].[eDM0005] ([UNIQKEY], [eDM_Server_Location], [USERID], [eDM_Web_Site_Location], [eDM_Default_User], [eDM_Main_Web_Location],
    [IRDOCStructure], [eDM_Force_Approval_RG], [eDM_Summarize_Accruals_R], [eDM_Ignore_Scanned_RG], [eDM_Image_Type])
VALUES ('1', '127.0.0.1', 'DEMO', 'http://127.0.0.1:8080/', 'DEMO', 'http://127.0.0.1:8080/', 0, 0, 0, 0, 0)
INSERT INTO [dbo].[eDME0007] ([UNIQKEY], [eDM_Admin_Final_Approval], [eDM_Line_Level_Rejection], [eDM_Import_Expenses_Into]) VALUES ('1', 0, 0, 0)
INSERT INTO [dbo].[eDMFormOptions] ([ID], [NAME]) VALUES (1, 'ApprovalSummary')
INSERT INTO [dbo].[eDMFormOptions] ([ID], [NAME]) VALUES (2, 'Home')
INSERT INTO [dbo].[eDM40005] ([USERID], [INTERID], [eDM_Screen_Option]) VALUES ('DEMO', 'DEMO', 2)
GO

-- read at sign-in: the company's modules (invoices, requisitions, expenses, sales on), the
-- user's modules (1 invoices, 2 requisitions, 3 expenses, 4 sales), proxy login off
INSERT INTO [dbo].[eDM00054] ([eDMOption], [eDMInvoiceOption], [eDMExpenseOption], [eDMSalesOption], [eDMMarketPlaceOption], [eDMTimesheetOption],
    [eDMSalesMapping], [eDM_Show_Receipts], [eDM_Cancel_PO], [eDM_Cancel_Incomplete], [eDM_Cancel_Incomplete_Op], [eDM_Pick_Approver], [eDM_Site_Restriction])
VALUES (1, 1, 1, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0)
INSERT INTO [dbo].[eDM60210] ([USERID], [MODULEID]) VALUES ('DEMO', 1)
INSERT INTO [dbo].[eDM60210] ([USERID], [MODULEID]) VALUES ('DEMO', 2)
INSERT INTO [dbo].[eDM60210] ([USERID], [MODULEID]) VALUES ('DEMO', 3)
INSERT INTO [dbo].[eDM60210] ([USERID], [MODULEID]) VALUES ('DEMO', 4)
INSERT INTO [dbo].[eDM00081] ([eDM_Allow_ProxyLogin]) VALUES (0)
GO

-- the mail set-up row of each kind of workflow e-mail (EmailSetupType: 1 approval, 2 rejection,
-- 3 purchase order, 4 requisition, 5 expense, 6 sale), all through the SMTP stand-in that run.sh
-- starts (the port is Web.config's system.net/mailSettings)
INSERT INTO [dbo].[EmailSetup] ([DOCTYPE], [EmailSubject], [EmailBody], [eDM_Email_Type], [eDM_Email_Prefix], [eDM_Mail_Server],
    [eDM_Mail_Port], [eDM_Mail_Domain], [eDM_Mail_Footer], [eDM_USERNAME], [PASSWORD], [eDM_Use_Def_Cred])
VALUES (1, 'Approved', 'The following documents have been approved by ', 'Direct', 'http://', '127.0.0.1', 2525, '', 'Log in at', '', '', 0),
    (2, 'Rejected', 'The following documents have been rejected from approval', 'Direct', 'http://', '127.0.0.1', 2525, '', 'Log in at', '', '', 0),
    (3, 'Purchase order', 'Please find our purchase order attached.', 'Direct', 'http://', '127.0.0.1', 2525, '', 'Log in at', '', '', 0),
    (4, 'Requisition to approve', 'A requisition waits for your approval.', 'Direct', 'http://', '127.0.0.1', 2525, '', 'Log in at', '', '', 0),
    (5, 'Expense to approve', 'An expense waits for your approval.', 'Direct', 'http://', '127.0.0.1', 2525, '', 'Log in at', '', '', 0),
    (6, 'Sale to approve', 'A sale waits for your approval.', 'Direct', 'http://', '127.0.0.1', 2525, '', 'Log in at', '', '', 0)
GO

-- the document back end that the image screens use (SetupDM.eDMOption; 3: the document store that
-- run.sh serves, reached through the ConnectionDetails1.* settings of Web.config)
INSERT INTO [dbo].[SetupDM] ([eDMOption], [USERID], [PASSWORD], [eDM_UserDef_1], [eDM_UserDef_2]) VALUES (3, '', '', '', '')
GO

-- holidays (ManageHolidays): the company's currency, and a second approver of DEMO's list to stand
-- in for DEMO (password "demo" too); DEMO may also work as APPROVER when proxy login is on
INSERT INTO [dbo].[eDM40002] ([INTERID], [CURNCYID], [CRNCYSYM]) VALUES ('DEMO', 'GBP', '£')
INSERT INTO [dbo].[eDM0001] ([USERID], [EMail], [INTERID], [eDM_Password], [eDM_Approver], [eDM_Password_Date], [eDM_Force_Password])
VALUES ('APPROVER', 'approver@localhost', 'DEMO', CONVERT(binary(102), '3E212E2A'), 'APPROVER', GETDATE(), 0)
INSERT INTO [dbo].[eDMUsers] ([USERID], [USERNAME], [EMail], [DefaultCompanyID], [PAUser]) VALUES ('APPROVER', 'Approver', 'approver@localhost', 'DEMO', 0)
INSERT INTO [dbo].[eDM0002] ([eDM_List_ID], [eDM_List_Order], [USERID], [Ord_Line]) VALUES ('DEMO', 1, 'DEMO', 1)
INSERT INTO [dbo].[eDM0002] ([eDM_List_ID], [eDM_List_Order], [USERID], [Ord_Line]) VALUES ('DEMO', 2, 'APPROVER', 1)
INSERT INTO [dbo].[eDMP0001] ([USERID], [ImpersonatedUserId], [USERDATE], [eDMInvoiceOption], [eDMOption], [eDMExpenseOption], [eDMSalesOption], [eDM_Show_Receipts], [STRTDATE], [ENDDATE])
VALUES ('DEMO', 'APPROVER', GETDATE(), 1, 1, 1, 1, 0, GETDATE(), '2099-12-31')

-- the settings rows of the admin screens (RequisitionAdmin, ExpenseAdmin, SalesAdmin, InvoiceAdmin:
-- every column shown) and a budget of the ledger that RequisitionAdmin offers
INSERT INTO [dbo].[eDM_RequisitionsSetup] ([DisplayDescription], [DisplayItemNumber], [DisplayVendorName], [DisplayVendorID], [DisplayRequiredBy], [DisplaySiteID], [DisplayGLCode], [DisplayGLDesc], [DisplayProjectNumber], [DisplayProjectName], [DisplayCostCategory], [DisplayCurrency], [DisplayQuantity], [DisplayUnitOfMeasure], [DisplayUnitPrice], [DisplayTotalPrice], [DisplayBudgetAmount], [DisplayTaxAmount], [BudgetCheckActive], [BudgetOverrideActive], [AutoEmailPOToVendor], [ApproveAllActive], [ReceiveAllActive], [UseItemStandardCost], [AllowCostOverride])
VALUES (1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1)
INSERT INTO [dbo].[eDM_ExpensesSetup] ([DisplayDescription], [DisplayExpenseDate], [DisplayExpenseType], [DisplayHasRcpt], [DisplayMileage], [DisplayExchangeRate], [DisplayGLCode], [DisplayGLDesc], [DisplayProjectNumber], [DisplayProjectName], [DisplayCostCategory], [DisplayCurrency], [DisplayBillable], [DisplayReimburse], [DisplayCustomer], [DisplayExpenseTotal], [DisplayBudgetAmount], [DisplayTaxAmount], [DisplayAACode], [BudgetCheckActive], [BudgetOverrideActive], [AutoEmail], [ApproveAllActive])
VALUES (1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1)
INSERT INTO [dbo].[eDM_SalesSetup] ([DisplayDescription], [DisplayItemNumber], [DisplayComment], [DisplaySiteID], [DisplayGLCode], [DisplayGLDesc], [DisplayProjectNumber], [DisplayProjectName], [DisplayCostCategory], [DisplayCurrency], [DisplayQuantity], [DisplayUnitOfMeasure], [DisplayUnitPrice], [DisplayTotalPrice], [DisplayTaxAmount], [AutoEmailSOP], [ApproveAllActive], [UseItemStandardCost], [AllowCostOverride], [SaleDocumentID])
VALUES (1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, '')
INSERT INTO [dbo].[eDM00016] ([UNIQKEY], [eDM_Display_Vendor_Name], [eDM_Display_Vendor_ID], [eDM_Display_DocNo], [eDM_Display_DocAmnt], [eDM_Display_DocDate], [eDM_Display_DueDate], [eDM_Display_Description], [eDM_Display_PO_No], [eDM_Display_Currency], [eDM_Display_VchrNo], [eDM_Display_DocType], [eDM_Display_GLCode], [eDM_Display_GLDesc], [eDM_Display_Company], [eDM_Display_BudgetAmount], [eDM_Display_TaxAmount], [eDM_Label_Vendor_Name], [eDM_Label_Vendor_ID], [eDM_Label_DocNo], [eDM_Label_DocAmnt], [eDM_Label_DocDate], [eDM_Label_DueDate], [eDM_Label_Description], [eDM_Label_PO_No], [eDM_Label_Currency], [eDM_Label_VchrNo], [eDM_Label_DocType], [eDM_Label_GLCode], [eDM_Label_GLDesc], [eDM_Label_Company], [eDM_Label_BudgetAmount], [eDM_Label_TaxAmount], [eDM_ApproveAllActive], [eDM_DefaultScreen])
VALUES ('1', 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', 1, 0)
INSERT INTO [dbo].[GL00200] ([BUDGETID], [BUDCOMNT]) VALUES ('B2025', 'Budget 2025')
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
-- is posted as sales document SOPTRY1 (SAL-TRY3)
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
INSERT INTO [dbo].[eDM10301] ([eDM_Sales_ID], [ORD], [ITEMNMBR], [ITEMDESC], [CURNCYID], [QUANTITY], [EXTDCOST], [OREXTCST], [UNITCOST], [ACTINDX]) VALUES ('SAL-TRY2', 1, 'ITEM1', 'Widget', 'GBP', 2, 80, 80, 40, 1)
INSERT INTO [dbo].[eDM10301] ([eDM_Sales_ID], [ORD], [ITEMNMBR], [ITEMDESC], [CURNCYID], [QUANTITY], [EXTDCOST], [OREXTCST], [UNITCOST], [ACTINDX]) VALUES ('SAL-TRY3', 1, 'ITEM1', 'Widget', 'GBP', 1, 60, 60, 60, 1)
INSERT INTO [dbo].[eDM10302] ([eDM_Sales_ID], [ORD], [eDM_List_Order], [USERID], [eDM_List_ID], [eDM_Approval_Hold], [Status], [eDM_Received_Date], [eDM_Approval_Date], [ApprovalsOrder], [Requestor], [TotalPrice], [INTERID], [Approved], [Rejected], [Processed], [Visible]) VALUES ('SAL-TRY1', 1, 1, 'BOB', 'L1', 0, 3, '2026-12-01', '1900-01-01', 1, 'DEMO', 120, 'DEMO', 0, 0, 0, 1)
INSERT INTO [dbo].[eDM10302] ([eDM_Sales_ID], [ORD], [eDM_List_Order], [USERID], [eDM_List_ID], [eDM_Approval_Hold], [Status], [eDM_Received_Date], [eDM_Approval_Date], [ApprovalsOrder], [Requestor], [TotalPrice], [INTERID], [Approved], [Rejected], [Processed], [Visible]) VALUES ('SAL-TRY2', 1, 1, 'DEMO', 'L1', 0, 3, '2026-12-02', '1900-01-01', 1, 'BOB', 80, 'DEMO', 0, 0, 0, 1)
INSERT INTO [dbo].[eDM10302] ([eDM_Sales_ID], [ORD], [eDM_List_Order], [USERID], [eDM_List_ID], [eDM_Approval_Hold], [Status], [eDM_Received_Date], [eDM_Approval_Date], [ApprovalsOrder], [Requestor], [TotalPrice], [INTERID], [Approved], [Rejected], [Processed], [Visible]) VALUES ('SAL-TRY3', 1, 1, 'DEMO', 'L1', 0, 2, '2026-11-20', '2026-11-21', 1, 'BOB', 60, 'DEMO', 1, 0, 1, 1)
INSERT INTO [dbo].[eDM_SalesSOPLink] ([eDM_Sales_ID], [Sales_ORD], [SOPNUMBE], [SOP_ORD], [IntegrationTimestamp]) VALUES ('SAL-TRY3', 1, 'SOPTRY1', 1, '2026-11-21')
GO

-- the requisition screen: the requisition types, the functional currency (GBP, two decimals), a
-- site, two vendors (OFFICE takes its orders by e-mail), two accounts (Stationery has a budget of
-- 500 in the company's budget B2025) and an item with its unit, to
-- make lines of
INSERT INTO [dbo].[eDMRequisitionTypes] ([RequisitionTypeID], [RequisitionTypeName]) VALUES (1, 'Standard')
INSERT INTO [dbo].[eDMRequisitionTypes] ([RequisitionTypeID], [RequisitionTypeName]) VALUES (2, 'Project')
INSERT INTO [dbo].[MC40000] ([FUNLCURR]) VALUES ('GBP')
INSERT INTO [dbo].[MC40200] ([CURNCYID], [CURRNIDX], [NOTEINDX], [CRNCYDSC], [CRNCYSYM], [CNYSYMAR_1], [CNYSYMAR_2], [CNYSYMAR_3], [CYSYMPLC], [INCLSPAC], [NEGSYMBL], [NGSMAMPC], [NEGSMPLC], [DECSYMBL], [DECPLCUR], [THOUSSYM], [CURTEXT_1], [CURTEXT_2], [CURTEXT_3], [ISOCURRC], [CURLNGID], [DEX_ROW_TS])
VALUES ('GBP', 1, 0, 'Pound Sterling', '£', 0, 0, 0, 0, 0, 0, 0, 0, 0, 2, 0, '', '', '', 'GBP', 0, GETDATE())
INSERT INTO [dbo].[IV40700] ([LOCNCODE], [LOCNDSCR], [ADDRESS1], [ADDRESS2], [ADDRESS3], [CITY], [STATE], [ZIPCODE], [COUNTRY], [STAXSCHD])
VALUES ('MAIN', 'Main warehouse', '1 High Street', '', '', 'London', '', 'N1 1AA', 'United Kingdom', '')
INSERT INTO [dbo].[PM00200] ([VENDORID], [VENDNAME], [VADDCDPR], [CURNCYID], [TAXSCHID], [VENDSTTS]) VALUES ('OFFICE', 'Office Supplies Ltd', 'MAIN', 'GBP', '', 1)
INSERT INTO [dbo].[PM00200] ([VENDORID], [VENDNAME], [VADDCDPR], [CURNCYID], [TAXSCHID], [VENDSTTS]) VALUES ('PRINT', 'Print Shop', 'MAIN', 'GBP', '', 1)
INSERT INTO [dbo].[SY01200] ([Master_Type], [Master_ID], [ADRSCODE], [INET1], [INET2], [INET3], [INET4], [INET5], [INET6], [INET7], [INET8], [Messenger_Address], [DEX_ROW_TS], [INETINFO], [EmailToAddress], [EmailCcAddress], [EmailBccAddress])
VALUES ('VEN', 'OFFICE', 'MAIN', '', '', '', '', '', '', '', '', '', GETDATE(), '', 'orders@office.example', '', '')
INSERT INTO [dbo].[GL00100] ([ACTINDX], [ACTNUMST], [ACTDESCR], [ACTIVE]) VALUES (1, '000-6100-00', 'Stationery', 1)
INSERT INTO [dbo].[GL00100] ([ACTINDX], [ACTNUMST], [ACTDESCR], [ACTIVE]) VALUES (2, '000-6200-00', 'Printing', 1)
INSERT INTO [dbo].[IV40201] ([UOMSCHDL], [UOFM], [QTYBSUOM]) VALUES ('EACH', 'EA', 1)
INSERT INTO [dbo].[IV00101] ([ITEMNMBR], [ITEMDESC], [ITEMTYPE], [DECPLQTY], [DECPLCUR], [STNDCOST], [CURRCOST], [ITMCLSCD], [UOMSCHDL], [PRCLEVEL], [PriceGroup], [SELNGUOM], [PRCHSUOM], [ITMTSHID], [INACTIVE])
VALUES ('PAPER-A4', 'A4 paper, box', 1, 2, 2, 20, 20, '', 'EACH', '', '', 'EA', 'EA', '', 0)
INSERT INTO [dbo].[IV00102] ([ITEMNMBR], [LOCNCODE], [PRIMVNDR]) VALUES ('PAPER-A4', 'MAIN', 'OFFICE')
GO
INSERT INTO [dbo].[GL00201] ([BUDGETID], [ACTINDX], [BUDGETAMT]) VALUES ('B2025', 1, 500)
INSERT INTO [dbo].[eDM_RequisitionsBudgets] ([setupID], [INTERID], [BUDGETID]) SELECT [setupID], 'DEMO', 'B2025' FROM [dbo].[eDM_RequisitionsSetup]
GO
