-- Stand-in for the maker's analytics library: the database views its saved queries run on, one a
-- result class (QueryResults.cs), a row a document and approver, with the fields a query line
-- names (Creator, Approver, ...). Loaded after Schema.sql and the procedures' _Tables.sql.
CREATE VIEW [dbo].[eDM_QuerySale] AS
SELECT h.[eDM_Sales_ID] AS [Document_Number], h.[USERID] AS [Creator], a.[USERID] AS [Approver], h.[INTERID] AS [Company],
       h.[CUSTNMBR] AS [Customer], h.[DOCDATE] AS [Document_Date], h.[ORSUBTOT] AS [Amount], h.[CURNCYID] AS [Currency], h.[Status] AS [Status]
    FROM [dbo].[eDM10300] h LEFT JOIN [dbo].[eDM10302] a ON a.[eDM_Sales_ID] = h.[eDM_Sales_ID]
GO
-- the sales documents of the ERP, which the finance view queries as user 'Fin'
CREATE VIEW [dbo].[eDM_QuerySalesGP] AS
SELECT DISTINCT p.[SOPNUMBE] AS [Voucher_Number], 'Fin' AS [Creator], 'Fin' AS [Approver], p.[InterID] AS [Company],
       p.[CUSTNMBR] AS [Customer], p.[DOCDATE] AS [Document_Date]
    FROM [dbo].[eDMSOPPrint] p
GO
CREATE VIEW [dbo].[eDM_QuerySalItem] AS
SELECT l.[eDM_Sales_ID] AS [Document_Number], l.[ITEMNMBR] AS [ITEMNMBR], h.[USERID] AS [Requisitioner], h.[INTERID] AS [Company]
    FROM [dbo].[eDM10301] l JOIN [dbo].[eDM10300] h ON h.[eDM_Sales_ID] = l.[eDM_Sales_ID]
GO
-- requisitions, expenses and sales together (OBJECTID: the document's row id in its table)
CREATE VIEW [dbo].[eDM_QueryConsolidated] AS
SELECT h.[eDM_Requisition_ID] AS [Document_Number], 'Requisition' AS [Document_Type], h.[USERID] AS [Creator], a.[USERID] AS [Approver],
       h.[INTERID] AS [Company], h.[DOCDATE] AS [Document_Date], h.[ORSUBTOT] AS [Amount], h.[Status] AS [Status],
       CAST(h.rowid AS int) AS [OBJECTID], h.[INTERID] AS [CompanyId]
    FROM [dbo].[eDM10400] h LEFT JOIN [dbo].[eDM10402] a ON a.[eDM_Requisition_ID] = h.[eDM_Requisition_ID]
UNION ALL
SELECT h.[eDM_Expense_ID], 'Expense', h.[USERID], a.[USERID], h.[INTERID], h.[DOCDATE], h.[ORSUBTOT], h.[Status], CAST(h.rowid AS int), h.[INTERID]
    FROM [dbo].[eDM10600] h LEFT JOIN [dbo].[eDM10602] a ON a.[eDM_Expense_ID] = h.[eDM_Expense_ID]
UNION ALL
SELECT h.[eDM_Sales_ID], 'Sale', h.[USERID], a.[USERID], h.[INTERID], h.[DOCDATE], h.[ORSUBTOT], h.[Status], CAST(h.rowid AS int), h.[INTERID]
    FROM [dbo].[eDM10300] h LEFT JOIN [dbo].[eDM10302] a ON a.[eDM_Sales_ID] = h.[eDM_Sales_ID]
GO
-- eDM_QueryExpense: the expenses that the analytics engine's saved queries select from (one row an
-- expense and approver; Creator is the requester)
CREATE VIEW [dbo].[eDM_QueryExpense] AS
SELECT h.[eDM_Expense_ID] AS [Document_Number], h.[INTERID] AS [Company_ID], h.[USERID] AS [Creator],
       a.[USERID] AS [Approver], h.[DOCDATE] AS [Document_Date], h.[Status], h.[CURNCYID] AS [Currency_ID]
    FROM [dbo].[eDM10600] h LEFT JOIN [dbo].[eDM10602] a ON a.[eDM_Expense_ID] = h.[eDM_Expense_ID]
GO
-- eDM_QueryInvoice: the invoices that the analytics engine's saved invoice queries select from (one
-- row an invoice in a user's history; Approver is that user; Document_Status Posted once posted)
CREATE VIEW [dbo].[eDM_QueryInvoice] AS
SELECT [VCHRNMBR] AS [Voucher_Number], [INTERID] AS [Company_ID], [VENDORID] AS [Vendor_ID], [DOCNUMBR] AS [Document_Number],
       [DOCDATE] AS [Document_Date], [USERID] AS [Approver],
       CASE WHEN RTRIM([PTDUSRID]) = '' THEN 'Approved' ELSE 'Posted' END AS [Document_Status]
    FROM [dbo].[InvoiceHistoryQuery]
GO
-- eDM_QueryItem: the lines of the requisitions that the requisition screen's item search offers again
-- (Creator is the requisition's user)
CREATE VIEW [dbo].[eDM_QueryItem] AS
SELECT l.[rowid] AS [RowID], l.[CURNCYID] AS [Currency_ID], l.[ITEMNMBR] AS [Item_Number], l.[ITEMDESC] AS [Item_Description],
       l.[PACOSTCATID] AS [Cost_Category], l.[LOCNCODE] AS [Location], l.[PAPROJNUMBER] AS [Project_Number], l.[QUANTITY] AS [Quantity],
       l.[UOFM] AS [Unit_Of_Measure], l.[UNITCOST] AS [UnitCost], l.[ACTINDX] AS [Account], l.[VENDORID] AS [Vendor_ID],
       l.[VENDNAME] AS [Vendor_Name], h.[USERID] AS [Creator], h.[INTERID] AS [Company]
    FROM [dbo].[eDM10401] l JOIN [dbo].[eDM10400] h ON h.[eDM_Requisition_ID] = l.[eDM_Requisition_ID]
GO
