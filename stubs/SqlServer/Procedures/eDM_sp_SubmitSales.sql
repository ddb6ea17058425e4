-- Stand-in for the ERP database's stored procedure (see README.md beside this file): sends a
-- draft or rejected sales document for approval. The approvers are those of the requester's approval
-- list (eDM0002) at a higher list order than the requester, one approval row each in eDM10302
-- (ApprovalsOrder counts the list orders from 1, ORD is 1: see README.md, Conventions; the first
-- step is made visible). With no approver above the requester the sales document is ready for the
-- ERP at once (Status 2), else it is in approval (Status 3). Returns one row per error (ErrorID,
-- ErrorMessage), none when it went.
CREATE PROCEDURE [dbo].[eDM_sp_SubmitSales]
    @SalesID nvarchar(21)
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @User nvarchar(15), @Company nvarchar(5), @Total decimal(19,5), @Status int, @List char(15), @Level int
    SELECT @User = [USERID], @Company = [INTERID], @Total = [SUBTOTAL], @Status = [Status]
        FROM [dbo].[eDM10300] WHERE [eDM_Sales_ID] = @SalesID
    IF @User IS NULL
    BEGIN
        SELECT 1 AS [ErrorID], 'Sales document ' + RTRIM(@SalesID) + ' does not exist' AS [ErrorMessage]
        RETURN 1
    END
    IF @Status NOT IN (0, 1)
    BEGIN
        SELECT 2 AS [ErrorID], 'Sales document ' + RTRIM(@SalesID) + ' has been submitted already' AS [ErrorMessage]
        RETURN 1
    END
    IF NOT EXISTS (SELECT 1 FROM [dbo].[eDM10301] WHERE [eDM_Sales_ID] = @SalesID AND [QUANTITY] > 0)
    BEGIN
        SELECT 3 AS [ErrorID], 'Sales document ' + RTRIM(@SalesID) + ' has no lines to order' AS [ErrorMessage]
        RETURN 1
    END
    SELECT TOP (1) @List = [eDM_List_ID], @Level = [eDM_List_Order] FROM [dbo].[eDM0002] WHERE [USERID] = @User ORDER BY [eDM_List_ID]
    IF @List IS NULL
    BEGIN
        SELECT 4 AS [ErrorID], 'No approval list holds the user ' + RTRIM(@User) AS [ErrorMessage]
        RETURN 1
    END

    DELETE FROM [dbo].[eDM10302] WHERE [eDM_Sales_ID] = @SalesID
    INSERT INTO [dbo].[eDM10302] ([eDM_Sales_ID], [ORD], [eDM_List_Order], [USERID], [eDM_List_ID],
        [eDM_Approval_Hold], [Status], [eDM_Received_Date], [eDM_Approval_Date], [ApprovalsOrder], [Requestor],
        [TotalPrice], [INTERID], [Approved], [Rejected], [Processed], [Visible])
    SELECT @SalesID, ROW_NUMBER() OVER (PARTITION BY [eDM_List_Order] ORDER BY [USERID]), [eDM_List_Order], [USERID], [eDM_List_ID],
        0, 0, GETDATE(), CAST('19000101' AS datetime), DENSE_RANK() OVER (ORDER BY [eDM_List_Order]), @User,
        @Total, @Company, 0, 0, 0, CASE WHEN [eDM_List_Order] = (SELECT MIN([eDM_List_Order]) FROM [dbo].[eDM0002]
            WHERE [eDM_List_ID] = @List AND [eDM_List_Order] > @Level) THEN 1 ELSE 0 END
    FROM [dbo].[eDM0002] WHERE [eDM_List_ID] = @List AND [eDM_List_Order] > @Level

    DECLARE @Approvers int
    SET @Approvers = @@ROWCOUNT
    UPDATE [dbo].[eDM10300] SET [Status] = CASE WHEN @Approvers = 0 THEN 2 ELSE 3 END
        WHERE [eDM_Sales_ID] = @SalesID
    DELETE FROM [dbo].[eDM_ReservedSalesNumbers] WHERE [eDM_Sales_ID] = @SalesID
    SELECT CAST(NULL AS int) AS [ErrorID], CAST(NULL AS varchar(500)) AS [ErrorMessage] WHERE 1 = 0
    RETURN 0
END
GO
