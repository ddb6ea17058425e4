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
	public class InvoiceDataModelDataContext : System.Data.Linq.DataContext
	{
		
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
    public InvoiceDataModelDataContext() : 
				base(global::System.Configuration.ConfigurationManager.ConnectionStrings["DYNAMICSConnectionString"].ConnectionString, mappingSource)
		{
		}
		
		public InvoiceDataModelDataContext(string connection) : 
				base(connection, mappingSource)
		{
		}
		
		public InvoiceDataModelDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
		}
		
		public InvoiceDataModelDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
		
		public InvoiceDataModelDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}

    public System.Data.Linq.Table<eDM0001> eDM0001s
    {
        	get
        	{
        		return this.GetTable<eDM0001>();
        	}
    }

    public System.Data.Linq.Table<SearchHeader> SearchHeaders
    {
        	get
        	{
        		return this.GetTable<SearchHeader>();
        	}
    }

    public System.Data.Linq.Table<SearchLine> SearchLines
    {
        	get
        	{
        		return this.GetTable<SearchLine>();
        	}
    }
	
    public System.Data.Linq.Table<SetupMain> SetupMains
    {
    	get
    	{
    		return this.GetTable<SetupMain>();
    	}
	}
	
    public System.Data.Linq.Table<Currencies> Currencies
    {
    	get
    	{
    		return this.GetTable<Currencies>();
    	}
	}  
	
    public System.Data.Linq.Table<CompanyAccess> CompanyAccesses
    {
    	get
    	{
    		return this.GetTable<CompanyAccess>();
    	}
	}  
	
    public System.Data.Linq.Table<SY01500> SY01500s
    {
    	get
    	{
    		return this.GetTable<SY01500>();
    	}
	}
	
    public System.Data.Linq.Table<ApproversALS> ApproversALS
    {
    	get
    	{
    		return this.GetTable<ApproversALS>();
    	}
	}
	
    public System.Data.Linq.Table<StoredEmails> StoredEmails
    {
    	get
    	{
    		return this.GetTable<StoredEmails>();
    	}
	}
	
    public System.Data.Linq.Table<InvoiceUserSetup> InvoiceUserSetups
    {
    	get
    	{
    		return this.GetTable<InvoiceUserSetup>();
    	}
	}
	
    public System.Data.Linq.Table<FormOptions> FormOptions
    {
    	get
    	{
    		return this.GetTable<FormOptions>();
    	}
	}
	
    public System.Data.Linq.Table<Invoice> Invoices
    {
    	get
    	{
    		return this.GetTable<Invoice>();
    	}
	}
	
    public System.Data.Linq.Table<InvoicesQuery> InvoicesQueries
    {
    	get
    	{
    		return this.GetTable<InvoicesQuery>();
    	}
	}
	
    public System.Data.Linq.Table<Holiday_Tracking> Holiday_Trackings
    {
    	get
    	{
    		return this.GetTable<Holiday_Tracking>();
    	}
	}  
    
    public System.Data.Linq.Table<setupAdditions> setupAdditions
    {
    	get
    	{
    		return this.GetTable<setupAdditions>();
    	}
    }
	
    public System.Data.Linq.Table<StoredEmailsReqs> StoredEmailsReqs
    {
    	get
    	{
    		return this.GetTable<StoredEmailsReqs>();
    	}
	}
	
    public System.Data.Linq.Table<InvoiceSetup> InvoiceSetups
    {
    	get
    	{
    		return this.GetTable<InvoiceSetup>();
    	}
	}
	
    public System.Data.Linq.Table<StoredEmailsExps> StoredEmailsExps
    {
    	get
    	{
    		return this.GetTable<StoredEmailsExps>();
    	}
	}
	
    public System.Data.Linq.Table<AAtrx> AAtrxes
    {
    	get
    	{
    		return this.GetTable<AAtrx>();
    	}
	}
	
    public System.Data.Linq.Table<eDM60210> eDM60210s
    {
    	get
    	{
    		return this.GetTable<eDM60210>();
    	}
	}
	
    public System.Data.Linq.Table<StoredEmailsSales> StoredEmailsSales
    {
    	get
    	{
    		return this.GetTable<StoredEmailsSales>();
    	}
	}
	
    public System.Data.Linq.Table<InvoiceHistory> InvoiceHistories
    {
    	get
    	{
    		return this.GetTable<InvoiceHistory>();
    	}
	}
	
    public System.Data.Linq.Table<eDM00054> eDM00054s
    {
    	get
    	{
    		return this.GetTable<eDM00054>();
    	}
	}
	
    public System.Data.Linq.Table<SetupDM> SetupDMs
    {
    	get
    	{
    		return this.GetTable<SetupDM>();
    	}
	}
	
    public System.Data.Linq.Table<eDM00081> eDM00081s
    {
    	get
    	{
    		return this.GetTable<eDM00081>();
    	}
	}
	
    public System.Data.Linq.Table<EmailSetup> EmailSetups
    {
    	get
    	{
    		return this.GetTable<EmailSetup>();
    	}
	}
	
    public System.Data.Linq.Table<InvoiceHistoryQuery> InvoiceHistoryQueries
    {
    	get
    	{
    		return this.GetTable<InvoiceHistoryQuery>();
    	}
	}  

	[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_Get_Field_Names")]
	public ISingleResult<eDM_Get_Field_NamesResult> eDM_Get_Field_Names()
	{
		IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
		return ((ISingleResult<eDM_Get_Field_NamesResult>)(result.ReturnValue));
	}
	
	[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_Delete_Stored_Emails")]
	public ISingleResult<eDM_Delete_Stored_EmailsResult> eDM_Delete_Stored_Emails([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Char(15)")] string user)
	{
		IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), user);
		return ((ISingleResult<eDM_Delete_Stored_EmailsResult>)(result.ReturnValue));
	}
	
	[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.edmEnterUserNamesSaveRecord")]
	public int edmEnterUserNamesSaveRecord([global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_cUserIDIN", DbType="VarChar(18)")] string i_cUserIDIN, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_cPassword", DbType="VarChar(255)")] string i_cPassword, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_email", DbType="VarChar(65)")] string i_email, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_interid", DbType="VarChar(5)")] string i_interid, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_windowsuser", DbType="VarChar(50)")] string i_windowsuser, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_password", DbType="Int")] System.Nullable<int> i_password, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_passworddate", DbType="VarChar(8)")] string i_passworddate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="O_iErrorState", DbType="Int")] ref System.Nullable<int> o_iErrorState)
	{
		IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), i_cUserIDIN, i_cPassword, i_email, i_interid, i_windowsuser, i_password, i_passworddate, o_iErrorState);
		o_iErrorState = ((System.Nullable<int>)(result.GetParameterValue(7)));
		return ((int)(result.ReturnValue));
	}
	
	[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_QuPrgs_PM")]
	public ISingleResult<eDM_QuPrgs_PMResult> eDM_QuPrgs_PM([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(15)")] string user)
	{
		IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), user);
		return ((ISingleResult<eDM_QuPrgs_PMResult>)(result.ReturnValue));
	}
	
	[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDMV_GetAllVatForPM")]
	public int eDMV_GetAllVatForPM([global::System.Data.Linq.Mapping.ParameterAttribute(Name="INTERID", DbType="VarChar(5)")] string iNTERID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="VCHRNMBR", DbType="VarChar(21)")] string vCHRNMBR, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="RetVatAmount", DbType="Decimal(19,5)")] ref System.Nullable<decimal> retVatAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="RetOrigTaxAmount", DbType="Decimal(19,5)")] ref System.Nullable<decimal> retOrigTaxAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="RetBudgetAmt", DbType="Decimal(19,5)")] ref System.Nullable<decimal> retBudgetAmt, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="RetOrigBudgetAmount", DbType="Decimal(19,5)")] ref System.Nullable<decimal> retOrigBudgetAmount)
	{
		IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), iNTERID, vCHRNMBR, retVatAmount, retOrigTaxAmount, retBudgetAmt, retOrigBudgetAmount);
		retVatAmount = ((System.Nullable<decimal>)(result.GetParameterValue(2)));
		retOrigTaxAmount = ((System.Nullable<decimal>)(result.GetParameterValue(3)));
		retBudgetAmt = ((System.Nullable<decimal>)(result.GetParameterValue(4)));
		retOrigBudgetAmount = ((System.Nullable<decimal>)(result.GetParameterValue(5)));
		return ((int)(result.ReturnValue));
	}
	
	[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDMVAT_UpdatePMDistributions")]
	public ISingleResult<eDMVAT_UpdatePMDistributionsResult> eDMVAT_UpdatePMDistributions([global::System.Data.Linq.Mapping.ParameterAttribute(Name="INTERID", DbType="VarChar(5)")] string iNTERID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="VCHRNMBR", DbType="VarChar(20)")] string vCHRNMBR, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DSTSQNUM", DbType="Int")] System.Nullable<int> dSTSQNUM, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="AccountNumber", DbType="VarChar(129)")] string accountNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="NetAmount", DbType="Decimal(19,5)")] System.Nullable<decimal> netAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="OrigNetAmount", DbType="Decimal(19,5)")] System.Nullable<decimal> origNetAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CurrencyID", DbType="Char(15)")] string currencyID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="VatAmount", DbType="Decimal(19,5)")] System.Nullable<decimal> vatAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="OrigTaxAmount", DbType="Decimal(19,5)")] System.Nullable<decimal> origTaxAmount)
	{
		IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), iNTERID, vCHRNMBR, dSTSQNUM, accountNumber, netAmount, origNetAmount, currencyID, vatAmount, origTaxAmount);
		return ((ISingleResult<eDMVAT_UpdatePMDistributionsResult>)(result.ReturnValue));
	}
	
	[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDMVAT_UpdatePOPDistributions")]
	public ISingleResult<eDMVAT_UpdatePOPDistributionsResult> eDMVAT_UpdatePOPDistributions([global::System.Data.Linq.Mapping.ParameterAttribute(Name="INTERID", DbType="VarChar(5)")] string iNTERID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="VCHRNMBR", DbType="VarChar(20)")] string vCHRNMBR, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DSTSQNUM", DbType="Int")] System.Nullable<int> dSTSQNUM, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="AccountNumber", DbType="VarChar(129)")] string accountNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="NetAmount", DbType="Decimal(19,5)")] System.Nullable<decimal> netAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="OrigNetAmount", DbType="Decimal(19,5)")] System.Nullable<decimal> origNetAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CurrencyID", DbType="Char(15)")] string currencyID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="VatAmount", DbType="Decimal(19,5)")] System.Nullable<decimal> vatAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="OrigTaxAmount", DbType="Decimal(19,5)")] System.Nullable<decimal> origTaxAmount)
	{
		IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), iNTERID, vCHRNMBR, dSTSQNUM, accountNumber, netAmount, origNetAmount, currencyID, vatAmount, origTaxAmount);
		return ((ISingleResult<eDMVAT_UpdatePOPDistributionsResult>)(result.ReturnValue));
	}

	[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_QuPrgs_PM_VAT")]
	public ISingleResult<eDM_QuPrgs_PM_VATResult> eDM_QuPrgs_PM_VAT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(15)")] string user)
	{
		IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), user);
		return ((ISingleResult<eDM_QuPrgs_PM_VATResult>)(result.ReturnValue));
	}
	
	[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_Check_No_Logins")]
	public ISingleResult<eDM_Check_No_LoginsResult> eDM_Check_No_Logins([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(15)")] string user)
	{
		IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), user);
		return ((ISingleResult<eDM_Check_No_LoginsResult>)(result.ReturnValue));
	}
	
	[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_Insert_User_Login")]
	public int eDM_Insert_User_Login([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(15)")] string user, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> pass)
	{
		IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), user, pass);
		return ((int)(result.ReturnValue));
	}
	
	[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_AA_GetTRXLines_Init")]
	public int eDM_AA_GetTRXLines_Init([global::System.Data.Linq.Mapping.ParameterAttribute(Name="COMPANY", DbType="VarChar(5)")] string cOMPANY, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ID", DbType="VarChar(21)")] string iD, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DIST", DbType="Int")] System.Nullable<int> dIST, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ACCT", DbType="Int")] System.Nullable<int> aCCT, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ORD", DbType="Int")] System.Nullable<int> oRD, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="USERID", DbType="VarChar(15)")] string uSERID)
	{
		IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cOMPANY, iD, dIST, aCCT, oRD, uSERID);
		return ((int)(result.ReturnValue));
	}
	
	[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetAACodesbyPosition")]
	public ISingleResult<eDM_sp_GetAACodesbyPositionResult> eDM_sp_GetAACodesbyPosition([global::System.Data.Linq.Mapping.ParameterAttribute(Name="COMPANY", DbType="VarChar(5)")] string cOMPANY, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ACCT", DbType="VarChar(128)")] string aCCT, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="POSITION", DbType="Int")] System.Nullable<int> pOSITION)
	{
		IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cOMPANY, aCCT, pOSITION);
		return ((ISingleResult<eDM_sp_GetAACodesbyPositionResult>)(result.ReturnValue));
	}
	
	[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetAACodesbyDim")]
	public ISingleResult<eDM_sp_GetAACodesbyDimResult> eDM_sp_GetAACodesbyDim([global::System.Data.Linq.Mapping.ParameterAttribute(Name="COMPANY", DbType="VarChar(5)")] string cOMPANY, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ACCT", DbType="VarChar(128)")] string aCCT, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DIM", DbType="VarChar(31)")] string dIM)
	{
		IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cOMPANY, aCCT, dIM);
		return ((ISingleResult<eDM_sp_GetAACodesbyDimResult>)(result.ReturnValue));
	}
	
	[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_InsertAATransaction")]
	public ISingleResult<eDM_sp_InsertAATransactionResult> eDM_sp_InsertAATransaction([global::System.Data.Linq.Mapping.ParameterAttribute(Name="ID", DbType="VarChar(21)")] string iD, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Company", DbType="VarChar(5)")] string company, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="TYPE", DbType="Int")] System.Nullable<int> tYPE, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="USERID", DbType="VarChar(15)")] string uSERID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ORD", DbType="Int")] System.Nullable<int> oRD)
	{
		IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), iD, company, tYPE, uSERID, oRD);
		return ((ISingleResult<eDM_sp_InsertAATransactionResult>)(result.ReturnValue));
	}
	
	[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_Approval_Accounts_Caller")]
	public ISingleResult<eDM_Approval_Accounts_CallerResult> eDM_Approval_Accounts_Caller([global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_voucher", DbType="Char(21)")] string i_voucher, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_series", DbType="SmallInt")] System.Nullable<short> i_series, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_option", DbType="Char(15)")] string i_option, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_interid", DbType="Char(5)")] string i_interid)
	{
		IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), i_voucher, i_series, i_option, i_interid);
		return ((ISingleResult<eDM_Approval_Accounts_CallerResult>)(result.ReturnValue));
	}
	
	[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_AA_GetTRXLines")]
	public ISingleResult<eDM_AA_GetTRXLinesResult> eDM_AA_GetTRXLines([global::System.Data.Linq.Mapping.ParameterAttribute(Name="COMPANY", DbType="VarChar(5)")] string cOMPANY, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ID", DbType="VarChar(21)")] string iD, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="TYPE", DbType="Int")] System.Nullable<int> tYPE, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="USERID", DbType="VarChar(15)")] string uSERID)
	{
		IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cOMPANY, iD, tYPE, uSERID);
		return ((ISingleResult<eDM_AA_GetTRXLinesResult>)(result.ReturnValue));
	}
	
	[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_AA_GetTRXLineRow")]
	public ISingleResult<eDM_AA_GetTRXLineRowResult> eDM_AA_GetTRXLineRow([global::System.Data.Linq.Mapping.ParameterAttribute(Name="COMPANY", DbType="VarChar(5)")] string cOMPANY, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ID", DbType="VarChar(21)")] string iD, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="TYPE", DbType="Int")] System.Nullable<int> tYPE, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="USERID", DbType="VarChar(15)")] string uSERID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ORD", DbType="Int")] System.Nullable<int> oRD)
	{
		IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cOMPANY, iD, tYPE, uSERID, oRD);
		return ((ISingleResult<eDM_AA_GetTRXLineRowResult>)(result.ReturnValue));
	}
	
	[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_AA_SaveTRXLine")]
	public int eDM_AA_SaveTRXLine([global::System.Data.Linq.Mapping.ParameterAttribute(Name="COMPANY", DbType="VarChar(5)")] string cOMPANY, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ID", DbType="VarChar(21)")] string iD, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="TYPE", DbType="Int")] System.Nullable<int> tYPE, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="USERID", DbType="VarChar(15)")] string uSERID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ORD", DbType="Int")] System.Nullable<int> oRD, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> line, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(19,5)")] System.Nullable<decimal> amt)
	{
		IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cOMPANY, iD, tYPE, uSERID, oRD, line, amt);
		return ((int)(result.ReturnValue));
	}
	
	[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_AA_SaveTRXLineRow")]
	public int eDM_AA_SaveTRXLineRow([global::System.Data.Linq.Mapping.ParameterAttribute(Name="COMPANY", DbType="VarChar(5)")] string cOMPANY, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ID", DbType="VarChar(21)")] string iD, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="TYPE", DbType="Int")] System.Nullable<int> tYPE, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="USERID", DbType="VarChar(15)")] string uSERID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ORD", DbType="Int")] System.Nullable<int> oRD, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> line, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(31)")] string dim, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(31)")] string code)
	{
		IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cOMPANY, iD, tYPE, uSERID, oRD, line, dim, code);
		return ((int)(result.ReturnValue));
	}
	
	[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_AA_AddTRXLine")]
	public int eDM_AA_AddTRXLine([global::System.Data.Linq.Mapping.ParameterAttribute(Name="COMPANY", DbType="VarChar(5)")] string cOMPANY, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ID", DbType="VarChar(21)")] string iD, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="TYPE", DbType="Int")] System.Nullable<int> tYPE, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="USERID", DbType="VarChar(15)")] string uSERID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DIST", DbType="Int")] System.Nullable<int> dIST)
	{
		IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cOMPANY, iD, tYPE, uSERID, dIST);
		return ((int)(result.ReturnValue));
	}
	
	[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_AA_DeleteTRXLine")]
	public int eDM_AA_DeleteTRXLine([global::System.Data.Linq.Mapping.ParameterAttribute(Name="COMPANY", DbType="VarChar(5)")] string cOMPANY, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ID", DbType="VarChar(21)")] string iD, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="TYPE", DbType="Int")] System.Nullable<int> tYPE, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="USERID", DbType="VarChar(15)")] string uSERID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> line, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DIST", DbType="Int")] System.Nullable<int> dIST)
	{
		IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cOMPANY, iD, tYPE, uSERID, line, dIST);
		return ((int)(result.ReturnValue));
	}
	
	[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_AA_AddTRXLinetoFav")]
	public int eDM_AA_AddTRXLinetoFav([global::System.Data.Linq.Mapping.ParameterAttribute(Name="COMPANY", DbType="VarChar(5)")] string cOMPANY, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FAVID", DbType="Int")] System.Nullable<int> fAVID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ID", DbType="VarChar(21)")] string iD, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="INTYPE", DbType="Int")] System.Nullable<int> iNTYPE, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="USERID", DbType="VarChar(15)")] string uSERID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DIST", DbType="Int")] System.Nullable<int> dIST)
	{
		IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cOMPANY, fAVID, iD, iNTYPE, uSERID, dIST);
		return ((int)(result.ReturnValue));
	}
	
	[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_AA_IsRequired")]
	public ISingleResult<eDM_AA_IsRequiredResult> eDM_AA_IsRequired([global::System.Data.Linq.Mapping.ParameterAttribute(Name="INTERID", DbType="VarChar(5)")] string iNTERID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ID", DbType="VarChar(21)")] string iD, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="SERIES", DbType="Int")] System.Nullable<int> sERIES)
	{
		IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), iNTERID, iD, sERIES);
		return ((ISingleResult<eDM_AA_IsRequiredResult>)(result.ReturnValue));
	}
	
	[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_Batch_Count_proc")]
	public ISingleResult<eDM_Batch_Count_procResult> eDM_Batch_Count_proc([global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_user", DbType="VarChar(15)")] string i_user, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_status", DbType="Int")] System.Nullable<int> i_status)
	{
		IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), i_user, i_status);
		return ((ISingleResult<eDM_Batch_Count_procResult>)(result.ReturnValue));
	}
	
	[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_InvoicestoApprove_PM")]
	public ISingleResult<eDM_InvoicestoApprove_PMResult> eDM_InvoicestoApprove_PM([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(15)")] string user)
	{
		IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), user);
		return ((ISingleResult<eDM_InvoicestoApprove_PMResult>)(result.ReturnValue));
	}
	

	[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_InvoicestoApprove_PM_VAT")]
	public ISingleResult<eDM_InvoicestoApprove_PM_VATResult> eDM_InvoicestoApprove_PM_VAT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(15)")] string user)
	{
		IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), user);
		return ((ISingleResult<eDM_InvoicestoApprove_PM_VATResult>)(result.ReturnValue));
	}
	
	[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_MarkApprovals_Inv")]
	public ISingleResult<eDM_sp_MarkApprovals_InvResult> eDM_sp_MarkApprovals_Inv([global::System.Data.Linq.Mapping.ParameterAttribute(Name="UserID", DbType="VarChar(15)")] string userID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_apptype", DbType="SmallInt")] System.Nullable<short> i_apptype, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(MAX)")] string restrict)
	{
		IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), userID, i_apptype, restrict);
		return ((ISingleResult<eDM_sp_MarkApprovals_InvResult>)(result.ReturnValue));
	}
}
}
#pragma warning restore 1591
