-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the labels of
-- the sales user-defined fields (SOP40000).
CREATE PROCEDURE [dbo].[eDM_sp_GetSalesUserDefLabels]
    @COMPANY char(5)
AS
BEGIN
    SET NOCOUNT ON
    SELECT [USRDFPR1], [USRDRPR2], [USRDRPR3], [USRDRPR4], [USRDRPR5], [USRDRPR6], [USRDRPR7], [USRDRPR8], [USRDRPR9], [USRDRP10]
        FROM [dbo].[SOP40000]
END
GO
