/*
 * Holds one code and its description per row for eDM_eConnect.eDM_sp_GetAACodesbyDim. Both columns
 * are NOT NULL, with widths 31 and 51, the same widths as that call's NotAssignedCode and
 * NotAssignedDescr parameters, so values passed there fit these columns. Mapping is by property
 * name, which matches the column names as written.
 */
#pragma warning disable 1591

namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	
	public partial class eDM_sp_GetAACodesbyDimResult
	{
		
		private string _aaTrxDimCode;
		
		private string _aaTrxDimCodeDescr;
		
		public eDM_sp_GetAACodesbyDimResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_aaTrxDimCode", DbType="VarChar(31) NOT NULL", CanBeNull=false)]
		public string aaTrxDimCode
		{
			get
			{
				return this._aaTrxDimCode;
			}
			set
			{
				if ((this._aaTrxDimCode != value))
				{
					this._aaTrxDimCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_aaTrxDimCodeDescr", DbType="VarChar(51) NOT NULL", CanBeNull=false)]
		public string aaTrxDimCodeDescr
		{
			get
			{
				return this._aaTrxDimCodeDescr;
			}
			set
			{
				if ((this._aaTrxDimCodeDescr != value))
				{
					this._aaTrxDimCodeDescr = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
