-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the ERP user
-- of a market place user (eDM_MarketPlaceUsers, else the same name when it is a user of eDM0001).
-- @Status 1 found, 0 not found with @ErrorMessage (UserRepository.GetMarketPlaceUser's reading).
CREATE PROCEDURE [dbo].[eDM_sp_GetMarketPlaceUser]
    @MP_UserID varchar(15),
    @GP_UserID varchar(15) OUTPUT,
    @Status int OUTPUT,
    @ErrorMessage varchar(500) OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    SET @GP_UserID = NULL
    SELECT @GP_UserID = [GP_UserID] FROM [dbo].[eDM_MarketPlaceUsers] WHERE [MP_UserID] = @MP_UserID
    IF @GP_UserID IS NULL
        SELECT @GP_UserID = RTRIM([USERID]) FROM [dbo].[eDM0001] WHERE [USERID] = @MP_UserID
    IF @GP_UserID IS NULL
    BEGIN
        SELECT @GP_UserID = '', @Status = 0, @ErrorMessage = 'Market place user ' + RTRIM(@MP_UserID) + ' has no user'
        RETURN 1
    END
    SELECT @Status = 1, @ErrorMessage = ''
    RETURN 0
END
GO
