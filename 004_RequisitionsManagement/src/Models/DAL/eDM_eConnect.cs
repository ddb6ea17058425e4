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
	/// territories and analysis codes; a company's cost centres.
	/// </summary>
	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="DYNAMICS")]
	public partial class eDM_eConnect : System.Data.Linq.DataContext
	{
		
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
		public eDM_eConnect() : 
				base(global::System.Configuration.ConfigurationManager.ConnectionStrings["DYNAMICSConnectionString"].ConnectionString, mappingSource)
		{
		}
		
		public eDM_eConnect(string connection) : 
				base(connection, mappingSource)
		{
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetCompanyItemsForUser")]
		public ISingleResult<eDM_sp_GetCompanyItemsForUserResult> eDM_sp_GetCompanyItemsForUser([global::System.Data.Linq.Mapping.ParameterAttribute(Name="COMPANYID", DbType="Int")] System.Nullable<int> cOMPANYID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="USERID", DbType="VarChar(15)")] string uSERID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cOMPANYID, uSERID);
			return ((ISingleResult<eDM_sp_GetCompanyItemsForUserResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetVendors")]
		public ISingleResult<eDM_sp_GetVendorsResult> eDM_sp_GetVendors([global::System.Data.Linq.Mapping.ParameterAttribute(Name="COMPANYID", DbType="Int")] System.Nullable<int> cOMPANYID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ALLVENDORS", DbType="Bit")] System.Nullable<bool> aLLVENDORS)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cOMPANYID, aLLVENDORS);
			return ((ISingleResult<eDM_sp_GetVendorsResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetAllVendors")]
		public ISingleResult<eDM_sp_GetAllVendorsResult> eDM_sp_GetAllVendors([global::System.Data.Linq.Mapping.ParameterAttribute(Name="COMPANYID", DbType="Int")] System.Nullable<int> cOMPANYID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ALLVENDORS", DbType="Bit")] System.Nullable<bool> aLLVENDORS)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cOMPANYID, aLLVENDORS);
			return ((ISingleResult<eDM_sp_GetAllVendorsResult>)(result.ReturnValue));
		}
		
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
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetAACodesbyPosition")]
		public ISingleResult<eDM_sp_GetAACodesbyPositionResult> eDM_sp_GetAACodesbyPosition()
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			return ((ISingleResult<eDM_sp_GetAACodesbyPositionResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_GetAllCostCenters")]
		public ISingleResult<eDM_sp_GetAllCostCentersResult> eDM_sp_GetAllCostCenters([global::System.Data.Linq.Mapping.ParameterAttribute(Name="COMPANY", DbType="VarChar(5)")] string cOMPANY)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cOMPANY);
			return ((ISingleResult<eDM_sp_GetAllCostCentersResult>)(result.ReturnValue));
		}
	}
}
#pragma warning restore 1591
