-- Stand-in for the ERP database's stored procedure (see README.md beside this file): @I_user's
-- invoices of status @I_status (eDM0004_vw) by batch: amount, count, and how many are ticked to
-- approve and to reject.
CREATE PROCEDURE [dbo].[eDM_Batch_Count_proc]
    @I_user varchar(15),
    @I_status int
AS
BEGIN
    SET NOCOUNT ON
    SELECT CAST(ISNULL(v.[BACHNUMB], '') AS char(15)) AS [BACHNUMB], CAST(ISNULL(MAX(c.[BCHSOURC]), '') AS char(15)) AS [BCHSOURC], v.[INTERID],
           SUM(CAST(v.[DOCAMNT] AS decimal(19,5))) AS [DOCAMNT], COUNT(*) AS [TOTALBACH],
           CAST(SUM(CASE WHEN v.[EDMAPR] = '1' THEN 1 ELSE 0 END) AS char(7)) AS [EDMAPR],
           CAST(SUM(CASE WHEN v.[EDMREJ] = '1' THEN 1 ELSE 0 END) AS char(7)) AS [EDMREJ]
        FROM [dbo].[eDM0004_vw] v LEFT JOIN [dbo].[eDM_Combined_Approvals] c ON c.[VCHRNMBR] = v.[VCHRNMBR] AND c.[USERID] = v.[USERID]
        WHERE v.[USERID] = @I_user AND v.[Status] = @I_status
        GROUP BY v.[BACHNUMB], v.[INTERID]
        ORDER BY 1
END
GO
