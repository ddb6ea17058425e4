-- Stand-in for the ERP database's stored procedure (see README.md beside this file): carries out
-- the approver's choices. The user's visible, unprocessed approval rows (eDM10402) that are ticked
-- Approved or Rejected become processed (Status 2 approved, 3 rejected). A rejection sends the
-- requisition back to its requester (Status 1) and closes the other open rows. An approval whose
-- step has no open row left opens the next step (its rows visible, received now), or, at the last
-- step, makes the requisition ready for the ERP (Status 2). Returns one row per requisition acted
-- on, for the notifications: the requisition, requester, approver, company, its new status, and
-- whether it was approved or rejected.
CREATE PROCEDURE [dbo].[eDM_sp_SubmitApprovalsSelection]
    @UserID varchar(15)
AS
BEGIN
    SET NOCOUNT ON
    SELECT DISTINCT [eDM_Requisition_ID], [ApprovalsOrder], [Rejected] INTO #acted FROM [dbo].[eDM10402]
        WHERE [USERID] = @UserID AND [Visible] = 1 AND [Processed] = 0 AND ([Approved] = 1 OR [Rejected] = 1)

    UPDATE [dbo].[eDM10402] SET [Processed] = 1, [Status] = CASE WHEN [Rejected] = 1 THEN 3 ELSE 2 END, [eDM_Approval_Date] = GETDATE()
        WHERE [USERID] = @UserID AND [Visible] = 1 AND [Processed] = 0 AND ([Approved] = 1 OR [Rejected] = 1)

    UPDATE [dbo].[eDM10402] SET [Visible] = 0
        WHERE [Processed] = 0 AND [eDM_Requisition_ID] IN (SELECT [eDM_Requisition_ID] FROM #acted WHERE [Rejected] = 1)
    UPDATE [dbo].[eDM10400] SET [Status] = 1
        WHERE [eDM_Requisition_ID] IN (SELECT [eDM_Requisition_ID] FROM #acted WHERE [Rejected] = 1)

    UPDATE [dbo].[eDM10402] SET [Visible] = 1, [eDM_Received_Date] = GETDATE()
        WHERE [Processed] = 0 AND [Visible] = 0
          AND [eDM_Requisition_ID] IN (SELECT a.[eDM_Requisition_ID] FROM #acted a WHERE a.[Rejected] = 0
                AND NOT EXISTS (SELECT 1 FROM [dbo].[eDM10402] o WHERE o.[eDM_Requisition_ID] = a.[eDM_Requisition_ID]
                    AND o.[ApprovalsOrder] = a.[ApprovalsOrder] AND o.[Processed] = 0))
          AND [ApprovalsOrder] = (SELECT MIN(n.[ApprovalsOrder]) FROM [dbo].[eDM10402] n
                WHERE n.[eDM_Requisition_ID] = [eDM10402].[eDM_Requisition_ID] AND n.[Processed] = 0)
    UPDATE [dbo].[eDM10400] SET [Status] = 2
        WHERE [eDM_Requisition_ID] IN (SELECT [eDM_Requisition_ID] FROM #acted WHERE [Rejected] = 0)
          AND NOT EXISTS (SELECT 1 FROM [dbo].[eDM10402] o WHERE o.[eDM_Requisition_ID] = [eDM10400].[eDM_Requisition_ID] AND o.[Processed] = 0)

    SELECT a.[eDM_Requisition_ID], h.[USERID] AS [Requestor], CAST(@UserID AS nvarchar(15)) AS [USERID], h.[INTERID],
           h.[Status], CAST(CASE WHEN a.[Rejected] = 1 THEN 0 ELSE 1 END AS bit) AS [Approved], a.[Rejected]
        FROM #acted a JOIN [dbo].[eDM10400] h ON h.[eDM_Requisition_ID] = a.[eDM_Requisition_ID]
        ORDER BY a.[eDM_Requisition_ID]
    DROP TABLE #acted
END
GO
