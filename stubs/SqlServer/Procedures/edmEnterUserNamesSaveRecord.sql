-- Stand-in for the ERP database's stored procedure (see README.md beside this file): saves a web
-- user (eDM0001): e-mail, company, the encoded password (as bytes), its date (@I_passworddate
-- yyyymmdd), no forced change, and the user's Windows name (eDM_Approver). @O_iErrorState 0 when
-- saved, 1 without a user ID.
CREATE PROCEDURE [dbo].[edmEnterUserNamesSaveRecord]
    @I_cUserIDIN varchar(18),
    @I_cPassword varchar(255),
    @I_email varchar(65),
    @I_interid varchar(5),
    @I_windowsuser varchar(50),
    @I_password int,
    @I_passworddate varchar(8),
    @O_iErrorState int OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    IF ISNULL(RTRIM(@I_cUserIDIN), '') = ''
    BEGIN
        SET @O_iErrorState = 1
        RETURN 1
    END
    IF EXISTS (SELECT 1 FROM [dbo].[eDM0001] WHERE [USERID] = @I_cUserIDIN)
        UPDATE [dbo].[eDM0001] SET [EMail] = ISNULL(@I_email, [EMail]), [INTERID] = ISNULL(@I_interid, [INTERID]), [eDM_Password] = CAST(@I_cPassword AS binary(102)), [eDM_Approver] = ISNULL(@I_windowsuser, [eDM_Approver]),
               [eDM_Password_Date] = CAST(@I_passworddate AS datetime), [eDM_Force_Password] = 0
            WHERE [USERID] = @I_cUserIDIN
    ELSE
        INSERT INTO [dbo].[eDM0001] ([USERID], [EMail], [INTERID], [eDM_Password], [eDM_Approver], [eDM_Password_Date], [eDM_Force_Password])
        VALUES (@I_cUserIDIN, ISNULL(@I_email, ''), ISNULL(@I_interid, ''), CAST(@I_cPassword AS binary(102)), ISNULL(@I_windowsuser, ''), CAST(@I_passworddate AS datetime), 0)
    SET @O_iErrorState = 0
    RETURN 0
END
GO
