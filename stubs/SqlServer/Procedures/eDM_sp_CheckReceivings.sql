-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the receipt
-- lines of a purchase order of company @COMPANY (receipt, receipt line, order line, quantity).
CREATE PROCEDURE [dbo].[eDM_sp_CheckReceivings]
    @COMPANY varchar(5),
    @PONo varchar(21)
AS
BEGIN
    SET NOCOUNT ON
    SELECT [POPRCTNM], [RCPTLNNM], [PONUMBER], [PO_ORD] AS [POLNENUM], [QTYReceived] AS [QTYSHPPD]
        FROM [dbo].[eDM_Receipts] WHERE [INTERID] = @COMPANY AND [PONUMBER] = @PONo
        ORDER BY [POPRCTNM], [RCPTLNNM]
END
GO
