-- Stand-in for the ERP database's stored procedure (see README.md beside this file): adds a line to
-- a record's note (SY03900, created when missing). complete 1.
CREATE PROCEDURE [dbo].[eDM_Update_Note]
    @NoteIndex int,
    @AddtionalText varchar(8000)
AS
BEGIN
    SET NOCOUNT ON
    IF EXISTS (SELECT 1 FROM [dbo].[SY03900] WHERE [NOTEINDX] = @NoteIndex)
        UPDATE [dbo].[SY03900] SET [TXTFIELD] = CAST([TXTFIELD] AS varchar(8000)) + CHAR(13) + CHAR(10) + @AddtionalText, [DATE1] = GETDATE(), [TIME1] = GETDATE()
            WHERE [NOTEINDX] = @NoteIndex
    ELSE
        INSERT INTO [dbo].[SY03900] ([NOTEINDX], [DATE1], [TIME1], [TXTFIELD]) VALUES (@NoteIndex, GETDATE(), GETDATE(), @AddtionalText)
    SELECT @@ROWCOUNT AS [complete]
END
GO
