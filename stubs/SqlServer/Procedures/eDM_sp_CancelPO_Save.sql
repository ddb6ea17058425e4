-- Stand-in for the ERP database's stored procedure (see README.md beside this file): records a
-- received line of a purchase order as cancelled (eDM_Cancel_PO_Link) with the quantity received
-- and the line's amount.
CREATE PROCEDURE [dbo].[eDM_sp_CancelPO_Save]
    @PONumber varchar(17),
    @PO_Line int,
    @POPRCTNM varchar(17),
    @RecLine int,
    @INTERID varchar(5)
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO [dbo].[eDM_Cancel_PO_Link] ([PONUMBER], [PO_ORD], [POPRCTNM], [RCPTLNNM], [INTERID], [QTYSHPPD], [OREXTCST], [QTYMATCH], [Void], [Return])
    SELECT @PONumber, @PO_Line, @POPRCTNM, @RecLine, @INTERID, r.[QTYReceived],
           ISNULL((SELECT SUM(p.[Amount]) FROM [dbo].[eDM_Postings] p WHERE p.[Ledger] = 'POP' AND p.[ERPNumber] = @PONumber AND p.[ORD] = @PO_Line), 0), 0, 1, 0
        FROM [dbo].[eDM_Receipts] r WHERE r.[POPRCTNM] = @POPRCTNM AND r.[RCPTLNNM] = @RecLine
    RETURN 0
END
GO
