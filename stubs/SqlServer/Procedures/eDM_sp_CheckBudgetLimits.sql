-- Stand-in for the ERP database's stored procedure (see README.md beside this file): the lines of
-- a requisition whose account goes over its budget: the budget the requisitions' set-up names for
-- the company (eDM_RequisitionsBudgets), its amount for the account (GL00201), against what the
-- company's requisitions in approval, approved or posted (status 2 to 5) hold on the account and
-- this requisition's lines on it up to that line. AMOUNT is by how much, TotalReqAmount the
-- requisition's total. Accounts without a budget amount are not checked.
CREATE PROCEDURE [dbo].[eDM_sp_CheckBudgetLimits]
    @RequisitionID varchar(21)
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @Company nvarchar(5), @Budget char(15)
    SELECT @Company = [INTERID] FROM [dbo].[eDM10400] WHERE [eDM_Requisition_ID] = @RequisitionID
    SELECT @Budget = MIN([BUDGETID]) FROM [dbo].[eDM_RequisitionsBudgets] WHERE [INTERID] = @Company
    SELECT [RequisitionID], [ORD], [Used] - [BUDGETAMT] AS [AMOUNT], [TotalReqAmount]
    FROM (SELECT CAST(l.[eDM_Requisition_ID] AS varchar(21)) AS [RequisitionID], l.[ORD], b.[BUDGETAMT],
              (SELECT SUM(o.[EXTDCOST]) FROM [dbo].[eDM10401] o JOIN [dbo].[eDM10400] h ON h.[eDM_Requisition_ID] = o.[eDM_Requisition_ID]
                  WHERE h.[INTERID] = @Company AND o.[ACTINDX] = l.[ACTINDX]
                    AND ((h.[Status] IN (2, 3, 4, 5) AND h.[eDM_Requisition_ID] <> @RequisitionID)
                      OR (o.[eDM_Requisition_ID] = @RequisitionID AND o.[ORD] <= l.[ORD]))) AS [Used],
              (SELECT SUM(t.[EXTDCOST]) FROM [dbo].[eDM10401] t WHERE t.[eDM_Requisition_ID] = l.[eDM_Requisition_ID]) AS [TotalReqAmount]
          FROM [dbo].[eDM10401] l JOIN [dbo].[GL00201] b ON b.[BUDGETID] = @Budget AND b.[ACTINDX] = l.[ACTINDX]
          WHERE l.[eDM_Requisition_ID] = @RequisitionID) AS [x]
    WHERE [Used] > [BUDGETAMT]
    ORDER BY [ORD]
END
GO
