-- Stand-in for the ERP database's stored procedure (see README.md beside this file): changes a
-- distribution of a voucher being approved (eDM00140 row @dex): @type 2 removes it, 6 gives it
-- account @acct (GL00100) only, 3 works out the originating amounts of the row (of every row of
-- the voucher when @dex is 0) by @exc and checks the voucher: @status 3 when its net amount ties
-- up with its distributions in payables (PM10100; none there to compare counts as tied), else 0;
-- any other type gives the row account @acct, credit @cr and debit @dr (originating amounts by
-- @exc, multiplied or with @rcm 1 divided, rounded to @dec decimals), reference @I_dref. @status
-- and complete: 1 done, 0 unknown account or row.
CREATE PROCEDURE [dbo].[eDM_Update_Distributions]
    @type int,
    @cr decimal(19,5),
    @dr decimal(19,5),
    @exc decimal(19,5),
    @rcm tinyint,
    @dec int,
    @vchr char(21),
    @dex int,
    @user char(18),
    @acct char(129),
    @I_intertype char(5),
    @I_dref char(31),
    @status int OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @Account int, @Rate decimal(19,7)
    SET @Rate = CASE WHEN ISNULL(@exc, 0) = 0 THEN 1 ELSE @exc END
    IF @type = 3
    BEGIN
        UPDATE [dbo].[eDM00140] SET
            [ORCRDAMT] = ROUND(CASE WHEN @rcm = 1 THEN [CRDTAMNT] * @Rate ELSE [CRDTAMNT] / @Rate END, ISNULL(@dec, 2)),
            [ORDBTAMT] = ROUND(CASE WHEN @rcm = 1 THEN [DEBITAMT] * @Rate ELSE [DEBITAMT] / @Rate END, ISNULL(@dec, 2))
            WHERE [VCHRNMBR] = @vchr AND (ISNULL(@dex, 0) = 0 OR [DEX_ROW_ID] = @dex)
        SET @status = CASE WHEN NOT EXISTS (SELECT 1 FROM [dbo].[PM10100] WHERE [VCHRNMBR] = @vchr)
            OR (SELECT SUM([DEBITAMT] - [CRDTAMNT]) FROM [dbo].[eDM00140] WHERE [VCHRNMBR] = @vchr)
             = (SELECT SUM([DEBITAMT] - [CRDTAMNT]) FROM [dbo].[PM10100] WHERE [VCHRNMBR] = @vchr) THEN 3 ELSE 0 END
        SELECT @status AS [complete]
        RETURN 0
    END
    IF @type = 2
        DELETE FROM [dbo].[eDM00140] WHERE [VCHRNMBR] = @vchr AND [DEX_ROW_ID] = @dex
    ELSE IF @type = 6
    BEGIN
        SELECT @Account = [ACTINDX] FROM [dbo].[GL00100] WHERE [ACTNUMST] = @acct
        UPDATE [dbo].[eDM00140] SET [ACTINDX] = @Account, [DSTINDX] = @Account WHERE [VCHRNMBR] = @vchr AND [DEX_ROW_ID] = @dex AND @Account IS NOT NULL
    END
    ELSE
    BEGIN
        SELECT @Account = [ACTINDX] FROM [dbo].[GL00100] WHERE [ACTNUMST] = @acct
        UPDATE [dbo].[eDM00140] SET [ACTINDX] = @Account, [DSTINDX] = @Account, [CRDTAMNT] = ISNULL(@cr, 0), [DEBITAMT] = ISNULL(@dr, 0),
            [ORCRDAMT] = ROUND(CASE WHEN @rcm = 1 THEN ISNULL(@cr, 0) * @Rate ELSE ISNULL(@cr, 0) / @Rate END, ISNULL(@dec, 2)),
            [ORDBTAMT] = ROUND(CASE WHEN @rcm = 1 THEN ISNULL(@dr, 0) * @Rate ELSE ISNULL(@dr, 0) / @Rate END, ISNULL(@dec, 2)),
            [DistRef] = ISNULL(@I_dref, [DistRef])
            WHERE [VCHRNMBR] = @vchr AND [DEX_ROW_ID] = @dex AND @Account IS NOT NULL
    END
    SET @status = CASE WHEN @@ROWCOUNT = 1 THEN 1 ELSE 0 END
    SELECT @status AS [complete]
END
GO
