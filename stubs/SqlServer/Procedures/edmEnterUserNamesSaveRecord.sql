-- Stand-in for the ERP database's stored procedure (see ../README.md): saves a user of the
-- program (eDM0001): the password as LoginProcess.Encript writes it (hex text, kept in
-- eDM_Password as ASCII, zero-padded), e-mail, company, Windows account and the date the password
-- was set (@I_passworddate, yyyyMMdd). A user that exists is updated, else added. @I_password 2
-- is a password the user set themselves: the flag that forces a change at the next sign-in is
-- cleared. @O_iErrorState is 0 when the record was saved.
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
    SET @O_iErrorState = 1

    IF EXISTS (SELECT 1 FROM [dbo].[eDM0001] WHERE [USERID] = @I_cUserIDIN)
        UPDATE [dbo].[eDM0001]
        SET [eDM_Password] = CONVERT(binary(102), @I_cPassword), [EMail] = @I_email,
            [INTERID] = @I_interid, [eDM_Approver] = @I_windowsuser,
            [eDM_Password_Date] = CONVERT(datetime, @I_passworddate, 112),
            [eDM_Force_Password] = CASE WHEN @I_password = 2 THEN 0 ELSE [eDM_Force_Password] END
        WHERE [USERID] = @I_cUserIDIN
    ELSE
        INSERT INTO [dbo].[eDM0001] ([USERID], [EMail], [INTERID], [eDM_Password], [eDM_Approver], [eDM_Password_Date], [eDM_Force_Password])
        VALUES (@I_cUserIDIN, @I_email, @I_interid, CONVERT(binary(102), @I_cPassword), @I_windowsuser,
                CONVERT(datetime, @I_passworddate, 112), 0)

    IF @@ROWCOUNT = 1
        SET @O_iErrorState = 0
    RETURN 0
END
GO
