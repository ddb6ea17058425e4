namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	public partial class eDM_sp_GetCompanySitesResult
	{
		
		private string _LOCNCODE;
		
		public eDM_sp_GetCompanySitesResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LOCNCODE", DbType="Char(11) NOT NULL", CanBeNull=false)]
		public string LOCNCODE
		{
			get
			{
				return this._LOCNCODE;
			}
			set
			{
				if ((this._LOCNCODE != value))
				{
					this._LOCNCODE = value;
				}
			}
		}
		
		private string _LOCNDSCR;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LOCNDSCR", DbType="Char(31) NOT NULL", CanBeNull=false)]
		public string LOCNDSCR
		{
			get
			{
				return this._LOCNDSCR;
			}
			set
			{
				if ((this._LOCNDSCR != value))
				{
					this._LOCNDSCR = value;
				}
			}
		}
		
	}
}
