-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the cost
-- categories of a project for an item (PA01301; all the project's when @costcat is empty, else
-- that one) with their billing type and name (PA01001).
CREATE PROCEDURE [dbo].[eDMGetCostCatIDbyProject_Item]
    @project varchar(15),
    @costcat varchar(15),
    @item varchar(31)
AS
BEGIN
    SET NOCOUNT ON
    SELECT b.[PACOSTCATID], b.[PABILLTYPE] AS [BILLTYPE], c.[PACOSTCATNME]
        FROM [dbo].[PA01301] b JOIN [dbo].[PA01001] c ON c.[PACOSTCATID] = b.[PACOSTCATID]
        WHERE b.[PAPROJNUMBER] = @project AND (b.[ITEMNMBR] = ISNULL(@item, '') OR b.[ITEMNMBR] = '')
          AND (ISNULL(@costcat, '') = '' OR b.[PACOSTCATID] = @costcat)
        ORDER BY b.[PACOSTCATID]
END
GO
