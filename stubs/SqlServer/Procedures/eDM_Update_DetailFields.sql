-- Stand-in for the ERP database's stored procedure (see README.md beside this file): changes one
-- detail of a voucher on the lists (eDM0004_vw, eDM_QuPrgs_vw): @I_field DOCNUMBR, TRXDSCRN (also
-- named Desc, as the invoice screen passes it; its approval rows, eDM_Combined_Approvals, too),
-- PORDNMBR or DUEDATE (yyyymmdd) to @I_fieldValue.
CREATE PROCEDURE [dbo].[eDM_Update_DetailFields]
    @I_voucher char(20),
    @I_doctype smallint,
    @I_series smallint,
    @I_field char(15),
    @I_fieldValue char(30)
AS
BEGIN
    SET NOCOUNT ON
    UPDATE [dbo].[eDM0004_vw] SET
        [DOCNUMBR] = CASE WHEN @I_field = 'DOCNUMBR' THEN @I_fieldValue ELSE [DOCNUMBR] END,
        [TRXDSCRN] = CASE WHEN @I_field IN ('TRXDSCRN', 'Desc') THEN RTRIM(@I_fieldValue) ELSE [TRXDSCRN] END,
        [PORDNMBR] = CASE WHEN @I_field = 'PORDNMBR' THEN @I_fieldValue ELSE [PORDNMBR] END,
        [DUEDATE] = CASE WHEN @I_field = 'DUEDATE' THEN CAST(RTRIM(@I_fieldValue) AS datetime) ELSE [DUEDATE] END
        WHERE [VCHRNMBR] = @I_voucher AND [SERIES] = @I_series
    UPDATE [dbo].[eDM_QuPrgs_vw] SET
        [DOCNUMBR] = CASE WHEN @I_field = 'DOCNUMBR' THEN @I_fieldValue ELSE [DOCNUMBR] END,
        [TRXDSCRN] = CASE WHEN @I_field IN ('TRXDSCRN', 'Desc') THEN RTRIM(@I_fieldValue) ELSE [TRXDSCRN] END,
        [PORDNMBR] = CASE WHEN @I_field = 'PORDNMBR' THEN @I_fieldValue ELSE [PORDNMBR] END,
        [DUEDATE] = CASE WHEN @I_field = 'DUEDATE' THEN CAST(RTRIM(@I_fieldValue) AS datetime) ELSE [DUEDATE] END
        WHERE [VCHRNMBR] = @I_voucher AND [SERIES] = @I_series
    UPDATE [dbo].[eDM_Combined_Approvals] SET [TRXDSCRN] = RTRIM(@I_fieldValue)
        WHERE [VCHRNMBR] = @I_voucher AND [SERIES] = @I_series AND @I_field IN ('TRXDSCRN', 'Desc')
    RETURN 0
END
GO
