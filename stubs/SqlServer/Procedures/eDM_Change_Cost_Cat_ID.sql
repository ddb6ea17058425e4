-- Stand-in for the ERP database's stored procedure (see README.md beside this file): an approver
-- changes the cost category of a receipt line (POP10310) to one of its project's (PA01301).
-- @OUTerror empty when changed, else why not.
CREATE PROCEDURE [dbo].[eDM_Change_Cost_Cat_ID]
    @INpoprctNo char(17),
    @INdoctype smallint,
    @INpoprctln int,
    @newCostCatID char(15),
    @I_approver char(15),
    @OUTerror varchar(255) OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    SET @OUTerror = ''
    IF NOT EXISTS (SELECT 1 FROM [dbo].[POP10310] r WHERE r.[POPRCTNM] = @INpoprctNo AND r.[RCPTLNNM] = @INpoprctln
        AND (r.[PAPROJNUMBER] = '' OR EXISTS (SELECT 1 FROM [dbo].[PA01301] b WHERE b.[PAPROJNUMBER] = r.[PAPROJNUMBER] AND b.[PACOSTCATID] = @newCostCatID)))
    BEGIN
        SET @OUTerror = 'Cost category ' + RTRIM(@newCostCatID) + ' is not one of the line''s project'
        RETURN 1
    END
    UPDATE [dbo].[POP10310] SET [PACOSTCATID] = @newCostCatID WHERE [POPRCTNM] = @INpoprctNo AND [RCPTLNNM] = @INpoprctln
    RETURN 0
END
GO
