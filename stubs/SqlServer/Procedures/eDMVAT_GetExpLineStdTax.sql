-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the standard
-- tax of an expense line, without VAT by detail: the rate of its expense type's tax schedule
-- only (eDME0002, TX00102, TX00201) applied to the net amounts; budget amounts are the net amounts
-- plus that tax.
CREATE PROCEDURE [dbo].[eDMVAT_GetExpLineStdTax]
    @eDM_Expense_ID varchar(42),
    @ORD int,
    @INTERID varchar(5),
    @VENDORID varchar(15),
    @ExpTypeID varchar(15),
    @AccountNumber varchar(129),
    @NetAmount decimal(19,5),
    @OrigNetAmount decimal(19,5),
    @CurrencyID char(15),
    @DocDate char(8),
    @VatAmount decimal(19,5) OUTPUT,
    @OrigTaxAmount decimal(19,5) OUTPUT,
    @BudgetAmt decimal(19,5) OUTPUT,
    @OrigBudgetAmount decimal(19,5) OUTPUT,
    @TaxSchedule varchar(15) OUTPUT,
    @TaxDetail varchar(15) OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @Rate decimal(19,5)
    SELECT @TaxSchedule = RTRIM([TAXSCHID]) FROM [dbo].[eDME0002] WHERE [eDM_ExpenseType_ID] = @ExpTypeID
    SET @TaxSchedule = ISNULL(@TaxSchedule, '')
    SELECT @TaxDetail = RTRIM(MIN(s.[TAXDTLID])), @Rate = SUM(d.[TXDTLPCT])
        FROM [dbo].[TX00102] s JOIN [dbo].[TX00201] d ON d.[TAXDTLID] = s.[TAXDTLID] WHERE s.[TAXSCHID] = @TaxSchedule
    SET @TaxDetail = ISNULL(@TaxDetail, '')
    SET @VatAmount = ROUND(ISNULL(@NetAmount, 0) * ISNULL(@Rate, 0) / 100, 2)
    SET @OrigTaxAmount = ROUND(ISNULL(@OrigNetAmount, 0) * ISNULL(@Rate, 0) / 100, 2)
    SET @BudgetAmt = ISNULL(@NetAmount, 0) + @VatAmount
    SET @OrigBudgetAmount = ISNULL(@OrigNetAmount, 0) + @OrigTaxAmount
    RETURN 0
END
GO
