-- Stand-in for the ERP database's stored procedure (see README.md beside this file): carries out
-- the approver's choices. The user's visible, unprocessed approval rows (eDM10402) that are ticked
-- Approved or Rejected become processed (Status 2 approved, 3 rejected) and no longer visible, but a
-- rejection that places it in query (eDM_Approval_Hold 1) holds the requisition (Status 6): the row
-- stays open, hidden and held (eDM_Approval_Hold 6) until its approver restores it from his list in
-- progress. A return to the previous approver (eDM_Approval_Hold 2) above the first step gives it back
-- to the step before (its rows open and visible again, received now; the requisition stays in
-- approval) and the rejecting approver's step waits again after it. Another rejection sends the
-- requisition back to its requester (Status 1) and closes the other open rows. An approval whose
-- step has no open row left opens the next step (its rows visible, received now), or, at the last
-- step, makes the requisition ready for the ERP (Status 2). Returns one row per notification of a requisition acted
-- on, for the notifications: MessageType 1 (approved, to the next approvers;
-- returned, to the previous ones), 2 (rejected, to
-- the requester, also when placed in query) or 3 (fully approved, to the requester), the user to notify and his e-mail
-- address (eDM0001), the approver, and the text.
CREATE PROCEDURE [dbo].[eDM_sp_SubmitApprovalsSelection]
    @UserID varchar(15)
AS
BEGIN
    SET NOCOUNT ON
    SELECT DISTINCT [eDM_Requisition_ID], [ApprovalsOrder], [Rejected], CASE WHEN [Rejected] = 1 AND [eDM_Approval_Hold] = 1 THEN 1 ELSE 0 END AS [Held],
           CASE WHEN [Rejected] = 1 AND [eDM_Approval_Hold] = 2 AND EXISTS (SELECT 1 FROM [dbo].[eDM10402] p WHERE p.[eDM_Requisition_ID] = [eDM10402].[eDM_Requisition_ID]
                AND p.[ApprovalsOrder] < [eDM10402].[ApprovalsOrder]) THEN 1 ELSE 0 END AS [Back] INTO #acted FROM [dbo].[eDM10402]
        WHERE [USERID] = @UserID AND [Visible] = 1 AND [Processed] = 0 AND ([Approved] = 1 OR [Rejected] = 1)

    UPDATE [dbo].[eDM10402] SET [eDM_Approval_Hold] = 6, [Visible] = 0
        WHERE [USERID] = @UserID AND [Visible] = 1 AND [Processed] = 0 AND [Rejected] = 1 AND [eDM_Approval_Hold] = 1
    UPDATE [dbo].[eDM10400] SET [Status] = 6 WHERE [eDM_Requisition_ID] IN (SELECT [eDM_Requisition_ID] FROM #acted WHERE [Held] = 1)

    UPDATE [dbo].[eDM10402] SET [Processed] = 1, [Visible] = 0, [Status] = CASE WHEN [Rejected] = 1 THEN 3 ELSE 2 END, [eDM_Approval_Date] = GETDATE()
        WHERE [USERID] = @UserID AND [Visible] = 1 AND [Processed] = 0 AND ([Approved] = 1 OR [Rejected] = 1)

    UPDATE [dbo].[eDM10402] SET [Visible] = 0
        WHERE [Processed] = 0 AND [eDM_Requisition_ID] IN (SELECT [eDM_Requisition_ID] FROM #acted WHERE [Rejected] = 1 AND [Held] = 0)
    UPDATE [dbo].[eDM10400] SET [Status] = 1
        WHERE [eDM_Requisition_ID] IN (SELECT [eDM_Requisition_ID] FROM #acted WHERE [Rejected] = 1 AND [Held] = 0 AND [Back] = 0)
    UPDATE [dbo].[eDM10402] SET [Processed] = 0, [Status] = 0, [Approved] = 0, [Visible] = 1, [eDM_Received_Date] = GETDATE()
        WHERE [ApprovalsOrder] = (SELECT MAX(p.[ApprovalsOrder]) FROM [dbo].[eDM10402] p JOIN #acted a ON a.[eDM_Requisition_ID] = p.[eDM_Requisition_ID]
            WHERE p.[eDM_Requisition_ID] = [eDM10402].[eDM_Requisition_ID] AND a.[Back] = 1 AND p.[ApprovalsOrder] < a.[ApprovalsOrder])
    UPDATE [dbo].[eDM10402] SET [Processed] = 0, [Status] = 0, [Approved] = 0, [Rejected] = 0
        WHERE EXISTS (SELECT 1 FROM #acted a WHERE a.[eDM_Requisition_ID] = [eDM10402].[eDM_Requisition_ID] AND a.[Back] = 1 AND a.[ApprovalsOrder] = [eDM10402].[ApprovalsOrder])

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

    SELECT CAST(a.[eDM_Requisition_ID] AS varchar(21)) AS [RequisitionID], t.[MessageType], CAST(ISNULL(u.[EMail], '') AS varchar(255)) AS [eMailTo],
           CAST(t.[NotificationTo] AS varchar(15)) AS [NotificationTo], CAST(@UserID AS varchar(15)) AS [NotificationFrom],
           CAST(CASE t.[MessageType] WHEN 1 THEN 'Requisition ' + RTRIM(a.[eDM_Requisition_ID]) + CASE WHEN a.[Back] = 1 THEN ' was returned to you by ' + RTRIM(@UserID) ELSE ' waits for your approval' END
                WHEN 2 THEN 'Requisition ' + RTRIM(a.[eDM_Requisition_ID]) + CASE WHEN a.[Held] = 1 THEN ' was placed in query by ' ELSE ' was rejected by ' END + RTRIM(@UserID)
                ELSE 'Requisition ' + RTRIM(a.[eDM_Requisition_ID]) + ' is approved' END AS varchar(255)) AS [MessageText]
        FROM #acted a
        JOIN (SELECT x.[eDM_Requisition_ID], CASE WHEN x.[Rejected] = 1 AND x.[Back] = 0 THEN 2 WHEN h.[Status] = 2 THEN 3 ELSE 1 END AS [MessageType],
                     CASE WHEN (x.[Rejected] = 1 AND x.[Back] = 0) OR h.[Status] = 2 THEN h.[USERID] ELSE n.[USERID] END AS [NotificationTo]
                FROM #acted x JOIN [dbo].[eDM10400] h ON h.[eDM_Requisition_ID] = x.[eDM_Requisition_ID]
                LEFT JOIN [dbo].[eDM10402] n ON n.[eDM_Requisition_ID] = x.[eDM_Requisition_ID] AND n.[Visible] = 1 AND n.[Processed] = 0
                    AND (x.[Rejected] = 0 OR x.[Back] = 1) AND h.[Status] <> 2) t ON t.[eDM_Requisition_ID] = a.[eDM_Requisition_ID]
        LEFT JOIN [dbo].[eDM0001] u ON u.[USERID] = t.[NotificationTo]
        ORDER BY a.[eDM_Requisition_ID], t.[NotificationTo]
    DROP TABLE #acted
END
GO
