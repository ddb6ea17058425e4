-- Stand-in for the ERP database's stored procedure (see README.md beside this file): copies a
-- sales document into a new draft of @USERID under the next sales number (its lines, or only
-- those posted as @SOPNumber when one is given), dated today. Returns the new number.
CREATE PROCEDURE [dbo].[eDM_sp_CopySales]
    @SalesID varchar(21),
    @SOPNumber varchar(17),
    @USERID varchar(15)
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @Last int, @NextID nvarchar(21)
    IF NOT EXISTS (SELECT 1 FROM [dbo].[eDM10300] WHERE [eDM_Sales_ID] = @SalesID)
    BEGIN
        SELECT CAST(NULL AS varchar(21)) AS [NextSalesID] WHERE 1 = 0
        RETURN 1
    END
    SELECT @Last = MAX(CAST(SUBSTRING([ID], 4, 18) AS int)) FROM (
        SELECT [eDM_Sales_ID] AS [ID] FROM [dbo].[eDM10300]
        UNION SELECT [eDM_Sales_ID] FROM [dbo].[eDM_ReservedSalesNumbers]) AS [ids]
        WHERE [ID] LIKE 'SAL%' AND ISNUMERIC(SUBSTRING([ID], 4, 18)) = 1
    SET @NextID = 'SAL' + RIGHT('0000000000' + CAST(ISNULL(@Last, 0) + 1 AS varchar(10)), 10)
    SELECT * INTO #lines FROM [dbo].[eDM10301] l
        WHERE l.[eDM_Sales_ID] = @SalesID AND (ISNULL(@SOPNumber, '') = '' OR EXISTS (SELECT 1 FROM [dbo].[eDM_SalesSOPLink] k
            WHERE k.[eDM_Sales_ID] = l.[eDM_Sales_ID] AND k.[Sales_ORD] = l.[ORD] AND k.[SOPNUMBE] = @SOPNumber))
    UPDATE #lines SET [eDM_Sales_ID] = @NextID
    INSERT INTO [dbo].[eDM10301] SELECT * FROM #lines
    DROP TABLE #lines
    SELECT * INTO #header FROM [dbo].[eDM10300] WHERE [eDM_Sales_ID] = @SalesID
    UPDATE #header SET [eDM_Sales_ID] = @NextID, [USERID] = @USERID, [Status] = 0, [DOCDATE] = CAST(CONVERT(varchar(8), GETDATE(), 112) AS datetime),
        [SUBTOTAL] = ISNULL((SELECT SUM([EXTDCOST]) FROM [dbo].[eDM10301] WHERE [eDM_Sales_ID] = @NextID), 0),
        [ORSUBTOT] = ISNULL((SELECT SUM([OREXTCST]) FROM [dbo].[eDM10301] WHERE [eDM_Sales_ID] = @NextID), 0),
        [TaxAmount] = (SELECT SUM([TaxAmount]) FROM [dbo].[eDM10301] WHERE [eDM_Sales_ID] = @NextID),
        [OriginatingTaxAmount] = (SELECT SUM([OriginatingTaxAmount]) FROM [dbo].[eDM10301] WHERE [eDM_Sales_ID] = @NextID)
    INSERT INTO [dbo].[eDM10300] SELECT * FROM #header
    DROP TABLE #header
    SELECT CAST(@NextID AS varchar(21)) AS [NextSalesID]
    RETURN 0
END
GO
