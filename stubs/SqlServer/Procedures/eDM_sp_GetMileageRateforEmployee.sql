-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the mileage
-- rate of the employee (eDME0004, eDME0003) with the employee's maximum mileage (eDME0008).
CREATE PROCEDURE [dbo].[eDM_sp_GetMileageRateforEmployee]
    @COMPANY varchar(5),
    @USERID varchar(15)
AS
BEGIN
    SET NOCOUNT ON
    SELECT r.[eDM_Mileage_Rate_ID], r.[eDM_Mileage_Rate_Desc], r.[AmountperMR1], r.[eDM_Next_Mileage_Rate], r.[AmountperMR2],
           r.[D1], r.[A1], r.[D2], r.[A2], ISNULL(e.[eDM_Maximum_Mileage], 0) AS [eDM_Maximum_Mileage]
        FROM [dbo].[eDME0004] m JOIN [dbo].[eDME0003] r ON r.[eDM_Mileage_Rate_ID] = m.[eDM_Mileage_Rate_ID]
        LEFT JOIN [dbo].[eDME0008] e ON e.[USERID] = m.[USERID]
        WHERE m.[USERID] = @USERID
END
GO
