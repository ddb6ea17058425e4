-- Stand-in for the ERP database's stored procedure (see README.md beside this file), called by name
-- from the analytics pages: a user's stored choice for a report viewer (NULL when none).
CREATE PROCEDURE [dbo].[eDM_User_GetAnalyticsOptions]
    @USERID char(15),
    @ReportViewer smallint,
    @ReportViewerOption varchar(100) OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    SET @ReportViewerOption = NULL
    SELECT @ReportViewerOption = [ReportViewerOption] FROM [dbo].[eDM_UserAnalyticsOptions] WHERE [USERID] = @USERID AND [ReportViewer] = @ReportViewer
END
GO
