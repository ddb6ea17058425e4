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
	public partial class RequisitionsDataModelDataContext : System.Data.Linq.DataContext
	{
		
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    #endregion
		
		public RequisitionsDataModelDataContext() : 
				base(global::System.Configuration.ConfigurationManager.ConnectionStrings["DYNAMICSConnectionString"].ConnectionString, mappingSource)
		{
			OnCreated();
		}
		
		public RequisitionsDataModelDataContext(string connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public RequisitionsDataModelDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public RequisitionsDataModelDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public RequisitionsDataModelDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public System.Data.Linq.Table<CompanyByUser> CompanyByUsers
		{
			get
			{
				return this.GetTable<CompanyByUser>();
			}
		}
		
		public System.Data.Linq.Table<RequisitionType> RequisitionTypes
		{
			get
			{
				return this.GetTable<RequisitionType>();
			}
		}
		
		public System.Data.Linq.Table<User> Users
		{
			get
			{
				return this.GetTable<User>();
			}
		}
		
		public System.Data.Linq.Table<ApprovalStatus> ApprovalStatus
		{
			get
			{
				return this.GetTable<ApprovalStatus>();
			}
		}
		
		public System.Data.Linq.Table<ReservedRequisitionNumber> ReservedRequisitionNumbers
		{
			get
			{
				return this.GetTable<ReservedRequisitionNumber>();
			}
		}
		
		public System.Data.Linq.Table<RequisitionHistoryApprovals> RequisitionHistoryApprovals
		{
			get
			{
				return this.GetTable<RequisitionHistoryApprovals>();
			}
		}
		
		public System.Data.Linq.Table<RequisitionExternalComment> RequisitionExternalComments
		{
			get
			{
				return this.GetTable<RequisitionExternalComment>();
			}
		}
		
		public System.Data.Linq.Table<RequisitionsSetupReceiptAllUser> RequisitionsSetupReceiptAllUsers
		{
			get
			{
				return this.GetTable<RequisitionsSetupReceiptAllUser>();
			}
		}
		
		public System.Data.Linq.Table<RequisitionsSetupBudget> RequisitionsSetupBudgets
		{
			get
			{
				return this.GetTable<RequisitionsSetupBudget>();
			}
		}
		
		public System.Data.Linq.Table<RequisitionsPOPLink> RequisitionsPOPLinks
		{
			get
			{
				return this.GetTable<RequisitionsPOPLink>();
			}
		}
		
		public System.Data.Linq.Table<RequisitionsAttachment> RequisitionsAttachments
		{
			get
			{
				return this.GetTable<RequisitionsAttachment>();
			}
		}
		
		public System.Data.Linq.Table<MailSetup> MailSetups
		{
			get
			{
				return this.GetTable<MailSetup>();
			}
		}
		
		public System.Data.Linq.Table<RequisitionInternalComment> RequisitionInternalComments
		{
			get
			{
				return this.GetTable<RequisitionInternalComment>();
			}
		}
		
		public System.Data.Linq.Table<RequisitionLineComments> RequisitionLineComments
		{
			get
			{
				return this.GetTable<RequisitionLineComments>();
			}
		}
		
		public System.Data.Linq.Table<Requisition> Requisitions
		{
			get
			{
				return this.GetTable<Requisition>();
			}
		}
		
		public System.Data.Linq.Table<RequisitionHistory> RequisitionHistories
		{
			get
			{
				return this.GetTable<RequisitionHistory>();
			}
		}
		
		public System.Data.Linq.Table<RequisitionHistoryLine> RequisitionHistoryLines
		{
			get
			{
				return this.GetTable<RequisitionHistoryLine>();
			}
		}
		
		public System.Data.Linq.Table<QueryColumn> QueryColumns
		{
			get
			{
				return this.GetTable<QueryColumn>();
			}
		}
		
		public System.Data.Linq.Table<Company> Companies
		{
			get
			{
				return this.GetTable<Company>();
			}
		}
		
		public System.Data.Linq.Table<CompanyUser> CompanyUsers
		{
			get
			{
				return this.GetTable<CompanyUser>();
			}
		}
		
		public System.Data.Linq.Table<RequisitionFavouriteItem> RequisitionFavouriteItems
		{
			get
			{
				return this.GetTable<RequisitionFavouriteItem>();
			}
		}
		
		public System.Data.Linq.Table<DeliveryAddress> DeliveryAddresses
		{
			get
			{
				return this.GetTable<DeliveryAddress>();
			}
		}
		
		public System.Data.Linq.Table<RequisitionLine> RequisitionLines
		{
			get
			{
				return this.GetTable<RequisitionLine>();
			}
		}
		
		public System.Data.Linq.Table<RequisitionsSetup> RequisitionsSetups
		{
			get
			{
				return this.GetTable<RequisitionsSetup>();
			}
		}
		
		public System.Data.Linq.Table<eDMPOPrintReport> eDMPOPrintReports
		{
			get
			{
				return this.GetTable<eDMPOPrintReport>();
			}
		}
		
		public System.Data.Linq.Table<RequisitionSubmit> RequisitionSubmits
		{
			get
			{
				return this.GetTable<RequisitionSubmit>();
			}
		}
		
		public System.Data.Linq.Table<InterCompanies> InterCompanies
		{
			get
			{
				return this.GetTable<InterCompanies>();
			}
		}
		
		public System.Data.Linq.Table<ProcessingError> ProcessingErrors
		{
			get
			{
				return this.GetTable<ProcessingError>();
			}
		}
		
		public System.Data.Linq.Table<RequisitionUserSetup> RequisitionUserSetups
		{
			get
			{
				return this.GetTable<RequisitionUserSetup>();
			}
		}
		
		public System.Data.Linq.Table<QueryColumn_ForHdrDisplay> QueryColumn_ForHdrDisplays
		{
			get
			{
				return this.GetTable<QueryColumn_ForHdrDisplay>();
			}
		}
		
		public System.Data.Linq.Table<StoredEmailsSQLmail> StoredEmailsSQLmails
		{
			get
			{
				return this.GetTable<StoredEmailsSQLmail>();
			}
		}
		
		public System.Data.Linq.Table<RequisitionApprovals> RequisitionApprovals
		{
			get
			{
				return this.GetTable<RequisitionApprovals>();
			}
		}
		
		public System.Data.Linq.Table<eDM_Cancel_PO_Link> eDM_Cancel_PO_Links
		{
			get
			{
				return this.GetTable<eDM_Cancel_PO_Link>();
			}
		}
		
		public System.Data.Linq.Table<eDM_UserImpersonation> eDM_UserImpersonations
		{
			get
			{
				return this.GetTable<eDM_UserImpersonation>();
			}
		}
		
		public System.Data.Linq.Table<Receivings> Receivings
		{
			get
			{
				return this.GetTable<Receivings>();
			}
		}
		
		public System.Data.Linq.Table<eDMPOPrintReportPreview> eDMPOPrintReportPreviews
		{
			get
			{
				return this.GetTable<eDMPOPrintReportPreview>();
			}
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetFunctionalCurrency")]
		public ISingleResult<eDM_sp_GetFunctionalCurrencyResult> eDM_sp_GetFunctionalCurrency([global::System.Data.Linq.Mapping.ParameterAttribute(Name="COMPANY", DbType="Char(5)")] string cOMPANY)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cOMPANY);
			return ((ISingleResult<eDM_sp_GetFunctionalCurrencyResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetCompanyItems")]
		public ISingleResult<eDM_sp_GetCompanyItemsResult> eDM_sp_GetCompanyItems([global::System.Data.Linq.Mapping.ParameterAttribute(Name="COMPANY", DbType="Char(5)")] string cOMPANY, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="REQUISITIONTYPE", DbType="Int")] System.Nullable<int> rEQUISITIONTYPE)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cOMPANY, rEQUISITIONTYPE);
			return ((ISingleResult<eDM_sp_GetCompanyItemsResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetNextRequisitionID")]
		public ISingleResult<eDM_sp_GetNextRequisitionIDResult> eDM_sp_GetNextRequisitionID()
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			return ((ISingleResult<eDM_sp_GetNextRequisitionIDResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetProjects")]
		public ISingleResult<eDM_sp_GetProjectsResult> eDM_sp_GetProjects([global::System.Data.Linq.Mapping.ParameterAttribute(Name="COMPANY", DbType="VarChar(5)")] string cOMPANY)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cOMPANY);
			return ((ISingleResult<eDM_sp_GetProjectsResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetNextRequisitionIDForUser")]
		public ISingleResult<eDM_sp_GetNextRequisitionIDForUserResult> eDM_sp_GetNextRequisitionIDForUser([global::System.Data.Linq.Mapping.ParameterAttribute(Name="USERID", DbType="VarChar(15)")] string uSERID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), uSERID);
			return ((ISingleResult<eDM_sp_GetNextRequisitionIDForUserResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetCompanyItemsForUser")]
		public ISingleResult<eDM_sp_GetCompanyItemsForUserResult> eDM_sp_GetCompanyItemsForUser([global::System.Data.Linq.Mapping.ParameterAttribute(Name="COMPANY", DbType="Char(5)")] string cOMPANY, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="USERID", DbType="Char(15)")] string uSERID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="REQUISITIONTYPE", DbType="Int")] System.Nullable<int> rEQUISITIONTYPE)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cOMPANY, uSERID, rEQUISITIONTYPE);
			return ((ISingleResult<eDM_sp_GetCompanyItemsForUserResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetCompanySites")]
		public ISingleResult<eDM_sp_GetCompanySitesResult> eDM_sp_GetCompanySites([global::System.Data.Linq.Mapping.ParameterAttribute(Name="COMPANY", DbType="VarChar(5)")] string cOMPANY)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cOMPANY);
			return ((ISingleResult<eDM_sp_GetCompanySitesResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetCompanyBudgets")]
		public ISingleResult<eDM_sp_GetCompanyBudgetsResult> eDM_sp_GetCompanyBudgets([global::System.Data.Linq.Mapping.ParameterAttribute(Name="COMPANY", DbType="Char(5)")] string cOMPANY)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cOMPANY);
			return ((ISingleResult<eDM_sp_GetCompanyBudgetsResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_UpdateApprovalHeader")]
		public ISingleResult<eDM_sp_UpdateApprovalHeaderResult> eDM_sp_UpdateApprovalHeader([global::System.Data.Linq.Mapping.ParameterAttribute(Name="RequisitionID", DbType="VarChar(21)")] string requisitionID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ListOrder", DbType="Int")] System.Nullable<int> listOrder)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), requisitionID, listOrder);
			return ((ISingleResult<eDM_sp_UpdateApprovalHeaderResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetCompanyUofM")]
		public ISingleResult<eDM_sp_GetCompanyUofMResult> eDM_sp_GetCompanyUofM([global::System.Data.Linq.Mapping.ParameterAttribute(Name="COMPANY", DbType="VarChar(5)")] string cOMPANY)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cOMPANY);
			return ((ISingleResult<eDM_sp_GetCompanyUofMResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetItemUofMs")]
		public ISingleResult<eDM_sp_GetItemUofMsResult> eDM_sp_GetItemUofMs([global::System.Data.Linq.Mapping.ParameterAttribute(Name="COMPANY", DbType="VarChar(5)")] string cOMPANY, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ITEMNMBR", DbType="VarChar(30)")] string iTEMNMBR)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cOMPANY, iTEMNMBR);
			return ((ISingleResult<eDM_sp_GetItemUofMsResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_IsRequisitionReadyToSubmit")]
		public int eDM_sp_IsRequisitionReadyToSubmit([global::System.Data.Linq.Mapping.ParameterAttribute(Name="RequisitionID", DbType="NVarChar(21)")] string requisitionID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), requisitionID);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetCompaniesWithBudgets")]
		public ISingleResult<eDM_sp_GetCompaniesWithBudgetsResult> eDM_sp_GetCompaniesWithBudgets()
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			return ((ISingleResult<eDM_sp_GetCompaniesWithBudgetsResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetItemUserDefaults")]
		public ISingleResult<eDM_sp_GetItemUserDefaultsResult> eDM_sp_GetItemUserDefaults([global::System.Data.Linq.Mapping.ParameterAttribute(Name="COMPANY", DbType="Char(5)")] string cOMPANY, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="USERID", DbType="Char(15)")] string uSERID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ITEMNUMBER", DbType="Char(30)")] string iTEMNUMBER)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cOMPANY, uSERID, iTEMNUMBER);
			return ((ISingleResult<eDM_sp_GetItemUserDefaultsResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetRequisitionsReadyForGP")]
		public ISingleResult<eDM_sp_GetRequisitionsReadyForGPResult> eDM_sp_GetRequisitionsReadyForGP([global::System.Data.Linq.Mapping.ParameterAttribute(Name="UserID", DbType="VarChar(15)")] string userID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), userID);
			return ((ISingleResult<eDM_sp_GetRequisitionsReadyForGPResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_InsertAuditTrail")]
		public int eDM_sp_InsertAuditTrail([global::System.Data.Linq.Mapping.ParameterAttribute(Name="RequisitionID", DbType="VarChar(21)")] string requisitionID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Note", DbType="VarChar(255)")] string note, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="UserID", DbType="VarChar(15)")] string userID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), requisitionID, note, userID);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetDeliverySites")]
		public ISingleResult<eDM_sp_GetDeliverySitesResult> eDM_sp_GetDeliverySites([global::System.Data.Linq.Mapping.ParameterAttribute(Name="COMPANY", DbType="VarChar(5)")] string cOMPANY)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cOMPANY);
			return ((ISingleResult<eDM_sp_GetDeliverySitesResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetApprovedRequisitions")]
		public ISingleResult<eDM_sp_GetApprovedRequisitionsResult> eDM_sp_GetApprovedRequisitions([global::System.Data.Linq.Mapping.ParameterAttribute(Name="UserID", DbType="VarChar(15)")] string userID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), userID);
			return ((ISingleResult<eDM_sp_GetApprovedRequisitionsResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetQueriedRequisitions")]
		public ISingleResult<eDM_sp_GetQueriedRequisitionsResult> eDM_sp_GetQueriedRequisitions([global::System.Data.Linq.Mapping.ParameterAttribute(Name="UserID", DbType="VarChar(15)")] string userID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), userID);
			return ((ISingleResult<eDM_sp_GetQueriedRequisitionsResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetToApproveRequisitions")]
		public ISingleResult<eDM_sp_GetToApproveRequisitionsResult> eDM_sp_GetToApproveRequisitions([global::System.Data.Linq.Mapping.ParameterAttribute(Name="UserID", DbType="VarChar(15)")] string userID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), userID);
			return ((ISingleResult<eDM_sp_GetToApproveRequisitionsResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_CopyRequisition")]
		public ISingleResult<eDM_sp_CopyRequisitionResult> eDM_sp_CopyRequisition([global::System.Data.Linq.Mapping.ParameterAttribute(Name="RequisitionID", DbType="VarChar(21)")] string requisitionID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PONumber", DbType="VarChar(17)")] string pONumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="USERID", DbType="VarChar(15)")] string uSERID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), requisitionID, pONumber, uSERID);
			return ((ISingleResult<eDM_sp_CopyRequisitionResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_SubmitReceivingsSelection")]
		public ISingleResult<eDM_sp_SubmitReceivingsSelectionResult> eDM_sp_SubmitReceivingsSelection([global::System.Data.Linq.Mapping.ParameterAttribute(Name="UserID", DbType="VarChar(15)")] string userID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), userID);
			return ((ISingleResult<eDM_sp_SubmitReceivingsSelectionResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_ReceivePOPTransaction")]
		public ISingleResult<eDM_sp_ReceivePOPTransactionResult> eDM_sp_ReceivePOPTransaction([global::System.Data.Linq.Mapping.ParameterAttribute(Name="UserID", DbType="VarChar(15)")] string userID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), userID);
			return ((ISingleResult<eDM_sp_ReceivePOPTransactionResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetDefaultDecimalPlaces")]
		public ISingleResult<eDM_sp_GetDefaultDecimalPlacesResult> eDM_sp_GetDefaultDecimalPlaces([global::System.Data.Linq.Mapping.ParameterAttribute(Name="COMPANY", DbType="Char(5)")] string cOMPANY)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cOMPANY);
			return ((ISingleResult<eDM_sp_GetDefaultDecimalPlacesResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetCurrencies")]
		public ISingleResult<eDM_sp_GetCurrenciesResult> eDM_sp_GetCurrencies([global::System.Data.Linq.Mapping.ParameterAttribute(Name="COMPANY", DbType="Char(5)")] string cOMPANY)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cOMPANY);
			return ((ISingleResult<eDM_sp_GetCurrenciesResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_DynCalculateHdrTax")]
		public int eDM_sp_DynCalculateHdrTax([global::System.Data.Linq.Mapping.ParameterAttribute(Name="INTERID", DbType="VarChar(5)")] string iNTERID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(42)")] string eDM_Requisition_ID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="TaxAmount", DbType="Decimal(19,5)")] ref System.Nullable<decimal> taxAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="OrigTaxAmount", DbType="Decimal(19,5)")] ref System.Nullable<decimal> origTaxAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="TaxScheduleID", DbType="Char(15)")] ref string taxScheduleID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), iNTERID, eDM_Requisition_ID, taxAmount, origTaxAmount, taxScheduleID);
			taxAmount = ((System.Nullable<decimal>)(result.GetParameterValue(2)));
			origTaxAmount = ((System.Nullable<decimal>)(result.GetParameterValue(3)));
			taxScheduleID = ((string)(result.GetParameterValue(4)));
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_DynCalculateLineTax")]
		public int eDM_sp_DynCalculateLineTax([global::System.Data.Linq.Mapping.ParameterAttribute(Name="INTERID", DbType="VarChar(5)")] string iNTERID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(42)")] string eDM_Requisition_ID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ORD", DbType="Int")] System.Nullable<int> oRD, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="TaxAmount", DbType="Decimal(19,5)")] ref System.Nullable<decimal> taxAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="OrigTaxAmount", DbType="Decimal(19,5)")] ref System.Nullable<decimal> origTaxAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ItemScheduleID", DbType="Char(15)")] ref string itemScheduleID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="SiteTaxScheduleID", DbType="Char(15)")] ref string siteTaxScheduleID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), iNTERID, eDM_Requisition_ID, oRD, taxAmount, origTaxAmount, itemScheduleID, siteTaxScheduleID);
			taxAmount = ((System.Nullable<decimal>)(result.GetParameterValue(3)));
			origTaxAmount = ((System.Nullable<decimal>)(result.GetParameterValue(4)));
			itemScheduleID = ((string)(result.GetParameterValue(5)));
			siteTaxScheduleID = ((string)(result.GetParameterValue(6)));
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_GetServerURL")]
		public ISingleResult<eDM_GetServerURLResult> eDM_GetServerURL()
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			return ((ISingleResult<eDM_GetServerURLResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetAllCostCategories")]
		public ISingleResult<eDM_sp_GetAllCostCategoriesResult> eDM_sp_GetAllCostCategories([global::System.Data.Linq.Mapping.ParameterAttribute(Name="COMPANY", DbType="VarChar(5)")] string cOMPANY)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cOMPANY);
			return ((ISingleResult<eDM_sp_GetAllCostCategoriesResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetAllCurrencies")]
		public ISingleResult<eDM_sp_GetAllCurrenciesResult> eDM_sp_GetAllCurrencies()
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			return ((ISingleResult<eDM_sp_GetAllCurrenciesResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetItemCostDynamics")]
		public ISingleResult<eDM_sp_GetItemCostDynamicsResult> eDM_sp_GetItemCostDynamics([global::System.Data.Linq.Mapping.ParameterAttribute(Name="INTERID", DbType="Char(5)")] string iNTERID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Item", DbType="Char(31)")] string item, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="VendorID", DbType="Char(15)")] string vendorID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Currency", DbType="Char(15)")] string currency)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), iNTERID, item, vendorID, currency);
			return ((ISingleResult<eDM_sp_GetItemCostDynamicsResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_ChangeToLastStatus")]
		public int eDM_sp_ChangeToLastStatus([global::System.Data.Linq.Mapping.ParameterAttribute(Name="RequisitionID", DbType="VarChar(21)")] string requisitionID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="UserID", DbType="VarChar(15)")] string userID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ErrorMessage", DbType="VarChar(1000)")] ref string errorMessage)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), requisitionID, userID, errorMessage);
			errorMessage = ((string)(result.GetParameterValue(2)));
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetVendorByLocation")]
		public ISingleResult<eDM_sp_GetVendorByLocationResult> eDM_sp_GetVendorByLocation([global::System.Data.Linq.Mapping.ParameterAttribute(Name="COMPANY", DbType="Char(5)")] string cOMPANY, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ITEMNUMBER", DbType="Char(30)")] string iTEMNUMBER, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="SITEID", DbType="Char(15)")] string sITEID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cOMPANY, iTEMNUMBER, sITEID);
			return ((ISingleResult<eDM_sp_GetVendorByLocationResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetVendors")]
		public ISingleResult<eDM_sp_GetVendorsResult> eDM_sp_GetVendors([global::System.Data.Linq.Mapping.ParameterAttribute(Name="COMPANY", DbType="VarChar(5)")] string cOMPANY)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cOMPANY);
			return ((ISingleResult<eDM_sp_GetVendorsResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetCostCategoriesbyProject")]
		public ISingleResult<eDM_sp_GetCostCategoriesbyProjectResult> eDM_sp_GetCostCategoriesbyProject([global::System.Data.Linq.Mapping.ParameterAttribute(Name="COMPANY", DbType="VarChar(5)")] string cOMPANY, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PROJECT", DbType="VarChar(15)")] string pROJECT)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cOMPANY, pROJECT);
			return ((ISingleResult<eDM_sp_GetCostCategoriesbyProjectResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_SubmitRequisition")]
		public ISingleResult<eDM_sp_SubmitRequisitionResult> eDM_sp_SubmitRequisition([global::System.Data.Linq.Mapping.ParameterAttribute(Name="RequisitionID", DbType="NVarChar(21)")] string requisitionID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), requisitionID);
			return ((ISingleResult<eDM_sp_SubmitRequisitionResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_InsertRequisitionsAsPOPTransaction")]
		public ISingleResult<eDM_sp_InsertRequisitionsAsPOPTransactionResult> eDM_sp_InsertRequisitionsAsPOPTransaction([global::System.Data.Linq.Mapping.ParameterAttribute(Name="RequisitionID", DbType="VarChar(21)")] string requisitionID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), requisitionID);
			return ((ISingleResult<eDM_sp_InsertRequisitionsAsPOPTransactionResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetReceivingsSetup")]
		public ISingleResult<eDM_sp_GetReceivingsSetupResult> eDM_sp_GetReceivingsSetup([global::System.Data.Linq.Mapping.ParameterAttribute(Name="COMPANY", DbType="VarChar(5)")] string cOMPANY)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cOMPANY);
			return ((ISingleResult<eDM_sp_GetReceivingsSetupResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_GetUsersWithConsolidatedEmails")]
		public ISingleResult<eDM_GetUsersWithConsolidatedEmailsResult> eDM_GetUsersWithConsolidatedEmails([global::System.Data.Linq.Mapping.ParameterAttribute(Name="COMPANY", DbType="VarChar(5)")] string cOMPANY)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cOMPANY);
			return ((ISingleResult<eDM_GetUsersWithConsolidatedEmailsResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_InsertPostEmail")]
		public int eDM_InsertPostEmail([global::System.Data.Linq.Mapping.ParameterAttribute(Name="INTERID", DbType="VarChar(5)")] string iNTERID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="USERID", DbType="Char(15)")] string uSERID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Char(15)")] string eDM_User_ID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="EMail", DbType="Char(255)")] string eMail, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="EMAILMSG", DbType="Char(255)")] string eMAILMSG, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> eDM_Email_Sent, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Text")] string eDM_eMail_Msg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), iNTERID, uSERID, eDM_User_ID, eMail, eMAILMSG, eDM_Email_Sent, eDM_eMail_Msg);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_CheckBudgetLimits")]
		public ISingleResult<eDM_sp_CheckBudgetLimitsResult> eDM_sp_CheckBudgetLimits([global::System.Data.Linq.Mapping.ParameterAttribute(Name="RequisitionID", DbType="VarChar(21)")] string requisitionID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), requisitionID);
			return ((ISingleResult<eDM_sp_CheckBudgetLimitsResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_SubmitApprovalsSelectionTest")]
		public ISingleResult<eDM_sp_SubmitApprovalsSelectionTestResult> eDM_sp_SubmitApprovalsSelectionTest([global::System.Data.Linq.Mapping.ParameterAttribute(Name="UserID", DbType="VarChar(15)")] string userID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(21)")] string eDM_Requisition_ID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), userID, eDM_Requisition_ID);
			return ((ISingleResult<eDM_sp_SubmitApprovalsSelectionTestResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetMarketPlaceUser")]
		public int eDM_sp_GetMarketPlaceUser([global::System.Data.Linq.Mapping.ParameterAttribute(Name="MP_UserID", DbType="VarChar(15)")] string mP_UserID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="GP_UserID", DbType="VarChar(15)")] ref string gP_UserID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Status", DbType="Int")] ref System.Nullable<int> status, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ErrorMessage", DbType="VarChar(500)")] ref string errorMessage)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), mP_UserID, gP_UserID, status, errorMessage);
			gP_UserID = ((string)(result.GetParameterValue(1)));
			status = ((System.Nullable<int>)(result.GetParameterValue(2)));
			errorMessage = ((string)(result.GetParameterValue(3)));
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_CreateMarketPlaceRequisition")]
		public int eDM_sp_CreateMarketPlaceRequisition([global::System.Data.Linq.Mapping.ParameterAttribute(Name="UserID", DbType="NVarChar(15)")] string userID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CompanyID", DbType="NVarChar(5)")] string companyID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DocumentType", DbType="Int")] System.Nullable<int> documentType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CurrencyID", DbType="NVarChar(15)")] string currencyID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="RequisitionID", DbType="NVarChar(21)")] ref string requisitionID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Status", DbType="Int")] ref System.Nullable<int> status, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ErrorMessage", DbType="NVarChar(500)")] ref string errorMessage)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), userID, companyID, documentType, currencyID, requisitionID, status, errorMessage);
			requisitionID = ((string)(result.GetParameterValue(4)));
			status = ((System.Nullable<int>)(result.GetParameterValue(5)));
			errorMessage = ((string)(result.GetParameterValue(6)));
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_InsertMarketPlaceRequisitionLine")]
		public int eDM_sp_InsertMarketPlaceRequisitionLine([global::System.Data.Linq.Mapping.ParameterAttribute(Name="RequisitionID", DbType="NVarChar(21)")] string requisitionID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="VendorID", DbType="NVarChar(15)")] string vendorID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ITEMNMBR", DbType="NVarChar(30)")] string iTEMNMBR, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ITEMDESC", DbType="NVarChar(100)")] string iTEMDESC, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CurrencyID", DbType="NVarChar(15)")] string currencyID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Quantity", DbType="Decimal(19,5)")] System.Nullable<decimal> quantity, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="UnitOfMeasure", DbType="NVarChar(8)")] string unitOfMeasure, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="UnitPrice", DbType="Decimal(19,5)")] System.Nullable<decimal> unitPrice, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="TaxSchedule", DbType="NVarChar(15)")] string taxSchedule, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="TaxAmount", DbType="Decimal(19,5)")] System.Nullable<decimal> taxAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Status", DbType="Int")] ref System.Nullable<int> status, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ErrorMessage", DbType="NVarChar(500)")] ref string errorMessage)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), requisitionID, vendorID, iTEMNMBR, iTEMDESC, currencyID, quantity, unitOfMeasure, unitPrice, taxSchedule, taxAmount, status, errorMessage);
			status = ((System.Nullable<int>)(result.GetParameterValue(10)));
			errorMessage = ((string)(result.GetParameterValue(11)));
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetAllVendors")]
		public ISingleResult<eDM_sp_GetAllVendorsResult> eDM_sp_GetAllVendors([global::System.Data.Linq.Mapping.ParameterAttribute(Name="UserID", DbType="VarChar(15)")] string userID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), userID);
			return ((ISingleResult<eDM_sp_GetAllVendorsResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_SubmitRequisitionwithOptions")]
		public ISingleResult<eDM_sp_SubmitRequisitionwithOptionsResult> eDM_sp_SubmitRequisitionwithOptions([global::System.Data.Linq.Mapping.ParameterAttribute(Name="RequisitionID", DbType="NVarChar(21)")] string requisitionID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Option", DbType="Int")] System.Nullable<int> option, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(15)")] string userid)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), requisitionID, option, userid);
			return ((ISingleResult<eDM_sp_SubmitRequisitionwithOptionsResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_VoidPOPTransaction")]
		public ISingleResult<eDM_sp_VoidPOPTransactionResult> eDM_sp_VoidPOPTransaction([global::System.Data.Linq.Mapping.ParameterAttribute(Name="UserID", DbType="VarChar(15)")] string userID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PONUMBER", DbType="VarChar(17)")] string pONUMBER)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), userID, pONUMBER);
			return ((ISingleResult<eDM_sp_VoidPOPTransactionResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_AmendRequisitionCopy")]
		public ISingleResult<eDM_sp_AmendRequisitionCopyResult> eDM_sp_AmendRequisitionCopy([global::System.Data.Linq.Mapping.ParameterAttribute(Name="RequisitionID", DbType="VarChar(21)")] string requisitionID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PONumber", DbType="VarChar(17)")] string pONumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="USERID", DbType="VarChar(15)")] string uSERID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), requisitionID, pONumber, uSERID);
			return ((ISingleResult<eDM_sp_AmendRequisitionCopyResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_SubmitApprovalsSelection")]
		public ISingleResult<eDM_sp_SubmitApprovalsSelectionResult> eDM_sp_SubmitApprovalsSelection([global::System.Data.Linq.Mapping.ParameterAttribute(Name="UserID", DbType="VarChar(15)")] string userID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), userID);
			return ((ISingleResult<eDM_sp_SubmitApprovalsSelectionResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetVendorAddresses")]
		public ISingleResult<eDM_sp_GetVendorAddressesResult> eDM_sp_GetVendorAddresses([global::System.Data.Linq.Mapping.ParameterAttribute(Name="COMPANY", DbType="VarChar(5)")] string cOMPANY)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cOMPANY);
			return ((ISingleResult<eDM_sp_GetVendorAddressesResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_Delete_Stored_Emails_Reqs")]
		public ISingleResult<eDM_Delete_Stored_Emails_ReqsResult> eDM_Delete_Stored_Emails_Reqs([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Char(15)")] string user)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), user);
			return ((ISingleResult<eDM_Delete_Stored_Emails_ReqsResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetPOLinks")]
		public ISingleResult<eDM_sp_GetPOLinksResult> eDM_sp_GetPOLinks()
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			return ((ISingleResult<eDM_sp_GetPOLinksResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_Get_Count")]
		public ISingleResult<eDM_Get_CountResult> eDM_Get_Count([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(15)")] string userid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> type)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), userid, type);
			return ((ISingleResult<eDM_Get_CountResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDMVAT_GetGLDistVAT")]
		public ISingleResult<eDMVAT_GetGLDistVATResult> eDMVAT_GetGLDistVAT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="INTERID", DbType="VarChar(5)")] string iNTERID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="VCHRNMBR", DbType="VarChar(20)")] string vCHRNMBR, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DSTSQNUM", DbType="Int")] System.Nullable<int> dSTSQNUM, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="AccountNumber", DbType="VarChar(129)")] string accountNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="NetAmount", DbType="Decimal(19,5)")] System.Nullable<decimal> netAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="OrigNetAmount", DbType="Decimal(19,5)")] System.Nullable<decimal> origNetAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CurrencyID", DbType="Char(15)")] string currencyID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="VatAmount", DbType="Decimal(19,5)")] ref System.Nullable<decimal> vatAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="OrigTaxAmount", DbType="Decimal(19,5)")] ref System.Nullable<decimal> origTaxAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="BudgetAmt", DbType="Decimal(19,5)")] ref System.Nullable<decimal> budgetAmt, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="OrigBudgetAmount", DbType="Decimal(19,5)")] ref System.Nullable<decimal> origBudgetAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="TaxSchedule", DbType="VarChar(15)")] ref string taxSchedule, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="TaxDetail", DbType="VarChar(15)")] ref string taxDetail)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), iNTERID, vCHRNMBR, dSTSQNUM, accountNumber, netAmount, origNetAmount, currencyID, vatAmount, origTaxAmount, budgetAmt, origBudgetAmount, taxSchedule, taxDetail);
			vatAmount = ((System.Nullable<decimal>)(result.GetParameterValue(7)));
			origTaxAmount = ((System.Nullable<decimal>)(result.GetParameterValue(8)));
			budgetAmt = ((System.Nullable<decimal>)(result.GetParameterValue(9)));
			origBudgetAmount = ((System.Nullable<decimal>)(result.GetParameterValue(10)));
			taxSchedule = ((string)(result.GetParameterValue(11)));
			taxDetail = ((string)(result.GetParameterValue(12)));
			return ((ISingleResult<eDMVAT_GetGLDistVATResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDMVAT_GetAccountNumber")]
		public int eDMVAT_GetAccountNumber([global::System.Data.Linq.Mapping.ParameterAttribute(Name="INTERID", DbType="VarChar(5)")] string iNTERID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ACTINDX", DbType="Int")] System.Nullable<int> aCTINDX, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="AcctNumber", DbType="VarChar(200)")] ref string acctNumber)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), iNTERID, aCTINDX, acctNumber);
			acctNumber = ((string)(result.GetParameterValue(2)));
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDMVAT_GetReqLineVAT")]
		public int eDMVAT_GetReqLineVAT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="INTERID", DbType="VarChar(5)")] string iNTERID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="VENDORID", DbType="VarChar(15)")] string vENDORID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="AccountNumber", DbType="VarChar(129)")] string accountNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ITEMNMBR", DbType="VarChar(60)")] string iTEMNMBR, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="NetAmount", DbType="Decimal(19,5)")] System.Nullable<decimal> netAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="OrigNetAmount", DbType="Decimal(19,5)")] System.Nullable<decimal> origNetAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CurrencyID", DbType="Char(15)")] string currencyID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DocDate", DbType="Char(8)")] string docDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="VatAmount", DbType="Decimal(19,5)")] ref System.Nullable<decimal> vatAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="OrigTaxAmount", DbType="Decimal(19,5)")] ref System.Nullable<decimal> origTaxAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="BudgetAmt", DbType="Decimal(19,5)")] ref System.Nullable<decimal> budgetAmt, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="OrigBudgetAmount", DbType="Decimal(19,5)")] ref System.Nullable<decimal> origBudgetAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="TaxSchedule", DbType="VarChar(15)")] ref string taxSchedule, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="TaxDetail", DbType="VarChar(15)")] ref string taxDetail)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), iNTERID, vENDORID, accountNumber, iTEMNMBR, netAmount, origNetAmount, currencyID, docDate, vatAmount, origTaxAmount, budgetAmt, origBudgetAmount, taxSchedule, taxDetail);
			vatAmount = ((System.Nullable<decimal>)(result.GetParameterValue(8)));
			origTaxAmount = ((System.Nullable<decimal>)(result.GetParameterValue(9)));
			budgetAmt = ((System.Nullable<decimal>)(result.GetParameterValue(10)));
			origBudgetAmount = ((System.Nullable<decimal>)(result.GetParameterValue(11)));
			taxSchedule = ((string)(result.GetParameterValue(12)));
			taxDetail = ((string)(result.GetParameterValue(13)));
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDMVAT_CheckForEnhancedVAT")]
		public int eDMVAT_CheckForEnhancedVAT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="INTERID", DbType="VarChar(5)")] string iNTERID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="UsingEnhancedVat", DbType="SmallInt")] ref System.Nullable<short> usingEnhancedVat)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), iNTERID, usingEnhancedVat);
			usingEnhancedVat = ((System.Nullable<short>)(result.GetParameterValue(1)));
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetCompanySitesByUser")]
		public ISingleResult<eDM_sp_GetCompanySitesByUserResult> eDM_sp_GetCompanySitesByUser([global::System.Data.Linq.Mapping.ParameterAttribute(Name="COMPANY", DbType="VarChar(5)")] string cOMPANY, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="USERID", DbType="Char(15)")] string uSERID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cOMPANY, uSERID);
			return ((ISingleResult<eDM_sp_GetCompanySitesByUserResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_ConvertAmount")]
		public int eDM_sp_ConvertAmount([global::System.Data.Linq.Mapping.ParameterAttribute(Name="INTERID", DbType="VarChar(5)")] string iNTERID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CurrencyID", DbType="VarChar(15)")] string currencyID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ExchangeDate", DbType="DateTime")] System.Nullable<System.DateTime> exchangeDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Amount", DbType="Decimal(19,5)")] System.Nullable<decimal> amount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ConvAmount", DbType="Decimal(19,5)")] ref System.Nullable<decimal> convAmount)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), iNTERID, currencyID, exchangeDate, amount, convAmount);
			convAmount = ((System.Nullable<decimal>)(result.GetParameterValue(4)));
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetGLAccounts")]
		public ISingleResult<eDM_sp_GetGLAccountsResult> eDM_sp_GetGLAccounts([global::System.Data.Linq.Mapping.ParameterAttribute(Name="COMPANY", DbType="VarChar(5)")] string cOMPANY, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="USERID", DbType="VarChar(15)")] string uSERID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="STYPE", DbType="SmallInt")] System.Nullable<short> sTYPE)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cOMPANY, uSERID, sTYPE);
			return ((ISingleResult<eDM_sp_GetGLAccountsResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetMyApprovedRequisitions")]
		public ISingleResult<eDM_sp_GetMyApprovedRequisitionsResult> eDM_sp_GetMyApprovedRequisitions([global::System.Data.Linq.Mapping.ParameterAttribute(Name="UserID", DbType="VarChar(15)")] string userID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), userID);
			return ((ISingleResult<eDM_sp_GetMyApprovedRequisitionsResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetNumberOfMyPendingRequisitions")]
		public int eDM_sp_GetNumberOfMyPendingRequisitions([global::System.Data.Linq.Mapping.ParameterAttribute(Name="UserID", DbType="VarChar(15)")] string userID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), userID);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetMyPendingRequisitions")]
		public ISingleResult<eDM_sp_GetMyPendingRequisitionsResult> eDM_sp_GetMyPendingRequisitions([global::System.Data.Linq.Mapping.ParameterAttribute(Name="UserID", DbType="VarChar(15)")] string userID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), userID);
			return ((ISingleResult<eDM_sp_GetMyPendingRequisitionsResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetMyRequisitionToApprove")]
		public ISingleResult<eDM_sp_GetMyRequisitionToApproveResult> eDM_sp_GetMyRequisitionToApprove([global::System.Data.Linq.Mapping.ParameterAttribute(Name="UserID", DbType="VarChar(15)")] string userID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="RequisitionId", DbType="VarChar(21)")] string requisitionId)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), userID, requisitionId);
			return ((ISingleResult<eDM_sp_GetMyRequisitionToApproveResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetMyRequisitionById")]
		public ISingleResult<eDM_sp_GetMyRequisitionByIdResult> eDM_sp_GetMyRequisitionById([global::System.Data.Linq.Mapping.ParameterAttribute(Name="UserID", DbType="VarChar(15)")] string userID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="RequisitionId", DbType="VarChar(21)")] string requisitionId)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), userID, requisitionId);
			return ((ISingleResult<eDM_sp_GetMyRequisitionByIdResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_CancelPO_Save")]
		public int eDM_sp_CancelPO_Save([global::System.Data.Linq.Mapping.ParameterAttribute(Name="PONumber", DbType="VarChar(17)")] string pONumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PO_Line", DbType="Int")] System.Nullable<int> pO_Line, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="POPRCTNM", DbType="VarChar(17)")] string pOPRCTNM, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="RecLine", DbType="Int")] System.Nullable<int> recLine, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="INTERID", DbType="VarChar(5)")] string iNTERID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), pONumber, pO_Line, pOPRCTNM, recLine, iNTERID);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetMyRequisitions")]
		public ISingleResult<eDM_sp_GetMyRequisitionsResult> eDM_sp_GetMyRequisitions([global::System.Data.Linq.Mapping.ParameterAttribute(Name="UserID", DbType="VarChar(15)")] string userID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), userID);
			return ((ISingleResult<eDM_sp_GetMyRequisitionsResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_Insert_Proxy_TRX")]
		public int eDM_Insert_Proxy_TRX([global::System.Data.Linq.Mapping.ParameterAttribute(Name="Vchr", DbType="VarChar(21)")] string vchr, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(15)")] string user, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ProxyU", DbType="VarChar(15)")] string proxyU, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(5)")] string comp, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(500)")] string comment)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), vchr, user, proxyU, comp, comment);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_CheckReceivings")]
		public ISingleResult<eDM_sp_CheckReceivingsResult> eDM_sp_CheckReceivings([global::System.Data.Linq.Mapping.ParameterAttribute(Name="COMPANY", DbType="VarChar(5)")] string cOMPANY, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PONo", DbType="VarChar(21)")] string pONo)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cOMPANY, pONo);
			return ((ISingleResult<eDM_sp_CheckReceivingsResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetReceivingsSelection")]
		public ISingleResult<eDM_sp_GetReceivingsSelectionResult> eDM_sp_GetReceivingsSelection([global::System.Data.Linq.Mapping.ParameterAttribute(Name="UserID", DbType="VarChar(15)")] string userID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), userID);
			return ((ISingleResult<eDM_sp_GetReceivingsSelectionResult>)(result.ReturnValue));
		}
	}
}
#pragma warning restore 1591
