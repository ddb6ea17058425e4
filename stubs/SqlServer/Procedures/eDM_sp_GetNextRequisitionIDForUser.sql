-- Stand-in for the ERP database's stored procedure (see README.md beside this file): reserves the
-- next requisition number for @USERID ('REQ' and ten digits, one past the highest number held by
-- a requisition, a posted requisition or a reservation) and returns it.
CREATE PROCEDURE [dbo].[eDM_sp_GetNextRequisitionIDForUser]
    @USERID varchar(15)
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @Last int, @NextID char(21)
    SELECT @Last = MAX(CAST(SUBSTRING([ID], 4, 18) AS int)) FROM (
        SELECT [eDM_Requisition_ID] AS [ID] FROM [dbo].[eDM10400]
        UNION SELECT [eDM_Requisition_ID] FROM [dbo].[eDM30400]
        UNION SELECT [eDM_Requisition_ID] FROM [dbo].[eDM_ReservedRequisitionNumbers]) AS [ids]
        WHERE [ID] LIKE 'REQ%' AND ISNUMERIC(SUBSTRING([ID], 4, 18)) = 1
    SET @NextID = 'REQ' + RIGHT('0000000000' + CAST(ISNULL(@Last, 0) + 1 AS varchar(10)), 10)
    INSERT INTO [dbo].[eDM_ReservedRequisitionNumbers] ([eDM_Requisition_ID], [USERID]) VALUES (@NextID, ISNULL(@USERID, ''))
    SELECT @NextID AS [NextID]
END
GO
