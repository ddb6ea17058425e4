-- Stand-in for the ERP database's stored procedure (see README.md beside this file): what is left
-- to approve on a sales document besides @UserID's own rows: Unapproved counts the open approval rows
-- of other approvers at the sales document's current (visible) step that are not ticked Approved.
CREATE PROCEDURE [dbo].[eDM_sp_SubmitApprovalsSelectionSalesTest]
    @UserID varchar(15),
    @eDM_Sales_ID nvarchar(21)
AS
BEGIN
    SET NOCOUNT ON
    SELECT CAST(@eDM_Sales_ID AS varchar(21)) AS [SalesID], CAST(COUNT(*) AS smallint) AS [Unapproved]
        FROM [dbo].[eDM10302]
        WHERE [eDM_Sales_ID] = @eDM_Sales_ID AND [USERID] <> @UserID
          AND [Visible] = 1 AND [Processed] = 0 AND [Approved] = 0
END
GO
