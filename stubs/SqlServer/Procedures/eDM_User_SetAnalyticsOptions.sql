-- Stand-in for the ERP database's stored procedure (see README.md beside this file), called by name
-- from the analytics pages: keeps a user's choice for a report viewer (eDM_UserAnalyticsOptions).
CREATE PROCEDURE [dbo].[eDM_User_SetAnalyticsOptions]
    @USERID char(15),
    @ReportViewer smallint,
    @ReportViewerOption varchar(100)
AS
BEGIN
    DELETE FROM [dbo].[eDM_UserAnalyticsOptions] WHERE [USERID] = @USERID AND [ReportViewer] = @ReportViewer
    INSERT INTO [dbo].[eDM_UserAnalyticsOptions] ([USERID], [ReportViewer], [ReportViewerOption]) VALUES (@USERID, @ReportViewer, ISNULL(@ReportViewerOption, ''))
END
GO
