-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the sales
-- document IDs (SOP40200) with their next number.
CREATE PROCEDURE [dbo].[eDM_sp_GetSaleDocIDs]
    @COMPANY varchar(5)
AS
BEGIN
    SET NOCOUNT ON
    SELECT [DOCID], [SOPNUMBE] FROM [dbo].[SOP40200] ORDER BY [DOCID]
END
GO
