-- Stand-in for the ERP database's stored procedure (see README.md beside this file): converts
-- @Amount in @CurrencyID into the functional currency at the latest rate on or before
-- @ExchangeDate (MC00100: functional = amount x rate); without a rate the amount stays as it is.
CREATE PROCEDURE [dbo].[eDM_sp_ConvertAmount]
    @INTERID varchar(5),
    @CurrencyID varchar(15),
    @ExchangeDate datetime,
    @Amount decimal(19,5),
    @ConvAmount decimal(19,5) OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @Rate decimal(19,7)
    SELECT TOP (1) @Rate = [XCHGRATE] FROM [dbo].[MC00100]
        WHERE [CURNCYID] = @CurrencyID AND [EXCHDATE] <= @ExchangeDate ORDER BY [EXCHDATE] DESC
    SET @ConvAmount = ROUND(@Amount * ISNULL(@Rate, 1), 5)
    RETURN 0
END
GO
