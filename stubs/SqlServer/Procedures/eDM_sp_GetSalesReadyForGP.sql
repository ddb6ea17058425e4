-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the
-- sales documents ready to go into the ERP (Status 2) that @UserID requested or approved.
CREATE PROCEDURE [dbo].[eDM_sp_GetSalesReadyForGP]
    @UserID varchar(15)
AS
BEGIN
    SET NOCOUNT ON
    SELECT h.[eDM_Sales_ID], h.[INTERID], h.[USERID] FROM [dbo].[eDM10300] h
        WHERE h.[Status] = 2 AND (h.[USERID] = @UserID OR EXISTS (SELECT 1 FROM [dbo].[eDM10302] a
            WHERE a.[eDM_Sales_ID] = h.[eDM_Sales_ID] AND a.[USERID] = @UserID))
        ORDER BY h.[eDM_Sales_ID]
END
GO
