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
GO
