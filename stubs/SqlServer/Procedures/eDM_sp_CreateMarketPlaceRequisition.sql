-- Stand-in for the ERP database's stored procedure (see README.md beside this file): opens a
-- draft requisition of @UserID for a market place order under the next requisition number (as
-- eDM_sp_GetNextRequisitionIDForUser numbers them), dated today, in @CurrencyID. @Status 1 with
-- the number, or 0 with @ErrorMessage (as MarketPlaceRequisitionRepository reads it).
CREATE PROCEDURE [dbo].[eDM_sp_CreateMarketPlaceRequisition]
    @UserID nvarchar(15),
    @CompanyID nvarchar(5),
    @DocumentType int,
    @CurrencyID nvarchar(15),
    @RequisitionID nvarchar(21) OUTPUT,
    @Status int OUTPUT,
    @ErrorMessage nvarchar(500) OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @Last int
    IF NOT EXISTS (SELECT 1 FROM [dbo].[eDMCompanies] WHERE [INTERID] = @CompanyID)
    BEGIN
        SELECT @RequisitionID = '', @Status = 0, @ErrorMessage = 'Company ' + RTRIM(@CompanyID) + ' does not exist'
        RETURN 1
    END
    SELECT @Last = MAX(CAST(SUBSTRING([ID], 4, 18) AS int)) FROM (
        SELECT [eDM_Requisition_ID] AS [ID] FROM [dbo].[eDM10400]
        UNION SELECT [eDM_Requisition_ID] FROM [dbo].[eDM30400]
        UNION SELECT [eDM_Requisition_ID] FROM [dbo].[eDM_ReservedRequisitionNumbers]) AS [ids]
        WHERE [ID] LIKE 'REQ%' AND ISNUMERIC(SUBSTRING([ID], 4, 18)) = 1
    SET @RequisitionID = 'REQ' + RIGHT('0000000000' + CAST(ISNULL(@Last, 0) + 1 AS varchar(10)), 10)
    INSERT INTO [dbo].[eDM10400] ([eDM_Requisition_ID], [DOCTYPE], [DOCDATE], [SUBTOTAL], [ORSUBTOT], [CURNCYID], [Status], [INTERID], [USERID], [TaxAmount], [OriginatingTaxAmount])
    VALUES (@RequisitionID, ISNULL(@DocumentType, 1), CAST(CONVERT(varchar(8), GETDATE(), 112) AS datetime), 0, 0, @CurrencyID, 0, @CompanyID, @UserID, 0, 0)
    SELECT @Status = 1, @ErrorMessage = ''
    RETURN 0
END
GO
