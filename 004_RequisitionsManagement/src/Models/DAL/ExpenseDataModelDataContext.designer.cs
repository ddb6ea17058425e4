#pragma warning disable 1591

namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Reflection;
	using System.Linq.Expressions;
	using System;

	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="DYNAMICS")]
	public partial class ExpenseDataModelDataContext : System.Data.Linq.DataContext
	{
		
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
		#region Extensibility Method Definitions
		partial void OnCreated();
    #endregion
		
		public ExpenseDataModelDataContext() : 
				base(global::System.Configuration.ConfigurationManager.ConnectionStrings["DYNAMICSConnectionString"].ConnectionString, mappingSource)
		{
			OnCreated();
		}
		
		public ExpenseDataModelDataContext(string connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public ExpenseDataModelDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public ExpenseDataModelDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public ExpenseDataModelDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public System.Data.Linq.Table<Expense> Expenses
		{
			get
			{
				return this.GetTable<Expense>();
			}
		}
		
		public System.Data.Linq.Table<ExpenseLineComments> ExpenseLineComments
		{
			get
			{
				return this.GetTable<ExpenseLineComments>();
			}
		}
		
		public System.Data.Linq.Table<ExpenseComment> ExpenseComments
		{
			get
			{
				return this.GetTable<ExpenseComment>();
			}
		}
		
		public System.Data.Linq.Table<ExpensesAttachment> ExpensesAttachments
		{
			get
			{
				return this.GetTable<ExpensesAttachment>();
			}
		}
		
		public System.Data.Linq.Table<ExpensesSetup> ExpensesSetups
		{
			get
			{
				return this.GetTable<ExpensesSetup>();
			}
		}
		
		public System.Data.Linq.Table<ExpenseUserSetup> ExpenseUserSetups
		{
			get
			{
				return this.GetTable<ExpenseUserSetup>();
			}
		}
		
		public System.Data.Linq.Table<ReservedExpenseNumber> ReservedExpenseNumbers
		{
			get
			{
				return this.GetTable<ReservedExpenseNumber>();
			}
		}
		
		public System.Data.Linq.Table<eDME0007> eDME0007s
		{
			get
			{
				return this.GetTable<eDME0007>();
			}
		}
		
		public System.Data.Linq.Table<ExpApprovalStatus> ExpApprovalStatus
		{
			get
			{
				return this.GetTable<ExpApprovalStatus>();
			}
		}
		
		public System.Data.Linq.Table<ExpensesGPLink> ExpensesGPLinks
		{
			get
			{
				return this.GetTable<ExpensesGPLink>();
			}
		}
		
		public System.Data.Linq.Table<ExpensesFinanceUser> ExpensesFinanceUsers
		{
			get
			{
				return this.GetTable<ExpensesFinanceUser>();
			}
		}
		
		public System.Data.Linq.Table<eDME0008> eDME0008s
		{
			get
			{
				return this.GetTable<eDME0008>();
			}
		}
		
		public System.Data.Linq.Table<ExpenseFavouriteItem> ExpenseFavouriteItems
		{
			get
			{
				return this.GetTable<ExpenseFavouriteItem>();
			}
		}
		
		public System.Data.Linq.Table<ExpenseApprovals> ExpenseApprovals
		{
			get
			{
				return this.GetTable<ExpenseApprovals>();
			}
		}
		
		public System.Data.Linq.Table<ExpenseLine> ExpenseLines
		{
			get
			{
				return this.GetTable<ExpenseLine>();
			}
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetNextExpenseIDForUser")]
		public ISingleResult<eDM_sp_GetNextExpenseIDForUserResult> eDM_sp_GetNextExpenseIDForUser([global::System.Data.Linq.Mapping.ParameterAttribute(Name="USERID", DbType="VarChar(15)")] string uSERID)
		{
			IExecuteResult result = ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), uSERID);
			return ((ISingleResult<eDM_sp_GetNextExpenseIDForUserResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetExpTypeUserDefaults")]
		public ISingleResult<eDM_sp_GetExpTypeUserDefaultsResult> eDM_sp_GetExpTypeUserDefaults([global::System.Data.Linq.Mapping.ParameterAttribute(Name="COMPANY", DbType="Char(5)")] string cOMPANY, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="USERID", DbType="Char(15)")] string uSERID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="EXPTYPE", DbType="Char(30)")] string eXPTYPE)
		{
			IExecuteResult result = ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cOMPANY, uSERID, eXPTYPE);
			return ((ISingleResult<eDM_sp_GetExpTypeUserDefaultsResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetCurrentExchangeRates")]
		public ISingleResult<eDM_sp_GetCurrentExchangeRatesResult> eDM_sp_GetCurrentExchangeRates([global::System.Data.Linq.Mapping.ParameterAttribute(Name="COMPANY", DbType="Char(5)")] string cOMPANY, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DATE", DbType="Char(25)")] string dATE, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CURR", DbType="Char(15)")] string cURR)
		{
			IExecuteResult result = ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cOMPANY, dATE, cURR);
			return ((ISingleResult<eDM_sp_GetCurrentExchangeRatesResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetExpenseTypeAccount")]
		public ISingleResult<eDM_sp_GetExpenseTypeAccountResult> eDM_sp_GetExpenseTypeAccount([global::System.Data.Linq.Mapping.ParameterAttribute(Name="COMPANY", DbType="VarChar(5)")] string cOMPANY, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="EXPTYPE", DbType="VarChar(15)")] string eXPTYPE, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="EMPID", DbType="VarChar(15)")] string eMPID)
		{
			IExecuteResult result = ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cOMPANY, eXPTYPE, eMPID);
			return ((ISingleResult<eDM_sp_GetExpenseTypeAccountResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_InsertAuditTrailExp")]
		public int eDM_sp_InsertAuditTrailExp([global::System.Data.Linq.Mapping.ParameterAttribute(Name="ExpenseID", DbType="VarChar(21)")] string expenseID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Note", DbType="VarChar(255)")] string note, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="UserID", DbType="VarChar(15)")] string userID)
		{
			IExecuteResult result = ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), expenseID, note, userID);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetMyExpenses")]
		public ISingleResult<eDM_sp_GetMyExpensesResult> eDM_sp_GetMyExpenses([global::System.Data.Linq.Mapping.ParameterAttribute(Name="UserID", DbType="VarChar(15)")] string userID)
		{
			IExecuteResult result = ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), userID);
			return ((ISingleResult<eDM_sp_GetMyExpensesResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_SubmitApprovalsSelectionExp")]
		public ISingleResult<eDM_sp_SubmitApprovalsSelectionExpResult> eDM_sp_SubmitApprovalsSelectionExp([global::System.Data.Linq.Mapping.ParameterAttribute(Name="UserID", DbType="VarChar(15)")] string userID)
		{
			IExecuteResult result = ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), userID);
			return ((ISingleResult<eDM_sp_SubmitApprovalsSelectionExpResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_SubmitApprovalsSelectionExpTest")]
		public ISingleResult<eDM_sp_SubmitApprovalsSelectionExpTestResult> eDM_sp_SubmitApprovalsSelectionExpTest([global::System.Data.Linq.Mapping.ParameterAttribute(Name="UserID", DbType="VarChar(15)")] string userID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(21)")] string eDM_Expense_ID)
		{
			IExecuteResult result = ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), userID, eDM_Expense_ID);
			return ((ISingleResult<eDM_sp_SubmitApprovalsSelectionExpTestResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_Delete_Stored_Emails_Exps")]
		public ISingleResult<eDM_Delete_Stored_Emails_ExpsResult> eDM_Delete_Stored_Emails_Exps([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Char(15)")] string user)
		{
			IExecuteResult result = ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), user);
			return ((ISingleResult<eDM_Delete_Stored_Emails_ExpsResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetExpensesReadyForGP")]
		public ISingleResult<eDM_sp_GetExpensesReadyForGPResult> eDM_sp_GetExpensesReadyForGP([global::System.Data.Linq.Mapping.ParameterAttribute(Name="UserID", DbType="VarChar(15)")] string userID)
		{
			IExecuteResult result = ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), userID);
			return ((ISingleResult<eDM_sp_GetExpensesReadyForGPResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_InsertExpensesAsPMTransaction")]
		public ISingleResult<eDM_sp_InsertExpensesAsPMTransactionResult> eDM_sp_InsertExpensesAsPMTransaction([global::System.Data.Linq.Mapping.ParameterAttribute(Name="ExpenseID", DbType="VarChar(21)")] string expenseID)
		{
			IExecuteResult result = ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), expenseID);
			return ((ISingleResult<eDM_sp_InsertExpensesAsPMTransactionResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_ChangeToLastStatusExp")]
		public int eDM_sp_ChangeToLastStatusExp([global::System.Data.Linq.Mapping.ParameterAttribute(Name="ExpenseID", DbType="VarChar(21)")] string expenseID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="UserID", DbType="VarChar(15)")] string userID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ErrorMessage", DbType="VarChar(1000)")] ref string errorMessage)
		{
			IExecuteResult result = ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), expenseID, userID, errorMessage);
			errorMessage = ((string)(result.GetParameterValue(2)));
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetApprovedExpenses")]
		public ISingleResult<eDM_sp_GetApprovedExpensesResult> eDM_sp_GetApprovedExpenses([global::System.Data.Linq.Mapping.ParameterAttribute(Name="UserID", DbType="VarChar(15)")] string userID)
		{
			IExecuteResult result = ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), userID);
			return ((ISingleResult<eDM_sp_GetApprovedExpensesResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetQueriedExpenses")]
		public ISingleResult<eDM_sp_GetQueriedExpensesResult> eDM_sp_GetQueriedExpenses([global::System.Data.Linq.Mapping.ParameterAttribute(Name="UserID", DbType="VarChar(15)")] string userID)
		{
			IExecuteResult result = ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), userID);
			return ((ISingleResult<eDM_sp_GetQueriedExpensesResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetAdminExpenses")]
		public ISingleResult<eDM_sp_GetAdminExpensesResult> eDM_sp_GetAdminExpenses([global::System.Data.Linq.Mapping.ParameterAttribute(Name="UserID", DbType="VarChar(15)")] string userID)
		{
			IExecuteResult result = ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), userID);
			return ((ISingleResult<eDM_sp_GetAdminExpensesResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_DynCalculateHdrTaxExp")]
		public int eDM_sp_DynCalculateHdrTaxExp([global::System.Data.Linq.Mapping.ParameterAttribute(Name="INTERID", DbType="VarChar(5)")] string iNTERID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(42)")] string eDM_Expense_ID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="TaxAmount", DbType="Decimal(19,5)")] ref System.Nullable<decimal> taxAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="OrigTaxAmount", DbType="Decimal(19,5)")] ref System.Nullable<decimal> origTaxAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="TaxScheduleID", DbType="Char(15)")] ref string taxScheduleID)
		{
			IExecuteResult result = ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), iNTERID, eDM_Expense_ID, taxAmount, origTaxAmount, taxScheduleID);
			taxAmount = ((System.Nullable<decimal>)(result.GetParameterValue(2)));
			origTaxAmount = ((System.Nullable<decimal>)(result.GetParameterValue(3)));
			taxScheduleID = ((string)(result.GetParameterValue(4)));
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_CopyExpense")]
		public ISingleResult<eDM_sp_CopyExpenseResult> eDM_sp_CopyExpense([global::System.Data.Linq.Mapping.ParameterAttribute(Name="ExpenseID", DbType="VarChar(21)")] string expenseID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="GPNumber", DbType="VarChar(17)")] string gPNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="USERID", DbType="VarChar(15)")] string uSERID)
		{
			IExecuteResult result = ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), expenseID, gPNumber, uSERID);
			return ((ISingleResult<eDM_sp_CopyExpenseResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_SubmitFinanceApproval")]
		public int eDM_sp_SubmitFinanceApproval([global::System.Data.Linq.Mapping.ParameterAttribute(Name="ExpenseID", DbType="NVarChar(21)")] string expenseID)
		{
			IExecuteResult result = ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), expenseID);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_UpdateExpenseUnapproved")]
		public ISingleResult<eDM_sp_UpdateExpenseUnapprovedResult> eDM_sp_UpdateExpenseUnapproved([global::System.Data.Linq.Mapping.ParameterAttribute(Name="ExpenseID", DbType="VarChar(21)")] string expenseID)
		{
			IExecuteResult result = ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), expenseID);
			return ((ISingleResult<eDM_sp_UpdateExpenseUnapprovedResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetExpenseTypes")]
		public ISingleResult<eDM_sp_GetExpenseTypesResult> eDM_sp_GetExpenseTypes([global::System.Data.Linq.Mapping.ParameterAttribute(Name="COMPANY", DbType="VarChar(5)")] string cOMPANY)
		{
			IExecuteResult result = ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cOMPANY);
			return ((ISingleResult<eDM_sp_GetExpenseTypesResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetAllExpenseTypes")]
		public ISingleResult<eDM_sp_GetAllExpenseTypesResult> eDM_sp_GetAllExpenseTypes([global::System.Data.Linq.Mapping.ParameterAttribute(Name="UserID", DbType="VarChar(15)")] string userID)
		{
			IExecuteResult result = ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), userID);
			return ((ISingleResult<eDM_sp_GetAllExpenseTypesResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_DuplicateLines")]
		public ISingleResult<eDM_sp_DuplicateLinesResult> eDM_sp_DuplicateLines([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(21)")] string expID)
		{
			IExecuteResult result = ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), expID);
			return ((ISingleResult<eDM_sp_DuplicateLinesResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_SubmitExpense")]
		public int eDM_sp_SubmitExpense([global::System.Data.Linq.Mapping.ParameterAttribute(Name="ExpenseID", DbType="NVarChar(21)")] string expenseID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="IO_err", DbType="SmallInt")] ref System.Nullable<short> iO_err, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="IO_errstr", DbType="NVarChar(500)")] ref string iO_errstr)
		{
			IExecuteResult result = ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), expenseID, iO_err, iO_errstr);
			iO_err = ((System.Nullable<short>)(result.GetParameterValue(1)));
			iO_errstr = ((string)(result.GetParameterValue(2)));
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_ConvertAmountOption")]
		public int eDM_sp_ConvertAmountOption([global::System.Data.Linq.Mapping.ParameterAttribute(Name="INTERID", DbType="VarChar(5)")] string iNTERID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CurrencyID", DbType="VarChar(15)")] string currencyID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="INExchangeRate", DbType="Decimal(19,5)")] System.Nullable<decimal> iNExchangeRate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ExchangeDate", DbType="DateTime")] System.Nullable<System.DateTime> exchangeDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Amount", DbType="Decimal(19,5)")] System.Nullable<decimal> amount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ConvAmount", DbType="Decimal(19,5)")] ref System.Nullable<decimal> convAmount)
		{
			IExecuteResult result = ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), iNTERID, currencyID, iNExchangeRate, exchangeDate, amount, convAmount);
			convAmount = ((System.Nullable<decimal>)(result.GetParameterValue(5)));
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetMileageRateforEmployee")]
		public ISingleResult<eDM_sp_GetMileageRateforEmployeeResult> eDM_sp_GetMileageRateforEmployee([global::System.Data.Linq.Mapping.ParameterAttribute(Name="COMPANY", DbType="VarChar(5)")] string cOMPANY, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="USERID", DbType="VarChar(15)")] string uSERID)
		{
			IExecuteResult result = ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cOMPANY, uSERID);
			return ((ISingleResult<eDM_sp_GetMileageRateforEmployeeResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetExpensePrint")]
		public ISingleResult<eDM_sp_GetExpensePrintResult> eDM_sp_GetExpensePrint()
		{
			IExecuteResult result = ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			return ((ISingleResult<eDM_sp_GetExpensePrintResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetCustomers")]
		public ISingleResult<eDM_sp_GetCustomersResult> eDM_sp_GetCustomers([global::System.Data.Linq.Mapping.ParameterAttribute(Name="COMPANY", DbType="VarChar(5)")] string cOMPANY)
		{
			IExecuteResult result = ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cOMPANY);
			return ((ISingleResult<eDM_sp_GetCustomersResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_DynCalculateLineTaxExp")]
		public int eDM_sp_DynCalculateLineTaxExp([global::System.Data.Linq.Mapping.ParameterAttribute(Name="INTERID", DbType="VarChar(5)")] string iNTERID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(42)")] string eDM_Expense_ID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ORD", DbType="Int")] System.Nullable<int> oRD, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="TaxAmount", DbType="Decimal(19,5)")] ref System.Nullable<decimal> taxAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="OrigTaxAmount", DbType="Decimal(19,5)")] ref System.Nullable<decimal> origTaxAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="SiteTaxScheduleID", DbType="Char(15)")] ref string siteTaxScheduleID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="TaxDetailID", DbType="Char(15)")] ref string taxDetailID)
		{
			IExecuteResult result = ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), iNTERID, eDM_Expense_ID, oRD, taxAmount, origTaxAmount, siteTaxScheduleID, taxDetailID);
			taxAmount = ((System.Nullable<decimal>)(result.GetParameterValue(3)));
			origTaxAmount = ((System.Nullable<decimal>)(result.GetParameterValue(4)));
			siteTaxScheduleID = ((string)(result.GetParameterValue(5)));
			taxDetailID = ((string)(result.GetParameterValue(6)));
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDMVAT_GetExpLineStdTax")]
		public int eDMVAT_GetExpLineStdTax([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(42)")] string eDM_Expense_ID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ORD", DbType="Int")] System.Nullable<int> oRD, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="INTERID", DbType="VarChar(5)")] string iNTERID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="VENDORID", DbType="VarChar(15)")] string vENDORID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ExpTypeID", DbType="VarChar(15)")] string expTypeID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="AccountNumber", DbType="VarChar(129)")] string accountNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="NetAmount", DbType="Decimal(19,5)")] System.Nullable<decimal> netAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="OrigNetAmount", DbType="Decimal(19,5)")] System.Nullable<decimal> origNetAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CurrencyID", DbType="Char(15)")] string currencyID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DocDate", DbType="Char(8)")] string docDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="VatAmount", DbType="Decimal(19,5)")] ref System.Nullable<decimal> vatAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="OrigTaxAmount", DbType="Decimal(19,5)")] ref System.Nullable<decimal> origTaxAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="BudgetAmt", DbType="Decimal(19,5)")] ref System.Nullable<decimal> budgetAmt, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="OrigBudgetAmount", DbType="Decimal(19,5)")] ref System.Nullable<decimal> origBudgetAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="TaxSchedule", DbType="VarChar(15)")] ref string taxSchedule, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="TaxDetail", DbType="VarChar(15)")] ref string taxDetail)
		{
			IExecuteResult result = ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), eDM_Expense_ID, oRD, iNTERID, vENDORID, expTypeID, accountNumber, netAmount, origNetAmount, currencyID, docDate, vatAmount, origTaxAmount, budgetAmt, origBudgetAmount, taxSchedule, taxDetail);
			vatAmount = ((System.Nullable<decimal>)(result.GetParameterValue(10)));
			origTaxAmount = ((System.Nullable<decimal>)(result.GetParameterValue(11)));
			budgetAmt = ((System.Nullable<decimal>)(result.GetParameterValue(12)));
			origBudgetAmount = ((System.Nullable<decimal>)(result.GetParameterValue(13)));
			taxSchedule = ((string)(result.GetParameterValue(14)));
			taxDetail = ((string)(result.GetParameterValue(15)));
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetMyApprovedExpenses")]
		public ISingleResult<eDM_sp_GetMyApprovedExpensesResult> eDM_sp_GetMyApprovedExpenses([global::System.Data.Linq.Mapping.ParameterAttribute(Name="UserID", DbType="VarChar(15)")] string userID)
		{
			IExecuteResult result = ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), userID);
			return ((ISingleResult<eDM_sp_GetMyApprovedExpensesResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDMVAT_GetExpLineVAT")]
		public int eDMVAT_GetExpLineVAT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(42)")] string eDM_Expense_ID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ORD", DbType="Int")] System.Nullable<int> oRD, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="INTERID", DbType="VarChar(5)")] string iNTERID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="VENDORID", DbType="VarChar(15)")] string vENDORID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ExpTypeID", DbType="VarChar(15)")] string expTypeID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="AccountNumber", DbType="VarChar(129)")] string accountNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="NetAmount", DbType="Decimal(19,5)")] System.Nullable<decimal> netAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="OrigNetAmount", DbType="Decimal(19,5)")] System.Nullable<decimal> origNetAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CurrencyID", DbType="Char(15)")] string currencyID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DocDate", DbType="Char(8)")] string docDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="VatAmount", DbType="Decimal(19,5)")] ref System.Nullable<decimal> vatAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="OrigTaxAmount", DbType="Decimal(19,5)")] ref System.Nullable<decimal> origTaxAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="BudgetAmt", DbType="Decimal(19,5)")] ref System.Nullable<decimal> budgetAmt, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="OrigBudgetAmount", DbType="Decimal(19,5)")] ref System.Nullable<decimal> origBudgetAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="TaxSchedule", DbType="VarChar(15)")] ref string taxSchedule, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="TaxDetail", DbType="VarChar(15)")] ref string taxDetail)
		{
			IExecuteResult result = ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), eDM_Expense_ID, oRD, iNTERID, vENDORID, expTypeID, accountNumber, netAmount, origNetAmount, currencyID, docDate, vatAmount, origTaxAmount, budgetAmt, origBudgetAmount, taxSchedule, taxDetail);
			vatAmount = ((System.Nullable<decimal>)(result.GetParameterValue(10)));
			origTaxAmount = ((System.Nullable<decimal>)(result.GetParameterValue(11)));
			budgetAmt = ((System.Nullable<decimal>)(result.GetParameterValue(12)));
			origBudgetAmount = ((System.Nullable<decimal>)(result.GetParameterValue(13)));
			taxSchedule = ((string)(result.GetParameterValue(14)));
			taxDetail = ((string)(result.GetParameterValue(15)));
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetTaxDetails")]
		public ISingleResult<eDM_sp_GetTaxDetailsResult> eDM_sp_GetTaxDetails([global::System.Data.Linq.Mapping.ParameterAttribute(Name="COMPANY", DbType="Char(5)")] string cOMPANY, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ExpenseID", DbType="Char(21)")] string expenseID)
		{
			IExecuteResult result = ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cOMPANY, expenseID);
			return ((ISingleResult<eDM_sp_GetTaxDetailsResult>)(result.ReturnValue));
		}
	}
}
#pragma warning restore 1591
