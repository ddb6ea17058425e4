-- Stand-in for the ERP database's stored procedure (see README.md beside this file): whether a
-- document needs analysis: 1 when analysis dimensions are set up (AAG00400), else 0.
CREATE PROCEDURE [dbo].[eDM_AA_IsRequired]
    @INTERID varchar(5),
    @ID varchar(21),
    @SERIES int
AS
BEGIN
    SET NOCOUNT ON
    SELECT CASE WHEN EXISTS (SELECT 1 FROM [dbo].[AAG00400]) THEN 1 ELSE 0 END AS [AARequired]
END
GO
