-- Stand-in for the maker's analytics library: the database views its saved queries run on, one a
-- result class (QueryResults.cs), a row a document and approver, with the fields a query line
-- names (Creator, Approver, ...): an enquiry field's column is its name with underscores for spaces
-- (mProveQuery's "Company ID" is [Company_ID]). The enquiry page offers the same fields for every
-- list (mProveQuery.GetFieldNamesList), so each list's view has them all, NULL where its documents
-- have none (a sale's vendor, a requisition's batch). Loaded after Schema.sql and the procedures' _Tables.sql.
CREATE VIEW [dbo].[eDM_QuerySale] AS
SELECT h.[eDM_Sales_ID] AS [Document_Number], h.[USERID] AS [Creator], a.[USERID] AS [Approver], h.[INTERID] AS [Company_ID],
       h.[CUSTNMBR] AS [Customer], h.[DOCDATE] AS [Document_Date], h.[ORSUBTOT] AS [Amount], h.[CURNCYID] AS [Currency_ID], h.[Status] AS [Status],
       h.[USERID] AS [Requisitioner], c.[CMPNYNAM] AS [Company_Name], s.[RequisitionApprovalStatusName] AS [Document_Status],
       CAST(NULL AS nvarchar(15)) AS [Vendor_ID], CAST(NULL AS nvarchar(64)) AS [Vendor_Name], CAST(NULL AS char(15)) AS [Batch_Number], CAST(NULL AS char(15)) AS [Batch_Source]
    FROM [dbo].[eDM10300] h LEFT JOIN [dbo].[eDM10302] a ON a.[eDM_Sales_ID] = h.[eDM_Sales_ID]
    LEFT JOIN [dbo].[eDMCompanies] c ON c.[INTERID] = h.[INTERID]
    LEFT JOIN [dbo].[eDMRequisitionApprovalsStatuses] s ON s.[RequisitionApprovalStatusID] = h.[Status]
GO
-- the sales documents of the ERP, which the finance view queries as user 'Fin'
CREATE VIEW [dbo].[eDM_QuerySalesGP] AS
SELECT DISTINCT p.[SOPNUMBE] AS [Voucher_Number], 'Fin' AS [Creator], 'Fin' AS [Approver], p.[InterID] AS [Company_ID],
       p.[CUSTNMBR] AS [Customer], p.[DOCDATE] AS [Document_Date], p.[CURNCYID] AS [Currency_ID], 'Fin' AS [Requisitioner], c.[CMPNYNAM] AS [Company_Name],
       CAST(NULL AS nvarchar(15)) AS [Vendor_ID], CAST(NULL AS nvarchar(64)) AS [Vendor_Name], CAST(NULL AS varchar(11)) AS [Document_Status],
       CAST(NULL AS char(15)) AS [Batch_Number], CAST(NULL AS char(15)) AS [Batch_Source]
    FROM [dbo].[eDMSOPPrint] p LEFT JOIN [dbo].[eDMCompanies] c ON c.[INTERID] = p.[InterID]
GO
-- the sales lines, which the item search copies into a sale (RowID numbers the rows)
CREATE VIEW [dbo].[eDM_QuerySalItem] AS
SELECT ROW_NUMBER() OVER (ORDER BY l.[eDM_Sales_ID], l.[ORD]) AS [RowID], l.[eDM_Sales_ID] AS [Document_Number], l.[ITEMNMBR] AS [ITEMNMBR],
       h.[USERID] AS [Requisitioner], h.[INTERID] AS [Company_ID], l.[CURNCYID] AS [Currency_ID], l.[ITEMNMBR] AS [Item_Number],
       l.[ITEMDESC] AS [Item_Description], l.[PACOSTCATID] AS [Cost_Category], l.[LOCNCODE] AS [Location], l.[PAPROJNUMBER] AS [Project_Number],
       l.[QUANTITY] AS [Quantity], l.[UOFM] AS [Unit_Of_Measure], l.[UNITCOST] AS [UnitCost], l.[ACTINDX] AS [Account],
       h.[CSTPONBR] AS [Customer_PO_No], h.[DOCDATE] AS [Document_Date]
    FROM [dbo].[eDM10301] l JOIN [dbo].[eDM10300] h ON h.[eDM_Sales_ID] = l.[eDM_Sales_ID]
GO
-- requisitions, expenses and sales together (OBJECTID: the document's row id in its table; a
-- requisition's vendors are its lines', an expense's its employee's, eDME0008)
CREATE VIEW [dbo].[eDM_QueryConsolidated] AS
SELECT h.[eDM_Requisition_ID] AS [Document_Number], 'Requisition' AS [Document_Type], h.[USERID] AS [Creator], a.[USERID] AS [Approver],
       h.[INTERID] AS [Company_ID], h.[DOCDATE] AS [Document_Date], h.[ORSUBTOT] AS [Amount], h.[Status] AS [Status],
       CAST(h.rowid AS int) AS [OBJECTID], h.[INTERID] AS [CompanyId], l.[VENDORID] AS [Vendor_ID], l.[VENDNAME] AS [Vendor_Name],
       c.[CMPNYNAM] AS [Company_Name], h.[CURNCYID] AS [Currency_ID], h.[USERID] AS [Requisitioner], CAST(s.[RequisitionApprovalStatusName] AS varchar(14)) AS [Document_Status],
       CAST(NULL AS char(15)) AS [Batch_Number], CAST(NULL AS char(15)) AS [Batch_Source]
    FROM [dbo].[eDM10400] h LEFT JOIN [dbo].[eDM10402] a ON a.[eDM_Requisition_ID] = h.[eDM_Requisition_ID]
    LEFT JOIN (SELECT DISTINCT [eDM_Requisition_ID], [VENDORID], [VENDNAME] FROM [dbo].[eDM10401]) l ON l.[eDM_Requisition_ID] = h.[eDM_Requisition_ID]
    LEFT JOIN [dbo].[eDMCompanies] c ON c.[INTERID] = h.[INTERID]
    LEFT JOIN [dbo].[eDMRequisitionApprovalsStatuses] s ON s.[RequisitionApprovalStatusID] = h.[Status]
UNION ALL
SELECT h.[eDM_Expense_ID], 'Expense', h.[USERID], a.[USERID], h.[INTERID], h.[DOCDATE], h.[ORSUBTOT], h.[Status], CAST(h.rowid AS int), h.[INTERID],
       e.[VENDORID], v.[VENDNAME], c.[CMPNYNAM], h.[CURNCYID], h.[USERID], s.[ExpenseApprovalStatusName], NULL, NULL
    FROM [dbo].[eDM10600] h LEFT JOIN [dbo].[eDM10602] a ON a.[eDM_Expense_ID] = h.[eDM_Expense_ID]
    LEFT JOIN [dbo].[eDME0008] e ON e.[USERID] = h.[USERID] LEFT JOIN [dbo].[PM00200] v ON v.[VENDORID] = e.[VENDORID]
    LEFT JOIN [dbo].[eDMCompanies] c ON c.[INTERID] = h.[INTERID]
    LEFT JOIN [dbo].[eDMExpenseApprovalsStatuses] s ON s.[ExpenseApprovalStatusID] = h.[Status]
UNION ALL
SELECT h.[eDM_Sales_ID], 'Sale', h.[USERID], a.[USERID], h.[INTERID], h.[DOCDATE], h.[ORSUBTOT], h.[Status], CAST(h.rowid AS int), h.[INTERID],
       NULL, NULL, c.[CMPNYNAM], h.[CURNCYID], h.[USERID], s.[RequisitionApprovalStatusName], NULL, NULL
    FROM [dbo].[eDM10300] h LEFT JOIN [dbo].[eDM10302] a ON a.[eDM_Sales_ID] = h.[eDM_Sales_ID]
    LEFT JOIN [dbo].[eDMCompanies] c ON c.[INTERID] = h.[INTERID]
    LEFT JOIN [dbo].[eDMRequisitionApprovalsStatuses] s ON s.[RequisitionApprovalStatusID] = h.[Status]
GO
-- eDM_QueryExpense: the expenses that the analytics engine's saved queries select from (one row an
-- expense and approver; Creator is the requester, the vendor his employee row's, eDME0008)
CREATE VIEW [dbo].[eDM_QueryExpense] AS
SELECT h.[eDM_Expense_ID] AS [Document_Number], h.[INTERID] AS [Company_ID], h.[USERID] AS [Creator],
       a.[USERID] AS [Approver], h.[DOCDATE] AS [Document_Date], h.[Status], h.[CURNCYID] AS [Currency_ID],
       h.[USERID] AS [Requisitioner], e.[VENDORID] AS [Vendor_ID], v.[VENDNAME] AS [Vendor_Name], c.[CMPNYNAM] AS [Company_Name],
       s.[ExpenseApprovalStatusName] AS [Document_Status], CAST(NULL AS char(15)) AS [Batch_Number], CAST(NULL AS char(15)) AS [Batch_Source]
    FROM [dbo].[eDM10600] h LEFT JOIN [dbo].[eDM10602] a ON a.[eDM_Expense_ID] = h.[eDM_Expense_ID]
    LEFT JOIN [dbo].[eDME0008] e ON e.[USERID] = h.[USERID] LEFT JOIN [dbo].[PM00200] v ON v.[VENDORID] = e.[VENDORID]
    LEFT JOIN [dbo].[eDMCompanies] c ON c.[INTERID] = h.[INTERID]
    LEFT JOIN [dbo].[eDMExpenseApprovalsStatuses] s ON s.[ExpenseApprovalStatusID] = h.[Status]
GO
-- eDM_QueryInvoice: the invoices that the analytics engine's saved invoice queries select from (one
-- row an invoice in a user's history; Approver is that user; Document_Status Posted once posted)
CREATE VIEW [dbo].[eDM_QueryInvoice] AS
SELECT [VCHRNMBR] AS [Voucher_Number], [INTERID] AS [Company_ID], [VENDORID] AS [Vendor_ID], [DOCNUMBR] AS [Document_Number],
       [DOCDATE] AS [Document_Date], [USERID] AS [Approver],
       CASE WHEN RTRIM([PTDUSRID]) = '' THEN 'Approved' ELSE 'Posted' END AS [Document_Status],
       [VENDNAME] AS [Vendor_Name], [Company] AS [Company_Name], [CURNCYID] AS [Currency_ID], [BACHNUMB] AS [Batch_Number],
       CAST(NULL AS char(15)) AS [Batch_Source], CAST(NULL AS nvarchar(15)) AS [Creator], CAST(NULL AS nvarchar(15)) AS [Requisitioner]
    FROM [dbo].[InvoiceHistoryQuery]
GO
-- eDM_QueryInvoiceToApprove: the invoices waiting for approvers that the invoice approvals' queries
-- select from (one row an invoice on an approver's list, eDM0004_vw; In Progress while it waits or
-- is ready to sign, In Query once queried; the batch source from its approval rows)
CREATE VIEW [dbo].[eDM_QueryInvoiceToApprove] AS
SELECT v.[VCHRNMBR] AS [Voucher_Number], v.[DOCNUMBR] AS [INVOICENUMBER], v.[INTERID] AS [Company_ID], v.[VENDORID] AS [Vendor_ID],
       v.[DOCDATE] AS [Document_Date], v.[USERID] AS [Approver], CASE WHEN v.[Status] <= 1 THEN 'In Progress' ELSE 'In Query' END AS [Document_Status],
       v.[BACHNUMB] AS [Batch_Number],
       ISNULL((SELECT MAX(c.[BCHSOURC]) FROM [dbo].[eDM_Combined_Approvals] c WHERE c.[VCHRNMBR] = v.[VCHRNMBR] AND c.[USERID] = v.[USERID]), '') AS [Batch_Source],
       v.[VENDNAME] AS [Vendor_Name], v.[Company] AS [Company_Name], v.[CURNCYID] AS [Currency_ID],
       CAST(NULL AS nvarchar(15)) AS [Creator], CAST(NULL AS nvarchar(15)) AS [Requisitioner]
    FROM [dbo].[eDM0004_vw] v
GO

-- eDM_QueryReceipt: the receivings list's purchase order lines (eDM_Receivings_TEMP, as
-- eDM_sp_GetReceivingsSelection fills it; Approver is the user receiving, Creator the requisition's)
CREATE VIEW [dbo].[eDM_QueryReceipt] AS
SELECT r.[PONUMBER] AS [PO_Number], r.[USERID] AS [Approver], h.[USERID] AS [Creator], h.[USERID] AS [Requisitioner],
       r.[INTERID] AS [Company_ID], c.[CMPNYNAM] AS [Company_Name], r.[VENDORID] AS [Vendor_ID], r.[VENDNAME] AS [Vendor_Name],
       r.[CurrencyID] AS [Currency_ID], CAST(NULL AS varchar(11)) AS [Document_Status], CAST(NULL AS char(15)) AS [Batch_Number],
       CAST(NULL AS char(15)) AS [Batch_Source]
    FROM [dbo].[eDM_Receivings_TEMP] r LEFT JOIN [dbo].[eDM10400] h ON h.[eDM_Requisition_ID] = r.[eDM_Requisition_ID]
    LEFT JOIN [dbo].[eDMCompanies] c ON c.[INTERID] = r.[INTERID]
GO

-- eDM_QueryExpItem: the expense lines that a user's saved item query selects (one row a line;
-- Requisitioner is the expense's creator, GLCode the line account's number; of the item search's
-- fields an expense line has a description, no item number and no location)
CREATE VIEW [dbo].[eDM_QueryExpItem] AS
SELECT l.[rowid] AS [RowID], l.[eDM_Expense_ID] AS [Document_Number], h.[USERID] AS [Requisitioner],
       l.[eDM_ExpenseType_ID] AS [Expense_Type_ID], l.[DSCRIPTN] AS [Description], l.[CURNCYID] AS [Currency_ID], l.[XCHGRATE],
       CAST(NULL AS char(31)) AS [Item_Number], l.[DSCRIPTN] AS [Item_Description], CAST(NULL AS char(11)) AS [Location],
       l.[PACOSTCATID] AS [Cost_Category], l.[PAPROJNUMBER] AS [Project_Number], l.[Mileage], h.[DOCDATE] AS [Document_Date],
       l.[OREXTCST] AS [Document_Amount], l.[ACTINDX] AS [Account], g.[ACTNUMST] AS [GLCode], l.[HasReceipt] AS [Has_Receipt],
       l.[eDM_Billable] AS [Billable], l.[eDM_Reimbursable] AS [Reimbursable], l.[CUSTNMBR] AS [Customer],
       l.[AA_Dim_Code] AS [AACode1], l.[AA_Analysis_Code] AS [AACode2],
       l.[USERDEF1], l.[User_Defined_Int01] AS [USERDEFINT1], l.[USRDAT01] AS [USERDEFDAT1], l.[User_Defined_Chk01] AS [USERDEFCHK1],
       l.[USERDEF2], l.[User_Defined_Int02] AS [USERDEFINT2], l.[USRDAT02] AS [USERDEFDAT2], l.[User_Defined_Chk02] AS [USERDEFCHK2]
    FROM [dbo].[eDM10601] l JOIN [dbo].[eDM10600] h ON h.[eDM_Expense_ID] = l.[eDM_Expense_ID]
    LEFT JOIN [dbo].[GL00100] g ON g.[ACTINDX] = l.[ACTINDX]
GO

-- eDM_QueryItem: the lines of the requisitions that the requisition screen's item search offers again
-- (Creator is the requisition's user)
CREATE VIEW [dbo].[eDM_QueryItem] AS
SELECT l.[rowid] AS [RowID], l.[CURNCYID] AS [Currency_ID], l.[ITEMNMBR] AS [Item_Number], l.[ITEMDESC] AS [Item_Description],
       l.[PACOSTCATID] AS [Cost_Category], l.[LOCNCODE] AS [Location], l.[PAPROJNUMBER] AS [Project_Number], l.[QUANTITY] AS [Quantity],
       l.[UOFM] AS [Unit_Of_Measure], l.[UNITCOST] AS [UnitCost], l.[ACTINDX] AS [Account], l.[VENDORID] AS [Vendor_ID],
       l.[VENDNAME] AS [Vendor_Name], h.[USERID] AS [Creator], h.[INTERID] AS [Company_ID]
    FROM [dbo].[eDM10401] l JOIN [dbo].[eDM10400] h ON h.[eDM_Requisition_ID] = l.[eDM_Requisition_ID]
GO
