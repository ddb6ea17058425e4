-- Tables of the stored-procedure stand-ins (see README.md beside this file), loaded after
-- 004_RequisitionsManagement/Database/Schema.sql. Two kinds: the ERP's own master tables that
-- the procedures read (items, vendors, sites, accounts, projects, customers, rates, taxes,
-- analysis codes), with only the columns the procedures use; and the stand-ins' own records
-- (postings into the ERP's ledgers, audit trail, proxy log, options).

-- The ERP's master data
CREATE TABLE [dbo].[IV00101] (        -- items
    [ITEMNMBR] char(31) NOT NULL, [ITEMDESC] char(101) NOT NULL, [ITEMTYPE] smallint NOT NULL,
    [DECPLQTY] smallint NOT NULL, [DECPLCUR] smallint NOT NULL, [STNDCOST] decimal(19,5) NOT NULL,
    [CURRCOST] decimal(19,5) NOT NULL, [ITMCLSCD] char(11) NOT NULL, [UOMSCHDL] char(11) NOT NULL,
    [PRCLEVEL] char(11) NOT NULL, [PriceGroup] char(11) NOT NULL, [SELNGUOM] char(9) NOT NULL,
    [PRCHSUOM] char(9) NOT NULL, [ITMTSHID] char(15) NOT NULL, [INACTIVE] tinyint NOT NULL,
    [ITNMDSCR] char(101) NOT NULL DEFAULT '',
    CONSTRAINT [PK_IV00101] PRIMARY KEY ([ITEMNMBR])
)
GO
CREATE TABLE [dbo].[IV00102] (        -- item quantities per site (primary vendor)
    [ITEMNMBR] char(31) NOT NULL, [LOCNCODE] char(11) NOT NULL, [PRIMVNDR] char(15) NOT NULL,
    CONSTRAINT [PK_IV00102] PRIMARY KEY ([ITEMNMBR], [LOCNCODE])
)
GO
CREATE TABLE [dbo].[IV00103] (        -- item vendors and their last cost
    [ITEMNMBR] char(31) NOT NULL, [VENDORID] char(15) NOT NULL, [CURNCYID] char(15) NOT NULL,
    [Last_Originating_Cost] decimal(19,5) NOT NULL,
    CONSTRAINT [PK_IV00103] PRIMARY KEY ([ITEMNMBR], [VENDORID])
)
GO
CREATE TABLE [dbo].[IV00108] (        -- the price list: an item's price a price level, currency and unit
    [ITEMNMBR] char(31) NOT NULL, [CURNCYID] char(15) NOT NULL, [PRCLEVEL] char(11) NOT NULL,
    [UOFM] char(9) NOT NULL, [UOMPRICE] decimal(19,5) NOT NULL,
    CONSTRAINT [PK_IV00108] PRIMARY KEY ([ITEMNMBR], [CURNCYID], [PRCLEVEL], [UOFM])
)
GO
CREATE TABLE [dbo].[IV40201] (        -- units of measure of a schedule
    [UOMSCHDL] char(11) NOT NULL, [UOFM] char(9) NOT NULL, [QTYBSUOM] decimal(19,5) NOT NULL,
    CONSTRAINT [PK_IV40201] PRIMARY KEY ([UOMSCHDL], [UOFM])
)
GO
CREATE TABLE [dbo].[IV40700] (        -- sites
    [LOCNCODE] char(11) NOT NULL, [LOCNDSCR] char(31) NOT NULL, [ADDRESS1] char(61) NOT NULL,
    [ADDRESS2] char(61) NOT NULL, [ADDRESS3] char(61) NOT NULL, [CITY] char(35) NOT NULL,
    [STATE] char(29) NOT NULL, [ZIPCODE] char(11) NOT NULL, [COUNTRY] char(61) NOT NULL,
    [STAXSCHD] char(15) NOT NULL,
    CONSTRAINT [PK_IV40700] PRIMARY KEY ([LOCNCODE])
)
GO
CREATE TABLE [dbo].[PM00200] (        -- vendors
    [VENDORID] char(15) NOT NULL, [VENDNAME] char(65) NOT NULL, [VADDCDPR] char(15) NOT NULL,
    [CURNCYID] char(15) NOT NULL, [TAXSCHID] char(15) NOT NULL, [VENDSTTS] smallint NOT NULL,
    [TXRGNNUM] char(25) NOT NULL DEFAULT '', [ADDRESS1] char(61) NOT NULL DEFAULT '', [CITY] char(35) NOT NULL DEFAULT '',
    CONSTRAINT [PK_PM00200] PRIMARY KEY ([VENDORID])
)
GO
CREATE TABLE [dbo].[PM00300] (        -- vendor addresses
    [VENDORID] char(15) NOT NULL, [ADRSCODE] char(15) NOT NULL, [ADDRESS1] char(61) NOT NULL,
    [ADDRESS2] char(61) NOT NULL, [ADDRESS3] char(61) NOT NULL, [CITY] char(35) NOT NULL,
    [STATE] char(29) NOT NULL, [ZIPCODE] char(11) NOT NULL, [COUNTRY] char(61) NOT NULL,
    CONSTRAINT [PK_PM00300] PRIMARY KEY ([VENDORID], [ADRSCODE])
)
GO
CREATE TABLE [dbo].[GL00100] (        -- accounts, with their account number string
    [ACTINDX] int NOT NULL, [ACTNUMST] char(129) NOT NULL, [ACTDESCR] char(51) NOT NULL,
    [ACTIVE] tinyint NOT NULL,
    [ACTNUMBR_1] char(9) NOT NULL DEFAULT '', [ACTNUMBR_2] char(9) NOT NULL DEFAULT '', [ACTNUMBR_3] char(9) NOT NULL DEFAULT '',
    [ACTNUMBR_4] char(9) NOT NULL DEFAULT '', [ACTNUMBR_5] char(9) NOT NULL DEFAULT '', [ACTNUMBR_6] char(9) NOT NULL DEFAULT '',
    [ACTNUMBR_7] char(9) NOT NULL DEFAULT '', [ACTNUMBR_8] char(9) NOT NULL DEFAULT '', [ACTNUMBR_9] char(9) NOT NULL DEFAULT '',
    CONSTRAINT [PK_GL00100] PRIMARY KEY ([ACTINDX])
)
GO
CREATE TABLE [dbo].[GL00201] (        -- budget amounts of an account
    [BUDGETID] char(15) NOT NULL, [ACTINDX] int NOT NULL, [BUDGETAMT] decimal(19,5) NOT NULL,
    CONSTRAINT [PK_GL00201] PRIMARY KEY ([BUDGETID], [ACTINDX])
)
GO
CREATE TABLE [dbo].[PA01201] (        -- projects
    [PAPROJNUMBER] char(15) NOT NULL, [PAprojname] char(31) NOT NULL, [CUSTNMBR] char(15) NOT NULL,
    [PACONTNUMBER] char(11) NOT NULL,
    CONSTRAINT [PK_PA01201] PRIMARY KEY ([PAPROJNUMBER])
)
GO
CREATE TABLE [dbo].[eDM_CostCenters] ( -- cost centres (the record search's; no ERP table here holds them)
    [PACOSTCTRID] char(15) NOT NULL, [PACOSTCTRNME] char(31) NOT NULL,
    CONSTRAINT [PK_eDM_CostCenters] PRIMARY KEY ([PACOSTCTRID])
)
GO
CREATE TABLE [dbo].[PA01001] (        -- cost categories (PATU 1: inventory)
    [PACOSTCATID] char(15) NOT NULL, [PACOSTCATNME] char(31) NOT NULL, [PATU] smallint NOT NULL,
    CONSTRAINT [PK_PA01001] PRIMARY KEY ([PACOSTCATID])
)
GO
CREATE TABLE [dbo].[PA01301] (        -- cost categories of a project, with their billing type
    [PAPROJNUMBER] char(15) NOT NULL, [PACOSTCATID] char(15) NOT NULL, [ITEMNMBR] char(31) NOT NULL,
    [PABILLTYPE] smallint NOT NULL,
    CONSTRAINT [PK_PA01301] PRIMARY KEY ([PAPROJNUMBER], [PACOSTCATID], [ITEMNMBR])
)
GO
CREATE TABLE [dbo].[RM00101] (        -- customers
    [CUSTNMBR] char(15) NOT NULL, [CUSTNAME] char(65) NOT NULL, [CUSTCLAS] char(15) NOT NULL,
    [CNTCPRSN] char(61) NOT NULL, [DUETYPE] smallint NOT NULL, [DUEDTDS] smallint NOT NULL,
    [ADRSCODE] char(15) NOT NULL, [CURNCYID] char(15) NOT NULL, [TAXSCHID] char(15) NOT NULL, [SALSTERR] char(15) NOT NULL,
    [INACTIVE] tinyint NOT NULL,
    [ADDRESS1] char(61) NOT NULL DEFAULT '', [ADDRESS2] char(61) NOT NULL DEFAULT '', [ADDRESS3] char(61) NOT NULL DEFAULT '',
    [ADDRESS4] char(61) NOT NULL DEFAULT '', [CITY] char(35) NOT NULL DEFAULT '', [COUNTY] char(61) NOT NULL DEFAULT '',
    [STATE] char(29) NOT NULL DEFAULT '', [ZIP] char(11) NOT NULL DEFAULT '', [COUNTRY] char(61) NOT NULL DEFAULT '',
    [PHONE1] char(21) NOT NULL DEFAULT '', [PYMTRMID] char(21) NOT NULL DEFAULT '',
    CONSTRAINT [PK_RM00101] PRIMARY KEY ([CUSTNMBR])
)
GO
CREATE TABLE [dbo].[RM00102] (        -- customer addresses
    [CUSTNMBR] char(15) NOT NULL, [ADRSCODE] char(15) NOT NULL, [ADDRESS1] char(61) NOT NULL,
    [ADDRESS2] char(61) NOT NULL, [ADDRESS3] char(61) NOT NULL, [CITY] char(35) NOT NULL,
    [STATE] char(29) NOT NULL, [ZIP] char(11) NOT NULL, [COUNTRY] char(61) NOT NULL,
    CONSTRAINT [PK_RM00102] PRIMARY KEY ([CUSTNMBR], [ADRSCODE])
)
GO
CREATE TABLE [dbo].[RM00303] (        -- sales territories
    [SALSTERR] char(15) NOT NULL, [SLTERDSC] char(31) NOT NULL, [SLPRSNID] char(15) NOT NULL,
    CONSTRAINT [PK_RM00303] PRIMARY KEY ([SALSTERR])
)
GO
CREATE TABLE [dbo].[MC00100] (        -- exchange rates (functional amount = amount x rate)
    [CURNCYID] char(15) NOT NULL, [EXCHDATE] datetime NOT NULL, [XCHGRATE] decimal(19,7) NOT NULL,
    CONSTRAINT [PK_MC00100] PRIMARY KEY ([CURNCYID], [EXCHDATE])
)
GO
CREATE TABLE [dbo].[TX00102] (        -- tax details of a tax schedule
    [TAXSCHID] char(15) NOT NULL, [TAXDTLID] char(15) NOT NULL,
    CONSTRAINT [PK_TX00102] PRIMARY KEY ([TAXSCHID], [TAXDTLID])
)
GO
CREATE TABLE [dbo].[TX00201] (        -- tax details: percentage and account
    [TAXDTLID] char(15) NOT NULL, [TXDTLDSC] char(31) NOT NULL, [TXDTLPCT] decimal(19,5) NOT NULL,
    [TXDTLBSE] smallint NOT NULL, [TXDTLTYP] smallint NOT NULL, [ACTINDX] int NOT NULL,
    CONSTRAINT [PK_TX00201] PRIMARY KEY ([TAXDTLID])
)
GO
CREATE TABLE [dbo].[AAG00400] (       -- analysis dimensions
    [aaTrxDimID] int NOT NULL, [aaTrxDim] char(31) NOT NULL, [aaTrxDimDescr] char(51) NOT NULL,
    CONSTRAINT [PK_AAG00400] PRIMARY KEY ([aaTrxDimID])
)
GO
CREATE TABLE [dbo].[AAG00401] (       -- analysis codes of a dimension
    [aaTrxDimID] int NOT NULL, [aaTrxDimCodeID] int NOT NULL, [aaTrxDimCode] char(31) NOT NULL,
    [aaTrxDimCodeDescr] char(51) NOT NULL, [aaTrxDimCodeDescr2] char(51) NOT NULL, [NOTEINDX] decimal(19,5) NOT NULL,
    [INACTIVE] tinyint NOT NULL,
    CONSTRAINT [PK_AAG00401] PRIMARY KEY ([aaTrxDimID], [aaTrxDimCodeID])
)
GO
CREATE TABLE [dbo].[eDME0002] (       -- expense types: policy, account, tax schedule
    [eDM_ExpenseType_ID] char(15) NOT NULL, [DSCRIPTN] char(31) NOT NULL, [eDM_Hint] tinyint NOT NULL,
    [eDM_Hint_Description] char(31) NOT NULL, [eDM_Vatable] tinyint NOT NULL, [eDM_NonReimbursable] tinyint NOT NULL,
    [VENDORID] char(15) NOT NULL, [eDM_Exp_Policy_Reinforce] tinyint NOT NULL, [MAXAMOUNT] decimal(19,5) NOT NULL,
    [eDM_AllowOverMax] tinyint NOT NULL, [eDM_LimitToMax] tinyint NOT NULL, [eDM_Expense_Mileage] tinyint NOT NULL,
    [eDM_Milage_Extra_Person] decimal(19,5) NOT NULL, [eDM_Expense_Neg_Amt] tinyint NOT NULL, [ACTINDX] int NOT NULL,
    [TAXSCHID] char(15) NOT NULL, [INACTIVE] tinyint NOT NULL,
    CONSTRAINT [PK_eDME0002] PRIMARY KEY ([eDM_ExpenseType_ID])
)
GO
CREATE TABLE [dbo].[eDME0003] (       -- mileage rates, with the next rate and its thresholds
    [eDM_Mileage_Rate_ID] char(15) NOT NULL, [eDM_Mileage_Rate_Desc] char(51) NOT NULL, [AmountperMR1] decimal(19,5) NOT NULL,
    [eDM_Next_Mileage_Rate] char(15) NOT NULL, [AmountperMR2] decimal(19,5) NOT NULL, [D1] datetime NOT NULL,
    [A1] decimal(5,2) NOT NULL, [D2] datetime NOT NULL, [A2] decimal(5,2) NOT NULL,
    CONSTRAINT [PK_eDME0003] PRIMARY KEY ([eDM_Mileage_Rate_ID])
)
GO
CREATE TABLE [dbo].[eDME0004] (       -- the mileage rate of an employee (user)
    [USERID] char(15) NOT NULL, [eDM_Mileage_Rate_ID] char(15) NOT NULL,
    CONSTRAINT [PK_eDME0004] PRIMARY KEY ([USERID])
)
GO
CREATE TABLE [dbo].[eDME0005] (       -- the line fields an expense type shows or requires
    [eDM_ExpenseType_ID] char(15) NOT NULL, [LNITMSEQ] int NOT NULL, [FIELDNAM] char(31) NOT NULL,
    [Visible] tinyint NOT NULL, [eDM_Mandetory] tinyint NOT NULL, [eDM_New_Name] char(31) NOT NULL,
    [eDM_Hint] tinyint NOT NULL, [eDM_Hint_Description] char(31) NOT NULL,
    CONSTRAINT [PK_eDME0005] PRIMARY KEY ([eDM_ExpenseType_ID], [LNITMSEQ])
)
GO
CREATE TABLE [dbo].[SOP40200] (       -- sales document IDs with the next document number
    [DOCID] char(15) NOT NULL, [SOPTYPE] smallint NOT NULL, [SOPNUMBE] char(21) NOT NULL,
    CONSTRAINT [PK_SOP40200] PRIMARY KEY ([DOCID])
)
GO
CREATE TABLE [dbo].[SOP40000] (       -- sales set-up: the labels of the user-defined fields
    [USRDFPR1] char(15) NOT NULL, [USRDRPR2] char(15) NOT NULL, [USRDRPR3] char(15) NOT NULL, [USRDRPR4] char(15) NOT NULL,
    [USRDRPR5] char(15) NOT NULL, [USRDRPR6] char(15) NOT NULL, [USRDRPR7] char(15) NOT NULL, [USRDRPR8] char(15) NOT NULL,
    [USRDRPR9] char(15) NOT NULL, [USRDRP10] char(15) NOT NULL
)
GO
CREATE TABLE [dbo].[SOP40600] (       -- sales set-up: the values of the user-defined lists
    [INDEX1] smallint NOT NULL, [USTABVAL] char(21) NOT NULL,
    CONSTRAINT [PK_SOP40600] PRIMARY KEY ([INDEX1], [USTABVAL])
)
GO
CREATE TABLE [dbo].[PM30300] (        -- payments applied to vouchers
    [APTVCHNM] char(21) NOT NULL, [APTODCTY] smallint NOT NULL, [APPLDAMT] decimal(19,5) NOT NULL,
    [VCHRNMBR] char(21) NOT NULL, [DOCDATE] datetime NOT NULL, [APFRDCNM] char(21) NOT NULL,
    [APFRMAPLYAMT] decimal(19,5) NOT NULL, [DOCAMNT] decimal(19,5) NOT NULL
)
GO
CREATE TABLE [dbo].[POP10310] (       -- receipt lines matched to an invoice (voucher)
    [POPRCTNM] char(17) NOT NULL, [RCPTLNNM] int NOT NULL, [VCHRNMBR] char(17) NOT NULL, [DOCTYPE] smallint NOT NULL,
    [ITEMNMBR] char(31) NOT NULL, [ITEMDESC] char(101) NOT NULL, [VNDITNUM] char(31) NOT NULL, [VNDITDSC] char(101) NOT NULL,
    [PONUMBER] char(17) NOT NULL, [QTYSHPPD] decimal(19,5) NOT NULL, [QTYMATCH] decimal(19,5) NOT NULL,
    [UNITCOST] decimal(19,5) NOT NULL, [EXTDCOST] decimal(19,5) NOT NULL, [PAPROJNUMBER] char(15) NOT NULL,
    [PACOSTCATID] char(15) NOT NULL, [INVINDX] int NOT NULL, [CURRNIDX] smallint NOT NULL, [XCHGRATE] decimal(19,7) NOT NULL,
    [RTCLCMTD] smallint NOT NULL, [CMMTTEXT] varchar(500) NOT NULL,
    CONSTRAINT [PK_POP10310] PRIMARY KEY ([POPRCTNM], [RCPTLNNM])
)
GO

-- The stand-ins' own records
CREATE TABLE [dbo].[eDM_Postings] (   -- documents posted into the ERP's ledgers (POP, PM, SOP)
    [PostingID] int IDENTITY(1,1) NOT NULL, [Ledger] varchar(5) NOT NULL,
    [DocumentID] varchar(21) NOT NULL, [ORD] int NOT NULL, [ERPNumber] varchar(21) NOT NULL,
    [PartyID] varchar(15) NULL, [ITEMNMBR] varchar(31) NULL, [ACTINDX] int NULL,
    [QUANTITY] decimal(19,5) NOT NULL, [Amount] decimal(19,5) NOT NULL, [CURNCYID] varchar(15) NULL,
    [INTERID] varchar(5) NULL, [USERID] varchar(15) NULL, [Voided] bit NOT NULL,
    [Hold] tinyint NOT NULL DEFAULT 0, [Status] smallint NOT NULL DEFAULT 1, -- POP: 1 new, 2 released, 4 received, 5 cancelled
    [PostedAt] datetime NOT NULL
)
GO
CREATE TABLE [dbo].[eDM_Receipts] (   -- receipts of purchase order lines
    [POPRCTNM] varchar(17) NOT NULL, [RCPTLNNM] int NOT NULL, [PONUMBER] varchar(17) NOT NULL, [PO_ORD] int NOT NULL,
    [QTYReceived] decimal(19,5) NOT NULL, [VendorDocNumber] varchar(20) NOT NULL,
    [ReceiptDate] datetime NOT NULL, [USERID] varchar(15) NOT NULL, [INTERID] varchar(5) NOT NULL
)
GO
CREATE TABLE [dbo].[eDM_ProxyLog] (   -- what a user did on behalf of another
    [Vchr] varchar(21) NOT NULL, [USERID] varchar(15) NOT NULL, [ProxyUser] varchar(15) NOT NULL,
    [INTERID] varchar(5) NOT NULL, [Comment] varchar(500) NOT NULL, [DateTimeEntered] datetime NOT NULL
)
GO
CREATE TABLE [dbo].[eDM_UserAnalyticsOptions] ( -- report viewer choices of a user
    [USERID] char(15) NOT NULL, [ReportViewer] smallint NOT NULL, [ReportViewerOption] varchar(100) NOT NULL,
    CONSTRAINT [PK_eDM_UserAnalyticsOptions] PRIMARY KEY ([USERID], [ReportViewer])
)
GO
CREATE TABLE [dbo].[eDM_MarketPlaceUsers] ( -- market place user to ERP user
    [MP_UserID] varchar(15) NOT NULL, [GP_UserID] varchar(15) NOT NULL,
    CONSTRAINT [PK_eDM_MarketPlaceUsers] PRIMARY KEY ([MP_UserID])
)
GO
CREATE TABLE [dbo].[eDM_DistributionVAT] ( -- the VAT of an invoice distribution (PM or POP)
    [Ledger] varchar(5) NOT NULL, [INTERID] varchar(5) NOT NULL, [VCHRNMBR] varchar(21) NOT NULL, [DSTSQNUM] int NOT NULL,
    [ACTNUMST] varchar(129) NOT NULL, [VatAmount] decimal(19,5) NOT NULL, [OrigVatAmount] decimal(19,5) NOT NULL,
    CONSTRAINT [PK_eDM_DistributionVAT] PRIMARY KEY ([Ledger], [VCHRNMBR], [DSTSQNUM])
)
GO
CREATE TABLE [dbo].[eDM_AAAssignments] ( -- analysis of a document line: its parts (amount, account)
    [ID] varchar(21) NOT NULL, [DOCTYPE] int NOT NULL, [INTERID] varchar(5) NOT NULL, [ORD] int NOT NULL,
    [aaSubLedgerAssignID] int NOT NULL, [ACTINDX] int NOT NULL, [AMOUNT] decimal(19,5) NOT NULL, [USERID] varchar(15) NOT NULL,
    CONSTRAINT [PK_eDM_AAAssignments] PRIMARY KEY ([ID], [DOCTYPE], [INTERID], [ORD], [aaSubLedgerAssignID])
)
GO
CREATE TABLE [dbo].[eDM_AACodes] (    -- analysis codes of a part, one a dimension
    [ID] varchar(21) NOT NULL, [DOCTYPE] int NOT NULL, [INTERID] varchar(5) NOT NULL, [ORD] int NOT NULL,
    [aaSubLedgerAssignID] int NOT NULL, [aaTrxDim] varchar(31) NOT NULL, [aaTrxDimCode] varchar(31) NOT NULL,
    CONSTRAINT [PK_eDM_AACodes] PRIMARY KEY ([ID], [DOCTYPE], [INTERID], [ORD], [aaSubLedgerAssignID], [aaTrxDim])
)
GO
CREATE TABLE [dbo].[eDM_Categories] ( -- the categories of a location (auto-complete look-ups), with their type and hint level
    [LOCNCODE] char(11) NOT NULL, [CategoryID] varchar(15) NOT NULL, [eDM_TypeID] int NOT NULL, [TypeId] int NOT NULL,
    [eDM_Name] varchar(31) NOT NULL, [eDM_Hint] int NOT NULL,
    CONSTRAINT [PK_eDM_Categories] PRIMARY KEY ([LOCNCODE], [CategoryID])
)
GO
CREATE TABLE [dbo].[eDM_CategoryTags] ( -- the tags of a category
    [CategoryID] varchar(15) NOT NULL, [eDM_Tag_Code] varchar(31) NOT NULL, [eDM_Tag_Description] varchar(51) NOT NULL,
    [eDM_Hint] int NOT NULL,
    CONSTRAINT [PK_eDM_CategoryTags] PRIMARY KEY ([CategoryID], [eDM_Tag_Code])
)
GO
CREATE TABLE [dbo].[eDM_LinesOfBusiness] ( -- lines of business
    [LOBSID] varchar(15) NOT NULL,
    CONSTRAINT [PK_eDM_LinesOfBusiness] PRIMARY KEY ([LOBSID])
)
GO
CREATE TABLE [dbo].[eDM_Positions] ( -- positions, one row a location of the position
    [PositionID] int NOT NULL, [DSCRIPTN] char(31) NOT NULL, [LOCNCODE] char(11) NOT NULL, [ACTIVE] tinyint NOT NULL,
    CONSTRAINT [PK_eDM_Positions] PRIMARY KEY ([PositionID], [LOCNCODE])
)
GO
CREATE TABLE [dbo].[eDM_SavedQueryResults] ( -- the look-ups' saved lists (id, description) by name
    [QueryName] varchar(31) NOT NULL, [ID] varchar(31) NOT NULL, [DSCRIPTN] varchar(51) NOT NULL,
    CONSTRAINT [PK_eDM_SavedQueryResults] PRIMARY KEY ([QueryName], [ID])
)
GO
