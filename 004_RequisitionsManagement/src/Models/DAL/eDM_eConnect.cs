/*
 * Maps stored procedures in the database onto typed C# methods through LINQ to SQL. Each method
 * carries a Function attribute naming its procedure and Parameter attributes giving each
 * argument's name and SQL type. ExecuteMethodCall reads these attributes from the running method
 * and sends the call. It then turns each result row into an instance of the matching Result class,
 * using that class's Column attributes. Every instance shares one static mapping source, and no
 * call depends on another having run first.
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

	/// <summary>
	/// The data context the search lookups take: the company's items for a user, its vendors and
	/// the GL accounts, by company number; the whole lists of users, expense types, customers, sales
	/// territories and analysis codes; a company's cost centres; and the auto-complete look-ups'
	/// locations, categories, tags, lines of business, coding codes, price list and vendor addresses.
	/// </summary>
	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="DYNAMICS")]
	public partial class eDM_eConnect : System.Data.Linq.DataContext
	{
		
		/// <summary>
		/// Built once and shared by every instance, so the mapping model built from the attributes
		/// on this class and the Result classes can be reused across contexts. Both constructors
		/// hand it to the base class.
		/// </summary>
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
		/// <summary>
		/// Takes its connection string from the configuration entry named DYNAMICSConnectionString.
		/// If that entry is absent, the indexer yields null and reading ConnectionString throws a
		/// NullReferenceException, so no context is built; the string overload below avoids the
		/// configuration lookup.
		/// </summary>
		public eDM_eConnect() : 
				base(global::System.Configuration.ConfigurationManager.ConnectionStrings["DYNAMICSConnectionString"].ConnectionString, mappingSource)
		{
		}
		
		/// <summary>
		/// Lets the caller pass a connection string in place of the configuration entry; the
		/// mappings stay the same.
		/// </summary>
		public eDM_eConnect(string connection) : 
				base(connection, mappingSource)
		{
		}
		
		/// <summary>
		/// Sends COMPANYID as a nullable Int and USERID as VarChar(15); a null company reaches the
		/// procedure as a database NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetCompanyItemsForUser")]
		public ISingleResult<eDM_sp_GetCompanyItemsForUserResult> eDM_sp_GetCompanyItemsForUser([global::System.Data.Linq.Mapping.ParameterAttribute(Name="COMPANYID", DbType="Int")] System.Nullable<int> cOMPANYID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="USERID", DbType="VarChar(15)")] string uSERID)
		{
			// GetCurrentMethod returns this very method, and ExecuteMethodCall reads its Function
			// and Parameter attributes from it. The values after the MethodInfo must therefore
			// follow the declared parameter order; swapping two would send each value under the
			// other's procedure parameter name.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cOMPANYID, uSERID);
			// The procedure's rows come back as a sequence of eDM_sp_GetCompanyItemsForUserResult.
			// An ISingleResult can be enumerated only once, so a caller that needs the rows twice
			// must copy them first, for example with ToList.
			return ((ISingleResult<eDM_sp_GetCompanyItemsForUserResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Takes the same two parameters as eDM_sp_GetAllVendors, a nullable Int company and a
		/// nullable Bit flag, but calls a different procedure and returns a different row type.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetVendors")]
		public ISingleResult<eDM_sp_GetVendorsResult> eDM_sp_GetVendors([global::System.Data.Linq.Mapping.ParameterAttribute(Name="COMPANYID", DbType="Int")] System.Nullable<int> cOMPANYID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ALLVENDORS", DbType="Bit")] System.Nullable<bool> aLLVENDORS)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cOMPANYID, aLLVENDORS);
			return ((ISingleResult<eDM_sp_GetVendorsResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Rows arrive as eDM_sp_GetAllVendorsResult, whose VendorName and Address1 are read from
		/// the VENDNAME and ADDRESS1 columns; the ALLVENDORS flag is passed through unchanged, null
		/// included.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetAllVendors")]
		public ISingleResult<eDM_sp_GetAllVendorsResult> eDM_sp_GetAllVendors([global::System.Data.Linq.Mapping.ParameterAttribute(Name="COMPANYID", DbType="Int")] System.Nullable<int> cOMPANYID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ALLVENDORS", DbType="Bit")] System.Nullable<bool> aLLVENDORS)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cOMPANYID, aLLVENDORS);
			return ((ISingleResult<eDM_sp_GetAllVendorsResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// A parameterless call passes no values after the MethodInfo; the users, expense types,
		/// customers, sales territories, locations and LOBs calls below follow the same pattern.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetGLAccounts")]
		public ISingleResult<eDM_sp_GetGLAccountsResult> eDM_sp_GetGLAccounts()
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			return ((ISingleResult<eDM_sp_GetGLAccountsResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetUsers")]
		public ISingleResult<eDM_sp_GetUsersResult> eDM_sp_GetUsers()
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			return ((ISingleResult<eDM_sp_GetUsersResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetExpenseTypes")]
		public ISingleResult<eDM_sp_GetExpenseTypesResult> eDM_sp_GetExpenseTypes()
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			return ((ISingleResult<eDM_sp_GetExpenseTypesResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetAllExpenseTypes")]
		public ISingleResult<eDM_sp_GetAllExpenseTypesResult> eDM_sp_GetAllExpenseTypes()
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			return ((ISingleResult<eDM_sp_GetAllExpenseTypesResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetCustomers")]
		public ISingleResult<eDM_sp_GetCustomersResult> eDM_sp_GetCustomers()
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			return ((ISingleResult<eDM_sp_GetCustomersResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetSalesTerritories")]
		public ISingleResult<eDM_sp_GetSalesTerritoriesResult> eDM_sp_GetSalesTerritories()
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			return ((ISingleResult<eDM_sp_GetSalesTerritoriesResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// This overload and the twenty-parameter one further down map to the same procedure and
		/// row type. Because the parameters are taken from whichever method is running, this one
		/// sends the call with no parameters at all.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetAACodesbyPosition")]
		public ISingleResult<eDM_sp_GetAACodesbyPositionResult> eDM_sp_GetAACodesbyPosition()
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			return ((ISingleResult<eDM_sp_GetAACodesbyPositionResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// COMPANY is a VarChar(5) string here, unlike the nullable Int COMPANYID of the item and
		/// vendor calls. Rows come back as eDM_sp_GetAllCostCentersResult with fixed-width Char
		/// columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetAllCostCenters")]
		public ISingleResult<eDM_sp_GetAllCostCentersResult> eDM_sp_GetAllCostCenters([global::System.Data.Linq.Mapping.ParameterAttribute(Name="COMPANY", DbType="VarChar(5)")] string cOMPANY)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cOMPANY);
			return ((ISingleResult<eDM_sp_GetAllCostCentersResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetLocations")]
		public ISingleResult<eDM_sp_GetLocationsResult> eDM_sp_GetLocations()
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			return ((ISingleResult<eDM_sp_GetLocationsResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Takes only the user ID as VarChar(15), the same width used for USERID in every call here
		/// that has one.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetUserCurrency")]
		public ISingleResult<eDM_sp_GetUserCurrencyResult> eDM_sp_GetUserCurrency([global::System.Data.Linq.Mapping.ParameterAttribute(Name="USERID", DbType="VarChar(15)")] string uSERID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), uSERID);
			return ((ISingleResult<eDM_sp_GetUserCurrencyResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// LOCNCODE is VarChar(11), as in eDM_sp_GetAACodesbyDim. Rows come back as
		/// eDM_sp_GetCategoriesResult, whose CategoryID width of 15 matches the CategoryID
		/// parameter of eDM_sp_GetCategoryTags.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetCategories")]
		public ISingleResult<eDM_sp_GetCategoriesResult> eDM_sp_GetCategories([global::System.Data.Linq.Mapping.ParameterAttribute(Name="LOCNCODE", DbType="VarChar(11)")] string lOCNCODE)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), lOCNCODE);
			return ((ISingleResult<eDM_sp_GetCategoriesResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetLOBs")]
		public ISingleResult<eDM_sp_GetLOBsResult> eDM_sp_GetLOBs()
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			return ((ISingleResult<eDM_sp_GetLOBsResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Four strings go in the order TagCode, CategoryID, Module, USERID; any of them may be
		/// null, which reaches the procedure as a database NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetCategoryTags")]
		public ISingleResult<eDM_sp_GetCategoryTagsResult> eDM_sp_GetCategoryTags([global::System.Data.Linq.Mapping.ParameterAttribute(Name="TagCode", DbType="VarChar(31)")] string tagCode, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CategoryID", DbType="VarChar(15)")] string categoryID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Module", DbType="VarChar(15)")] string module, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="USERID", DbType="VarChar(15)")] string uSERID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), tagCode, categoryID, module, uSERID);
			return ((ISingleResult<eDM_sp_GetCategoryTagsResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// ActiveOnly and AddNotAssigned are Char(1) strings here rather than booleans. The
		/// NotAssigned and filter widths of 31 and 51 match the aaTrxDimCode and aaTrxDimCodeDescr
		/// columns of the result type, so a value that fits a column also fits the matching
		/// parameter.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetAACodesbyDim")]
		public ISingleResult<eDM_sp_GetAACodesbyDimResult> eDM_sp_GetAACodesbyDim([global::System.Data.Linq.Mapping.ParameterAttribute(Name="USERID", DbType="VarChar(15)")] string uSERID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="NotAssignedCode", DbType="VarChar(31)")] string notAssignedCode, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="NotAssignedDescr", DbType="VarChar(51)")] string notAssignedDescr, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CodeFilter", DbType="VarChar(31)")] string codeFilter, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DescrFilter", DbType="VarChar(51)")] string descrFilter, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="LOCNCODE", DbType="VarChar(11)")] string lOCNCODE, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DIM", DbType="VarChar(31)")] string dIM, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ActiveOnly", DbType="Char(1)")] string activeOnly, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="AddNotAssigned", DbType="Char(1)")] string addNotAssigned)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), uSERID, notAssignedCode, notAssignedDescr, codeFilter, descrFilter, lOCNCODE, dIM, activeOnly, addNotAssigned);
			return ((ISingleResult<eDM_sp_GetAACodesbyDimResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Fourteen positional code arguments, Code1 to Code14, each VarChar(31), come ahead of the
		/// filter column and value, the document type, the user, a nullable Int POSITION and a
		/// Char(1) ActiveOnly.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetAACodesbyPosition")]
		public ISingleResult<eDM_sp_GetAACodesbyPositionResult> eDM_sp_GetAACodesbyPosition([global::System.Data.Linq.Mapping.ParameterAttribute(Name="Code1", DbType="VarChar(31)")] string code1, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Code2", DbType="VarChar(31)")] string code2, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Code3", DbType="VarChar(31)")] string code3, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Code4", DbType="VarChar(31)")] string code4, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Code5", DbType="VarChar(31)")] string code5, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Code6", DbType="VarChar(31)")] string code6, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Code7", DbType="VarChar(31)")] string code7, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Code8", DbType="VarChar(31)")] string code8, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Code9", DbType="VarChar(31)")] string code9, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Code10", DbType="VarChar(31)")] string code10, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Code11", DbType="VarChar(31)")] string code11, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Code12", DbType="VarChar(31)")] string code12, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Code13", DbType="VarChar(31)")] string code13, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Code14", DbType="VarChar(31)")] string code14, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FilterColumn", DbType="VarChar(31)")] string filterColumn, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FilterValue", DbType="VarChar(21)")] string filterValue, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DocumentType", DbType="VarChar(15)")] string documentType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="USERID", DbType="VarChar(15)")] string uSERID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="POSITION", DbType="Int")] System.Nullable<int> pOSITION, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ActiveOnly", DbType="Char(1)")] string activeOnly)
		{
			// All twenty values follow the declared order, so a new parameter must be added at the
			// same position both in the signature and here.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), code1, code2, code3, code4, code5, code6, code7, code8, code9, code10, code11, code12, code13, code14, filterColumn, filterValue, documentType, uSERID, pOSITION, activeOnly);
			return ((ISingleResult<eDM_sp_GetAACodesbyPositionResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// SearchText allows up to 101 characters, the widest parameter in this class; PRCLEVEL is
		/// VarChar(11) and CURNCYID is VarChar(15).
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_SLookupPriceListXref")]
		public ISingleResult<eDM_sp_SLookupPriceListXrefResult> eDM_sp_SLookupPriceListXref([global::System.Data.Linq.Mapping.ParameterAttribute(Name="PRCLEVEL", DbType="VarChar(11)")] string pRCLEVEL, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CURNCYID", DbType="VarChar(15)")] string cURNCYID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="USERID", DbType="VarChar(15)")] string uSERID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="SearchText", DbType="VarChar(101)")] string searchText)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), pRCLEVEL, cURNCYID, uSERID, searchText);
			return ((ISingleResult<eDM_sp_SLookupPriceListXrefResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// ActiveOnly is a nullable Bit here, unlike the Char(1) ActiveOnly of the two
		/// eDM_sp_GetAACodes calls, so it takes true, false or null instead of a one-character
		/// string.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetvPMVendorsAddressXref")]
		public ISingleResult<eDM_sp_GetvPMVendorsAddressXrefResult> eDM_sp_GetvPMVendorsAddressXref([global::System.Data.Linq.Mapping.ParameterAttribute(Name="USERID", DbType="VarChar(15)")] string uSERID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Dimension", DbType="VarChar(31)")] string dimension, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ActiveOnly", DbType="Bit")] System.Nullable<bool> activeOnly)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), uSERID, dimension, activeOnly);
			return ((ISingleResult<eDM_sp_GetvPMVendorsAddressXrefResult>)(result.ReturnValue));
		}
	}
}
#pragma warning restore 1591
