-- Stand-in for the ERP database's stored procedure (see README.md beside this file).
-- Without @FilterColumn: the active codes (AAG00401) of the analysis dimension at position
-- @POSITION (dimensions in their ID order, from 1), numbered (ZID).
-- With @FilterColumn (the key column of the document type @DocumentType, e.g. eDM_Requisition_ID)
-- and @FilterValue (the document number): the codes that @USERID gave the document's lines
-- (eDM_AACodes of the parts in eDM_AAAssignments), of the dimension at @POSITION (0: of every
-- dimension), each one like the filter @Code<n> of its dimension's position n, only active codes
-- when @ActiveOnly is 'Y'. Document numbers differ between types (REQ..., EXP..., SAL...), so the
-- number alone finds the document's coding.
CREATE PROCEDURE [dbo].[eDM_sp_GetAACodesbyPosition]
    @COMPANY varchar(5) = NULL,
    @ACCT varchar(128) = NULL,
    @POSITION int = 1,
    @Code1 varchar(31) = '%', @Code2 varchar(31) = '%', @Code3 varchar(31) = '%', @Code4 varchar(31) = '%',
    @Code5 varchar(31) = '%', @Code6 varchar(31) = '%', @Code7 varchar(31) = '%', @Code8 varchar(31) = '%',
    @Code9 varchar(31) = '%', @Code10 varchar(31) = '%', @Code11 varchar(31) = '%', @Code12 varchar(31) = '%',
    @Code13 varchar(31) = '%', @Code14 varchar(31) = '%',
    @FilterColumn varchar(31) = NULL,
    @FilterValue varchar(21) = NULL,
    @DocumentType varchar(15) = NULL,
    @USERID varchar(15) = NULL,
    @ActiveOnly char(1) = 'Y'
AS
BEGIN
    SET NOCOUNT ON
    IF @FilterColumn IS NULL
    BEGIN
        SELECT CAST(ROW_NUMBER() OVER (ORDER BY c.[aaTrxDimCode]) AS int) AS [ZID], CAST(RTRIM(c.[aaTrxDimCode]) AS varchar(31)) AS [aaTrxDimCode],
               CAST(RTRIM(c.[aaTrxDimCodeDescr]) AS varchar(51)) AS [aaTrxDimCodeDescr]
            FROM [dbo].[AAG00401] c
            WHERE c.[INACTIVE] = 0 AND c.[aaTrxDimID] = (SELECT d.[aaTrxDimID] FROM [dbo].[AAG00400] d
                WHERE (SELECT COUNT(*) FROM [dbo].[AAG00400] e WHERE e.[aaTrxDimID] <= d.[aaTrxDimID]) = @POSITION)
            ORDER BY c.[aaTrxDimCode]
    END
    ELSE
    BEGIN
        SELECT CAST(ROW_NUMBER() OVER (ORDER BY k.[Position], k.[aaTrxDimCode]) AS int) AS [ZID], CAST(RTRIM(k.[aaTrxDimCode]) AS varchar(31)) AS [aaTrxDimCode],
               CAST(RTRIM(k.[aaTrxDimCodeDescr]) AS varchar(51)) AS [aaTrxDimCodeDescr]
        FROM (SELECT a.[aaTrxDimCode], c.[aaTrxDimCodeDescr], c.[INACTIVE],
                     (SELECT COUNT(*) FROM [dbo].[AAG00400] e WHERE e.[aaTrxDimID] <= d.[aaTrxDimID]) AS [Position]
                FROM [dbo].[eDM_AACodes] a
                JOIN [dbo].[eDM_AAAssignments] s ON s.[ID] = a.[ID] AND s.[DOCTYPE] = a.[DOCTYPE] AND s.[INTERID] = a.[INTERID]
                    AND s.[ORD] = a.[ORD] AND s.[aaSubLedgerAssignID] = a.[aaSubLedgerAssignID]
                JOIN [dbo].[AAG00400] d ON d.[aaTrxDim] = a.[aaTrxDim]
                JOIN [dbo].[AAG00401] c ON c.[aaTrxDimID] = d.[aaTrxDimID] AND c.[aaTrxDimCode] = a.[aaTrxDimCode]
                WHERE a.[ID] = @FilterValue AND s.[USERID] = @USERID) k
        WHERE (@POSITION = 0 OR k.[Position] = @POSITION) AND (k.[INACTIVE] = 0 OR @ActiveOnly <> 'Y')
          AND k.[aaTrxDimCode] LIKE CASE k.[Position] WHEN 1 THEN @Code1 WHEN 2 THEN @Code2 WHEN 3 THEN @Code3 WHEN 4 THEN @Code4
              WHEN 5 THEN @Code5 WHEN 6 THEN @Code6 WHEN 7 THEN @Code7 WHEN 8 THEN @Code8 WHEN 9 THEN @Code9 WHEN 10 THEN @Code10
              WHEN 11 THEN @Code11 WHEN 12 THEN @Code12 WHEN 13 THEN @Code13 WHEN 14 THEN @Code14 ELSE '%' END
        ORDER BY 1
    END
END
GO
