-- Tables of the sales, query definition and accounting data layer whose mapped classes were
-- written in issue 10 (columns, types, nullability and keys of their [Column] attributes), to be
-- folded into Schema.sql.

-- eDMQuery (mproveAnalytics.eDMQuery: the header of a user's saved query)
CREATE TABLE [dbo].[eDMQuery] (
    [USERID] char(15) NOT NULL,
    [QueryName] char(50) NOT NULL,
    [QueryObject] char(5) NOT NULL,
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
