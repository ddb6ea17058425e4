-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the VAT of a
-- requisition line: the vendor's tax schedule (PM00200), else the item's (IV00101); its first tax
-- detail and the rate of all its details (TX00102, TX00201) applied to the net amounts. VAT is
-- taken as recoverable, so the budget amounts are the net amounts.
CREATE PROCEDURE [dbo].[eDMVAT_GetReqLineVAT]
    @INTERID varchar(5),
    @VENDORID varchar(15),
    @AccountNumber varchar(129),
    @ITEMNMBR varchar(60),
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
    SELECT @TaxSchedule = RTRIM([TAXSCHID]) FROM [dbo].[PM00200] WHERE [VENDORID] = @VENDORID AND [TAXSCHID] <> ''
    IF ISNULL(@TaxSchedule, '') = ''
        SELECT @TaxSchedule = RTRIM([ITMTSHID]) FROM [dbo].[IV00101] WHERE [ITEMNMBR] = @ITEMNMBR
    SET @TaxSchedule = ISNULL(@TaxSchedule, '')
    SELECT @TaxDetail = RTRIM(MIN([TAXDTLID])) FROM [dbo].[TX00102] WHERE [TAXSCHID] = @TaxSchedule
    SELECT @Rate = SUM(d.[TXDTLPCT]) FROM [dbo].[TX00102] s JOIN [dbo].[TX00201] d ON d.[TAXDTLID] = s.[TAXDTLID] WHERE s.[TAXSCHID] = @TaxSchedule
    SET @TaxDetail = ISNULL(@TaxDetail, '')
    SET @VatAmount = ROUND(ISNULL(@NetAmount, 0) * ISNULL(@Rate, 0) / 100, 2)
    SET @OrigTaxAmount = ROUND(ISNULL(@OrigNetAmount, 0) * ISNULL(@Rate, 0) / 100, 2)
    SET @BudgetAmt = ISNULL(@NetAmount, 0)
    SET @OrigBudgetAmount = ISNULL(@OrigNetAmount, 0)
    RETURN 0
END
GO
