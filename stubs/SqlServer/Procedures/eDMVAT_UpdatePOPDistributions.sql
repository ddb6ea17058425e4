-- Stand-in for the ERP database's stored procedure (see README.md beside this file): sets a
-- distribution of a matched invoice (eDM00140) to its net amounts and keeps its VAT
-- (eDM_DistributionVAT, ledger POP). Returns the distribution's VAT row.
CREATE PROCEDURE [dbo].[eDMVAT_UpdatePOPDistributions]
    @INTERID varchar(5),
    @VCHRNMBR varchar(20),
    @DSTSQNUM int,
    @AccountNumber varchar(129),
    @NetAmount decimal(19,5),
    @OrigNetAmount decimal(19,5),
    @CurrencyID char(15),
    @VatAmount decimal(19,5),
    @OrigTaxAmount decimal(19,5)
AS
BEGIN
    SET NOCOUNT ON
    UPDATE [dbo].[eDM00140] SET [DEBITAMT] = @NetAmount, [ORDBTAMT] = @OrigNetAmount WHERE [VCHRNMBR] = @VCHRNMBR AND [DSTSQNUM] = @DSTSQNUM
    DELETE FROM [dbo].[eDM_DistributionVAT] WHERE [Ledger] = 'POP' AND [VCHRNMBR] = @VCHRNMBR AND [DSTSQNUM] = @DSTSQNUM
    INSERT INTO [dbo].[eDM_DistributionVAT] ([Ledger], [INTERID], [VCHRNMBR], [DSTSQNUM], [ACTNUMST], [VatAmount], [OrigVatAmount])
    VALUES ('POP', ISNULL(@INTERID, ''), @VCHRNMBR, @DSTSQNUM, ISNULL(@AccountNumber, ''), ISNULL(@VatAmount, 0), ISNULL(@OrigTaxAmount, 0))
    SELECT [VCHRNMBR], [DSTSQNUM], [ACTNUMST], [VatAmount], [OrigVatAmount] FROM [dbo].[eDM_DistributionVAT]
        WHERE [Ledger] = 'POP' AND [VCHRNMBR] = @VCHRNMBR AND [DSTSQNUM] = @DSTSQNUM
END
GO
