-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the sales
-- documents @UserID made or approved (as eDM_sp_GetMyApprovedSales lists
-- them) that are through approval (ready for the ERP, processed, or approved: Status 2, 4, 5).
CREATE PROCEDURE [dbo].[eDM_sp_GetApprovedSales]
    @UserID varchar(15)
AS
BEGIN
    SET NOCOUNT ON
    SELECT h.[eDM_Sales_ID] FROM [dbo].[eDM10300] h WHERE (h.[USERID] = @UserID OR EXISTS (SELECT 1 FROM [dbo].[eDM10302] a WHERE a.[eDM_Sales_ID] = h.[eDM_Sales_ID] AND a.[USERID] = @UserID))
        AND h.[Status] IN (2, 4, 5)
END
GO
