-- Stand-in for the ERP database's stored procedure (see README.md beside this file): stores an
-- e-mail to be sent later (eDM00063, not sent yet).
CREATE PROCEDURE [dbo].[eDM_Update_TimedEmailStore]
    @I_user char(15),
    @I_edmuser char(15),
    @I_email char(255),
    @I_emailhdr char(255),
    @I_body char(8000)
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO [dbo].[eDM00063] ([USERID], [DOCTYPE], [eDM_User_ID], [EMail], [EMAILMSG], [eDM_Email_Sent], [eDM_Document_Path], [eDM_eMail_Msg])
    VALUES (@I_user, 0, @I_edmuser, @I_email, @I_emailhdr, 0, '', RTRIM(@I_body))
    RETURN 0
END
GO
