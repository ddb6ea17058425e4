-- Stand-in for the ERP database's stored procedure (see README.md beside this file): queues an
-- e-mail to send (eDM00063): recipient user and address, subject line, body, sent flag.
CREATE PROCEDURE [dbo].[eDM_InsertPostEmail]
    @INTERID varchar(5),
    @USERID char(15),
    @eDM_User_ID char(15),
    @EMail char(255),
    @EMAILMSG char(255),
    @eDM_Email_Sent tinyint,
    @eDM_eMail_Msg text
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO [dbo].[eDM00063] ([USERID], [DOCTYPE], [eDM_User_ID], [EMail], [EMAILMSG], [eDM_Email_Sent], [eDM_Document_Path], [eDM_eMail_Msg])
    VALUES (@USERID, 0, @eDM_User_ID, @EMail, @EMAILMSG, @eDM_Email_Sent, '', @eDM_eMail_Msg)
    RETURN 0
END
GO
