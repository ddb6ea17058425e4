-- Stand-in for the ERP database's stored procedure (see README.md beside this file): reserves the
-- next sales document number for @USERID ('SAL' and ten digits, one past the highest number held by
-- a sales document, a posted sales document or a reservation) and returns it.
CREATE PROCEDURE [dbo].[eDM_sp_GetNextSalesIDForUser]
    @USERID varchar(15)
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @Last int, @NextID char(21)
    SELECT @Last = MAX(CAST(SUBSTRING([ID], 4, 18) AS int)) FROM (
        SELECT [eDM_Sales_ID] AS [ID] FROM [dbo].[eDM10300]
        UNION SELECT [eDM_Sales_ID] FROM [dbo].[eDM_ReservedSalesNumbers]) AS [ids]
        WHERE [ID] LIKE 'SAL%' AND ISNUMERIC(SUBSTRING([ID], 4, 18)) = 1
    SET @NextID = 'SAL' + RIGHT('0000000000' + CAST(ISNULL(@Last, 0) + 1 AS varchar(10)), 10)
    INSERT INTO [dbo].[eDM_ReservedSalesNumbers] ([eDM_Sales_ID], [USERID]) VALUES (@NextID, ISNULL(@USERID, ''))
    SELECT @NextID AS [NextID]
END
GO
