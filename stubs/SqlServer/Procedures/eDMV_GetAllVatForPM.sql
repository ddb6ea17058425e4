-- Stand-in for the ERP database's stored procedure (see README.md beside this file): a voucher's
-- VAT (the sum kept for its distributions in eDM_DistributionVAT) and budget amounts (its
-- purchase distributions, PM10100 type 6, functional and originating).
CREATE PROCEDURE [dbo].[eDMV_GetAllVatForPM]
    @INTERID varchar(5),
    @VCHRNMBR varchar(21),
    @RetVatAmount decimal(19,5) OUTPUT,
    @RetOrigTaxAmount decimal(19,5) OUTPUT,
    @RetBudgetAmt decimal(19,5) OUTPUT,
    @RetOrigBudgetAmount decimal(19,5) OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    SELECT @RetVatAmount = ISNULL(SUM([VatAmount]), 0), @RetOrigTaxAmount = ISNULL(SUM([OrigVatAmount]), 0)
        FROM [dbo].[eDM_DistributionVAT] WHERE [VCHRNMBR] = @VCHRNMBR
    SELECT @RetBudgetAmt = ISNULL(SUM([DEBITAMT] - [CRDTAMNT]), 0), @RetOrigBudgetAmount = ISNULL(SUM([ORDBTAMT] - [ORCRDAMT]), 0)
        FROM [dbo].[PM10100] WHERE [VCHRNMBR] = @VCHRNMBR AND [DISTTYPE] = 6
    RETURN 0
END
GO
