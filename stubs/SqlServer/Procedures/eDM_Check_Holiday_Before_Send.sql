-- Stand-in for the ERP database's stored procedure (see README.md beside this file): hands invoices
-- waiting for an approver on holiday (eDM40004) to his replacement: with @I_flag 1 voucher @Vchr's
-- next approver, whom @I_approver (who sent it on) left it to; with @I_flag 0 every invoice waiting
-- for @I_approver (as he goes on holiday). The invoice moves on the lists (eDM0004_vw), the approvals
-- explorer (eDM_Combined_Approvals), the stored e-mail of the round that sent it (eDM00041_vw, now to
-- the replacement) and its chain (eDM10025: the replacement's step, handed over now, eDM_Approver
-- the approver away, as the holiday report reads it). Other documents' series find no invoice here.
CREATE PROCEDURE [dbo].[eDM_Check_Holiday_Before_Send]
    @I_approver char(15),
    @I_batch char(15),
    @I_batchSrc char(15),
    @Vchr char(21),
    @Series int,
    @I_flag int
AS
BEGIN
    SET NOCOUNT ON
    SELECT v.[VCHRNMBR], v.[SERIES], v.[eDM_List_Order], v.[USERID] AS [Away], RTRIM(h.[eDM_Approver]) AS [Replacement], e.[EMail]
        INTO #handover
        FROM [dbo].[eDM0004_vw] v JOIN [dbo].[eDM40004] h ON h.[USERID] = v.[USERID]
        LEFT JOIN [dbo].[eDM0001] e ON e.[USERID] = h.[eDM_Approver]
        WHERE RTRIM(h.[eDM_Approver]) <> '' AND ((@I_flag = 0 AND v.[USERID] = @I_approver) OR (@I_flag <> 0 AND v.[VCHRNMBR] = @Vchr AND v.[SERIES] = @Series))
    UPDATE [dbo].[eDM00041_vw] SET [EMail] = ISNULL((SELECT TOP (1) m.[EMail] FROM #handover m WHERE m.[VCHRNMBR] = [eDM00041_vw].[VCHRNMBR] AND m.[Away] = [eDM00041_vw].[USERID]), ''),
           [USERID] = (SELECT TOP (1) m.[Replacement] FROM #handover m WHERE m.[VCHRNMBR] = [eDM00041_vw].[VCHRNMBR] AND m.[Away] = [eDM00041_vw].[USERID])
        WHERE EXISTS (SELECT 1 FROM #handover m WHERE m.[VCHRNMBR] = [eDM00041_vw].[VCHRNMBR] AND m.[Away] = [eDM00041_vw].[USERID])
    UPDATE [dbo].[eDM10025] SET [eDM_Approver] = [USERID], [eDM_Approval_Date] = GETDATE(),
           [USERID] = (SELECT TOP (1) m.[Replacement] FROM #handover m WHERE m.[VCHRNMBR] = [eDM10025].[VCHRNMBR] AND m.[eDM_List_Order] = [eDM10025].[eDM_List_Order] AND m.[Away] = [eDM10025].[USERID])
        WHERE EXISTS (SELECT 1 FROM #handover m WHERE m.[VCHRNMBR] = [eDM10025].[VCHRNMBR] AND m.[eDM_List_Order] = [eDM10025].[eDM_List_Order] AND m.[Away] = [eDM10025].[USERID])
    UPDATE [dbo].[eDM_Combined_Approvals] SET
           [USERID] = (SELECT TOP (1) m.[Replacement] FROM #handover m WHERE m.[VCHRNMBR] = [eDM_Combined_Approvals].[VCHRNMBR] AND m.[eDM_List_Order] = [eDM_Combined_Approvals].[eDM_List_Order] AND m.[Away] = [eDM_Combined_Approvals].[USERID])
        WHERE EXISTS (SELECT 1 FROM #handover m WHERE m.[VCHRNMBR] = [eDM_Combined_Approvals].[VCHRNMBR] AND m.[eDM_List_Order] = [eDM_Combined_Approvals].[eDM_List_Order] AND m.[Away] = [eDM_Combined_Approvals].[USERID])
    UPDATE [dbo].[eDM0004_vw] SET
           [USERID] = (SELECT TOP (1) m.[Replacement] FROM #handover m WHERE m.[VCHRNMBR] = [eDM0004_vw].[VCHRNMBR] AND m.[SERIES] = [eDM0004_vw].[SERIES] AND m.[Away] = [eDM0004_vw].[USERID])
        WHERE EXISTS (SELECT 1 FROM #handover m WHERE m.[VCHRNMBR] = [eDM0004_vw].[VCHRNMBR] AND m.[SERIES] = [eDM0004_vw].[SERIES] AND m.[Away] = [eDM0004_vw].[USERID])
    DROP TABLE #handover
    RETURN 0
END
GO
