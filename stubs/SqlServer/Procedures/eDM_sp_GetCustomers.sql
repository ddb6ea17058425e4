-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the active
-- customers (RM00101).
CREATE PROCEDURE [dbo].[eDM_sp_GetCustomers]
    @COMPANY varchar(5) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT [CUSTNMBR], [CUSTNAME], [CUSTCLAS], [CNTCPRSN], [DUETYPE], [DUEDTDS], [ADDRESS1], [ADDRESS2], [ADDRESS3],
           [ADDRESS4], [CITY], [COUNTY], [STATE], [ZIP], [COUNTRY], [PHONE1], [PYMTRMID], [SALSTERR] AS [TERRITORY],
           CAST(ROW_NUMBER() OVER (ORDER BY [CUSTNMBR]) AS int) AS [rec_id] FROM [dbo].[RM00101] WHERE [INACTIVE] = 0 ORDER BY [CUSTNMBR]
END
GO
