-- Stand-in for the ERP database's stored procedure (see ../README.md): converts @Amount, in
-- @CurrencyID, into the company's functional currency at the exchange rate the caller gives
-- (@INExchangeRate: functional amount = amount x rate). Without a rate (NULL or 0) the amount is
-- taken as already functional and returned as it is.
CREATE PROCEDURE [dbo].[eDM_sp_ConvertAmountOption]
    @INTERID varchar(5),
    @CurrencyID varchar(15),
    @INExchangeRate decimal(19,5),
    @ExchangeDate datetime,
    @Amount decimal(19,5),
    @ConvAmount decimal(19,5) OUTPUT
AS
BEGIN
    SET NOCOUNT ON

    IF ISNULL(@INExchangeRate, 0) = 0
        SET @ConvAmount = @Amount
    ELSE
        SET @ConvAmount = ROUND(@Amount * @INExchangeRate, 5)

    RETURN 0
END
GO
