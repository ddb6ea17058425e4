namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	public partial class eDM_sp_GetCompanyUofMResult
	{
		
		public eDM_sp_GetCompanyUofMResult()
		{
		}
		
		private string _UOFM;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UOFM", DbType="Char(9) NOT NULL", CanBeNull=false)]
		public string UOFM
		{
			get
			{
				return this._UOFM;
			}
			set
			{
				if ((this._UOFM != value))
				{
					this._UOFM = value;
				}
			}
		}
		
	}
}
