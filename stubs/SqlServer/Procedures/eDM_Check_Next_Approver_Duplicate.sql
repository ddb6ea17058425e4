-- Stand-in for the ERP database's stored procedure (see README.md beside this file): Flag 1 when
-- the next approver of a voucher's chain after list order @listOrder (eDM10025) has already
-- approved it (eDM0009), else 0; @outFlag the same.
CREATE PROCEDURE [dbo].[eDM_Check_Next_Approver_Duplicate]
    @Vchr char(21),
    @Series int,
    @listOrder int,
    @outFlag smallint OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    SELECT @outFlag = CASE WHEN EXISTS (SELECT 1 FROM [dbo].[eDM10025] c JOIN [dbo].[eDM0009] a ON a.[VCHRNMBR] = c.[VCHRNMBR] AND a.[USERID] = c.[USERID] AND a.[Status] = 1
        WHERE c.[VCHRNMBR] = @Vchr AND c.[SERIES] = @Series AND c.[eDM_List_Order] = (SELECT MIN(n.[eDM_List_Order]) FROM [dbo].[eDM10025] n
            WHERE n.[VCHRNMBR] = @Vchr AND n.[SERIES] = @Series AND n.[eDM_List_Order] > @listOrder)) THEN 1 ELSE 0 END
    SELECT @outFlag AS [Flag]
END
GO
