/*
 * A LINQ to SQL data context for the database named DYNAMICS. Its table properties give queryable
 * entity sets, and its stored-procedure wrappers call database procedures through
 * ExecuteMethodCall, which reads the mapping attributes on each wrapper. Every constructor hands
 * the connection and a mapping source to DataContext, then calls the OnCreated hook. Procedures
 * with output parameters copy their values back into the caller's ref arguments by parameter
 * position. Warning 1591, about missing XML documentation on public members, is switched off here
 * and restored at the end of the file.
 */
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
	public partial class SalesDataModelDataContext : System.Data.Linq.DataContext
	{
		
		/// <summary>
		/// Shared by every instance made through the three constructors that take no MappingSource
		/// argument, so they all read the mapping attributes through one AttributeMappingSource.
		/// </summary>
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
		/// <summary>
		/// Partial hook with no body in this part of the class. If no other part implements it, the
		/// calls to it in each constructor do nothing, so setup code added there runs only once the
		/// base context is built.
		/// </summary>
		partial void OnCreated();
		
    /// <summary>
    /// Reads the DYNAMICSConnectionString entry from the application configuration. If that entry
    /// is missing, the indexer returns null and reading ConnectionString throws before the base
    /// constructor runs.
    /// </summary>
    public SalesDataModelDataContext() : 
				base(global::System.Configuration.ConfigurationManager.ConnectionStrings["DYNAMICSConnectionString"].ConnectionString, mappingSource)
		{
			// Called after the base constructor, so any hook code already sees the connection and
			// mapping in place.
			OnCreated();
		}
		
		/// <summary>
		/// Treats the string as a connection string and still uses the shared static mapping
		/// source.
		/// </summary>
		public SalesDataModelDataContext(string connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		/// <summary>
		/// Uses an existing connection object instead of building one from a string, with the
		/// shared mapping source.
		/// </summary>
		public SalesDataModelDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}

		/// <summary>
		/// This parameter hides the static field of the same name, so the caller's mapping source
		/// replaces the attribute-based one for this instance.
		/// </summary>
		public SalesDataModelDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		/// <summary>
		/// Same as the constructor above, but with an existing connection object.
		/// </summary>
		public SalesDataModelDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		/// <summary>
		/// GetTable returns the Table&lt;T&gt; for the mapped entity type on each read. Queries
		/// built on it run against the database only when they are enumerated or when changes are
		/// submitted.
		/// </summary>
		public System.Data.Linq.Table<Sale> Sales
		{
			get
			{
				return this.GetTable<Sale>();
			}
		}
		
		/// <summary>
		/// Gives access to the external comment rows through the same GetTable pattern as the other
		/// table properties.
		/// </summary>
		public System.Data.Linq.Table<SalesExternalComment> SalesExternalComments
		{
			get
			{
				return this.GetTable<SalesExternalComment>();
			}
		}
		
		public System.Data.Linq.Table<SalesInternalComment> SalesInternalComments
		{
			get
			{
				return this.GetTable<SalesInternalComment>();
			}
		}
		
		public System.Data.Linq.Table<ReservedSalesNumber> ReservedSalesNumbers
		{
			get
			{
				return this.GetTable<ReservedSalesNumber>();
			}
		}
		
		public System.Data.Linq.Table<SalesUserSetup> SalesUserSetups
		{
			get
			{
				return this.GetTable<SalesUserSetup>();
			}
		}
		
		public System.Data.Linq.Table<SalesFavouriteItem> SalesFavouriteItems
		{
			get
			{
				return this.GetTable<SalesFavouriteItem>();
			}
		}
		
		/// <summary>
		/// Gives access to sale line rows. Line-level tax is worked out by a stored procedure
		/// further down, not by this property.
		/// </summary>
		public System.Data.Linq.Table<SaleLine> SaleLines
		{
			get
			{
				return this.GetTable<SaleLine>();
			}
		}
		
		public System.Data.Linq.Table<SalesLineComments> SalesLineComments
		{
			get
			{
				return this.GetTable<SalesLineComments>();
			}
		}
		
		public System.Data.Linq.Table<SalesAttachment> SalesAttachments
		{
			get
			{
				return this.GetTable<SalesAttachment>();
			}
		}
		
		public System.Data.Linq.Table<SaleUDF> SaleUDFs
		{
			get
			{
				return this.GetTable<SaleUDF>();
			}
		}
		
		public System.Data.Linq.Table<SalesSOPLink> SalesSOPLinks
		{
			get
			{
				return this.GetTable<SalesSOPLink>();
			}
		}
		
		public System.Data.Linq.Table<SalesSetup> SalesSetups
		{
			get
			{
				return this.GetTable<SalesSetup>();
			}
		}
		
		public System.Data.Linq.Table<DeliveryAddressSale> DeliveryAddressSales
		{
			get
			{
				return this.GetTable<DeliveryAddressSale>();
			}
		}
		
		public System.Data.Linq.Table<SalesType> SalesTypes
		{
			get
			{
				return this.GetTable<SalesType>();
			}
		}
		
		public System.Data.Linq.Table<eDMSOPPrintReport> eDMSOPPrintReports
		{
			get
			{
				return this.GetTable<eDMSOPPrintReport>();
			}
		}
		
		public System.Data.Linq.Table<eDMSOPPrint> eDMSOPPrints
		{
			get
			{
				return this.GetTable<eDMSOPPrint>();
			}
		}
		
		/// <summary>
		/// Gives access to approval rows. The approval selection procedures below return their own
		/// result types, not these entities.
		/// </summary>
		public System.Data.Linq.Table<SalesApprovals> SalesApprovals
		{
			get
			{
				return this.GetTable<SalesApprovals>();
			}
		}
		
		/// <summary>
		/// Name and DbType in the attributes set the procedure and parameter names sent to SQL
		/// Server. They must match the procedure's own declaration, because ExecuteMethodCall binds
		/// arguments by them and not by the C# names.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetNextSalesIDForUser")]
		public ISingleResult<eDM_sp_GetNextSalesIDForUserResult> eDM_sp_GetNextSalesIDForUser([global::System.Data.Linq.Mapping.ParameterAttribute(Name="USERID", DbType="VarChar(15)")] string uSERID)
		{
			// GetCurrentMethod passes this wrapper's MethodInfo, so LINQ to SQL can read the
			// Function and Parameter attributes above. The arguments must follow the order of the
			// method's parameters.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), uSERID);
			// The ISingleResult streams the procedure's rows and can be enumerated only once.
			// Callers that need the rows more than once must copy them, for example with ToList.
			return ((ISingleResult<eDM_sp_GetNextSalesIDForUserResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetQueriedSales")]
		public ISingleResult<eDM_sp_GetQueriedSalesResult> eDM_sp_GetQueriedSales([global::System.Data.Linq.Mapping.ParameterAttribute(Name="UserID", DbType="VarChar(15)")] string userID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), userID);
			return ((ISingleResult<eDM_sp_GetQueriedSalesResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// The eDM_Sales_ID parameter has no Name in its attribute, so its SQL name comes from the
		/// C# parameter name. The four ref parameters are sent in as inputs and read back as
		/// outputs after the call.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_DynCalculateLineTaxSales")]
		public int eDM_sp_DynCalculateLineTaxSales([global::System.Data.Linq.Mapping.ParameterAttribute(Name="INTERID", DbType="VarChar(5)")] string iNTERID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(42)")] string eDM_Sales_ID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ORD", DbType="Int")] System.Nullable<int> oRD, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="TaxAmount", DbType="Decimal(19,5)")] ref System.Nullable<decimal> taxAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="OrigTaxAmount", DbType="Decimal(19,5)")] ref System.Nullable<decimal> origTaxAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ItemScheduleID", DbType="Char(15)")] ref string itemScheduleID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="SiteTaxScheduleID", DbType="Char(15)")] ref string siteTaxScheduleID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), iNTERID, eDM_Sales_ID, oRD, taxAmount, origTaxAmount, itemScheduleID, siteTaxScheduleID);
			// GetParameterValue indexes the wrapper's parameters from zero: iNTERID is 0,
			// eDM_Sales_ID 1, oRD 2 and taxAmount 3. So outputs 3 to 6 line up with taxAmount,
			// origTaxAmount, itemScheduleID and siteTaxScheduleID. Adding or reordering parameters
			// would shift these indexes.
			taxAmount = ((System.Nullable<decimal>)(result.GetParameterValue(3)));
			origTaxAmount = ((System.Nullable<decimal>)(result.GetParameterValue(4)));
			itemScheduleID = ((string)(result.GetParameterValue(5)));
			siteTaxScheduleID = ((string)(result.GetParameterValue(6)));
			// The int is the procedure's RETURN value, not a row count or result set. The tax
			// figures come back only through the ref arguments.
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// The header-level counterpart of the line tax call. It has no line number parameter, so
		/// its outputs sit at lower positions.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_DynCalculateHdrTaxSales")]
		public int eDM_sp_DynCalculateHdrTaxSales([global::System.Data.Linq.Mapping.ParameterAttribute(Name="INTERID", DbType="VarChar(5)")] string iNTERID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(42)")] string eDM_Sales_ID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="TaxAmount", DbType="Decimal(19,5)")] ref System.Nullable<decimal> taxAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="OrigTaxAmount", DbType="Decimal(19,5)")] ref System.Nullable<decimal> origTaxAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="TaxScheduleID", DbType="Char(15)")] ref string taxScheduleID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), iNTERID, eDM_Sales_ID, taxAmount, origTaxAmount, taxScheduleID);
			// With iNTERID at 0 and eDM_Sales_ID at 1, taxAmount is 2, origTaxAmount 3 and
			// taxScheduleID 4.
			taxAmount = ((System.Nullable<decimal>)(result.GetParameterValue(2)));
			origTaxAmount = ((System.Nullable<decimal>)(result.GetParameterValue(3)));
			taxScheduleID = ((string)(result.GetParameterValue(4)));
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// Writes one audit note for a sale. Only the procedure's integer return code comes back.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_InsertAuditTrailSales")]
		public int eDM_sp_InsertAuditTrailSales([global::System.Data.Linq.Mapping.ParameterAttribute(Name="SalesID", DbType="VarChar(21)")] string salesID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Note", DbType="VarChar(255)")] string note, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="UserID", DbType="VarChar(15)")] string userID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), salesID, note, userID);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetSalesUserDefLabels")]
		public ISingleResult<eDM_sp_GetSalesUserDefLabelsResult> eDM_sp_GetSalesUserDefLabels([global::System.Data.Linq.Mapping.ParameterAttribute(Name="COMPANY", DbType="Char(5)")] string cOMPANY)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cOMPANY);
			return ((ISingleResult<eDM_sp_GetSalesUserDefLabelsResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Takes both a company code and a customer number, and returns a row set typed by the
		/// generated result class.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetCustomerDeliverySites")]
		public ISingleResult<eDM_sp_GetCustomerDeliverySitesResult> eDM_sp_GetCustomerDeliverySites([global::System.Data.Linq.Mapping.ParameterAttribute(Name="COMPANY", DbType="VarChar(5)")] string cOMPANY, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CUSTNMBR", DbType="VarChar(15)")] string cUSTNMBR)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cOMPANY, cUSTNMBR);
			return ((ISingleResult<eDM_sp_GetCustomerDeliverySitesResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Unlike most sale ID parameters here, this one is declared NVarChar(21), a Unicode type,
		/// so it must match the procedure's own declaration.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_SubmitSales")]
		public ISingleResult<eDM_sp_SubmitSalesResult> eDM_sp_SubmitSales([global::System.Data.Linq.Mapping.ParameterAttribute(Name="SalesID", DbType="NVarChar(21)")] string salesID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), salesID);
			return ((ISingleResult<eDM_sp_SubmitSalesResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// The Test variant takes a sales ID as well as the user ID. The variant further down takes
		/// only the user ID.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_SubmitApprovalsSelectionSalesTest")]
		public ISingleResult<eDM_sp_SubmitApprovalsSelectionSalesTestResult> eDM_sp_SubmitApprovalsSelectionSalesTest([global::System.Data.Linq.Mapping.ParameterAttribute(Name="UserID", DbType="VarChar(15)")] string userID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(21)")] string eDM_Sales_ID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), userID, eDM_Sales_ID);
			return ((ISingleResult<eDM_sp_SubmitApprovalsSelectionSalesTestResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Both the result rows and the procedure's behaviour come from the database. This wrapper
		/// only binds the sales ID and casts the result.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_InsertSalesAsSOPTransaction")]
		public ISingleResult<eDM_sp_InsertSalesAsSOPTransactionResult> eDM_sp_InsertSalesAsSOPTransaction([global::System.Data.Linq.Mapping.ParameterAttribute(Name="SalesID", DbType="VarChar(21)")] string salesID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), salesID);
			return ((ISingleResult<eDM_sp_InsertSalesAsSOPTransactionResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetSalesReadyForGP")]
		public ISingleResult<eDM_sp_GetSalesReadyForGPResult> eDM_sp_GetSalesReadyForGP([global::System.Data.Linq.Mapping.ParameterAttribute(Name="UserID", DbType="VarChar(15)")] string userID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), userID);
			return ((ISingleResult<eDM_sp_GetSalesReadyForGPResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// errorMessage is an in-and-out parameter, so whatever the caller passes is sent and then
		/// replaced by what the procedure returns.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_ChangeToLastStatusSales")]
		public int eDM_sp_ChangeToLastStatusSales([global::System.Data.Linq.Mapping.ParameterAttribute(Name="SalesID", DbType="VarChar(21)")] string salesID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="UserID", DbType="VarChar(15)")] string userID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ErrorMessage", DbType="VarChar(1000)")] ref string errorMessage)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), salesID, userID, errorMessage);
			// Index 2 is errorMessage, after salesID at 0 and userID at 1.
			errorMessage = ((string)(result.GetParameterValue(2)));
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_SubmitApprovalsSelectionSales")]
		public ISingleResult<eDM_sp_SubmitApprovalsSelectionSalesResult> eDM_sp_SubmitApprovalsSelectionSales([global::System.Data.Linq.Mapping.ParameterAttribute(Name="UserID", DbType="VarChar(15)")] string userID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), userID);
			return ((ISingleResult<eDM_sp_SubmitApprovalsSelectionSalesResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Three inputs, bound by position: sales ID, SOP number and user ID.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_CopySales")]
		public ISingleResult<eDM_sp_CopySalesResult> eDM_sp_CopySales([global::System.Data.Linq.Mapping.ParameterAttribute(Name="SalesID", DbType="VarChar(21)")] string salesID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="SOPNumber", DbType="VarChar(17)")] string sOPNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="USERID", DbType="VarChar(15)")] string uSERID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), salesID, sOPNumber, uSERID);
			return ((ISingleResult<eDM_sp_CopySalesResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetApprovedSales")]
		public ISingleResult<eDM_sp_GetApprovedSalesResult> eDM_sp_GetApprovedSales([global::System.Data.Linq.Mapping.ParameterAttribute(Name="UserID", DbType="VarChar(15)")] string userID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), userID);
			return ((ISingleResult<eDM_sp_GetApprovedSalesResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Takes no arguments, so ExecuteMethodCall receives only the context and the MethodInfo.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetSOPLinks")]
		public ISingleResult<eDM_sp_GetSOPLinksResult> eDM_sp_GetSOPLinks()
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			return ((ISingleResult<eDM_sp_GetSOPLinksResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// The readiness answer comes back as the procedure's integer return value, not as rows.
		/// Callers must read its meaning from the procedure's return codes.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_IsSaleReadyToSubmit")]
		public int eDM_sp_IsSaleReadyToSubmit([global::System.Data.Linq.Mapping.ParameterAttribute(Name="SalesID", DbType="NVarChar(21)")] string salesID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), salesID);
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// The parameter attribute has no Name, so the SQL parameter takes the C# name user.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_Delete_Stored_Emails_Sales")]
		public ISingleResult<eDM_Delete_Stored_Emails_SalesResult> eDM_Delete_Stored_Emails_Sales([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Char(15)")] string user)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), user);
			return ((ISingleResult<eDM_Delete_Stored_Emails_SalesResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetSaleDocIDs")]
		public ISingleResult<eDM_sp_GetSaleDocIDsResult> eDM_sp_GetSaleDocIDs([global::System.Data.Linq.Mapping.ParameterAttribute(Name="COMPANY", DbType="VarChar(5)")] string cOMPANY)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cOMPANY);
			return ((ISingleResult<eDM_sp_GetSaleDocIDsResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetSalesUserDefList")]
		public ISingleResult<eDM_sp_GetSalesUserDefListResult> eDM_sp_GetSalesUserDefList([global::System.Data.Linq.Mapping.ParameterAttribute(Name="COMPANY", DbType="Char(5)")] string cOMPANY)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cOMPANY);
			return ((ISingleResult<eDM_sp_GetSalesUserDefListResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// The date is sent as a Char(25) string, not a DateTime. The procedure itself parses it,
		/// so the text format the caller passes decides the result.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetCurrentExchangeRateSales")]
		public ISingleResult<eDM_sp_GetCurrentExchangeRateSalesResult> eDM_sp_GetCurrentExchangeRateSales([global::System.Data.Linq.Mapping.ParameterAttribute(Name="COMPANY", DbType="Char(5)")] string cOMPANY, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DATE", DbType="Char(25)")] string dATE, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CURR", DbType="Char(15)")] string cURR)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cOMPANY, dATE, cURR);
			return ((ISingleResult<eDM_sp_GetCurrentExchangeRateSalesResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Takes its exchange date as a nullable DateTime and its amount as Decimal(19,5). The
		/// converted amount comes back only through convAmount.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_ConvertAmountSales")]
		public int eDM_sp_ConvertAmountSales([global::System.Data.Linq.Mapping.ParameterAttribute(Name="INTERID", DbType="VarChar(5)")] string iNTERID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CurrencyID", DbType="VarChar(15)")] string currencyID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ExchangeDate", DbType="DateTime")] System.Nullable<System.DateTime> exchangeDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Amount", DbType="Decimal(19,5)")] System.Nullable<decimal> amount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ConvAmount", DbType="Decimal(19,5)")] ref System.Nullable<decimal> convAmount)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), iNTERID, currencyID, exchangeDate, amount, convAmount);
			// Positions run iNTERID 0, currencyID 1, exchangeDate 2, amount 3 and convAmount 4.
			// The value stays nullable, so the procedure can leave it null.
			convAmount = ((System.Nullable<decimal>)(result.GetParameterValue(4)));
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// Rows are filtered by the user ID inside the procedure. This wrapper only passes the ID
		/// through.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetMySales")]
		public ISingleResult<eDM_sp_GetMySalesResult> eDM_sp_GetMySales([global::System.Data.Linq.Mapping.ParameterAttribute(Name="UserID", DbType="VarChar(15)")] string userID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), userID);
			return ((ISingleResult<eDM_sp_GetMySalesResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Returns territory rows for one company code sent as VarChar(5).
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetSalesTerritories")]
		public ISingleResult<eDM_sp_GetSalesTerritoriesResult> eDM_sp_GetSalesTerritories([global::System.Data.Linq.Mapping.ParameterAttribute(Name="COMPANY", DbType="VarChar(5)")] string cOMPANY)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cOMPANY);
			return ((ISingleResult<eDM_sp_GetSalesTerritoriesResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Follows the same single-parameter pattern as the other per-user queries. Its rows are
		/// typed by its own generated result class.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetMyApprovedSales")]
		public ISingleResult<eDM_sp_GetMyApprovedSalesResult> eDM_sp_GetMyApprovedSales([global::System.Data.Linq.Mapping.ParameterAttribute(Name="UserID", DbType="VarChar(15)")] string userID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), userID);
			return ((ISingleResult<eDM_sp_GetMyApprovedSalesResult>)(result.ReturnValue));
		}
	}
}
#pragma warning restore 1591
