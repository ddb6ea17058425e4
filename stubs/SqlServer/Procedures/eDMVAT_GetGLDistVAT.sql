-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the VAT of an
-- invoice's distribution: the tax schedule of the voucher's vendor (PM10100, PM00200), its first
-- detail and the rate of all its details applied to the net amounts; budget amounts are the net
-- amounts (VAT recoverable). The values come back as output parameters and as one row.
CREATE PROCEDURE [dbo].[eDMVAT_GetGLDistVAT]
    @INTERID varchar(5),
    @VCHRNMBR varchar(20),
    @DSTSQNUM int,
    @AccountNumber varchar(129),
    @NetAmount decimal(19,5),
    @OrigNetAmount decimal(19,5),
    @CurrencyID char(15),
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
    SELECT TOP (1) @TaxSchedule = RTRIM(v.[TAXSCHID]) FROM [dbo].[PM10100] d JOIN [dbo].[PM00200] v ON v.[VENDORID] = d.[VENDORID]
        WHERE d.[VCHRNMBR] = @VCHRNMBR
    SET @TaxSchedule = ISNULL(@TaxSchedule, '')
    SELECT @TaxDetail = RTRIM(MIN([TAXDTLID])) FROM [dbo].[TX00102] WHERE [TAXSCHID] = @TaxSchedule
    SELECT @Rate = SUM(d.[TXDTLPCT]) FROM [dbo].[TX00102] s JOIN [dbo].[TX00201] d ON d.[TAXDTLID] = s.[TAXDTLID] WHERE s.[TAXSCHID] = @TaxSchedule
    SET @TaxDetail = ISNULL(@TaxDetail, '')
    SET @VatAmount = ROUND(ISNULL(@NetAmount, 0) * ISNULL(@Rate, 0) / 100, 2)
    SET @OrigTaxAmount = ROUND(ISNULL(@OrigNetAmount, 0) * ISNULL(@Rate, 0) / 100, 2)
    SET @BudgetAmt = ISNULL(@NetAmount, 0)
    SET @OrigBudgetAmount = ISNULL(@OrigNetAmount, 0)
    SELECT @VatAmount AS [VatAmount], @OrigTaxAmount AS [OrigTaxAmount], @BudgetAmt AS [BudgetAmt],
           @OrigBudgetAmount AS [OrigBudgetAmount], @TaxSchedule AS [TaxSchedule], @TaxDetail AS [TaxDetail]
END
GO
