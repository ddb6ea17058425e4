#pragma warning disable 1591

namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	
	public partial class eDM_sp_GetCategoryTagsResult
	{
		
		private string _eDM_Tag_Code;
		
		private string _eDM_Tag_Description;
		
		private int _eDM_Hint;
		
		public eDM_sp_GetCategoryTagsResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Tag_Code", DbType="VarChar(31) NOT NULL", CanBeNull=false)]
		public string eDM_Tag_Code
		{
			get
			{
				return this._eDM_Tag_Code;
			}
			set
			{
				if ((this._eDM_Tag_Code != value))
				{
					this._eDM_Tag_Code = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Tag_Description", DbType="VarChar(51) NOT NULL", CanBeNull=false)]
		public string eDM_Tag_Description
		{
			get
			{
				return this._eDM_Tag_Description;
			}
			set
			{
				if ((this._eDM_Tag_Description != value))
				{
					this._eDM_Tag_Description = value;
				}
			}
		}
		
		/// <summary>
		/// Declared NOT NULL and mapped to a plain int, so a new object reads 0 here until a row is
		/// loaded or a value is assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Hint", DbType="Int NOT NULL")]
		public int eDM_Hint
		{
			get
			{
				return this._eDM_Hint;
			}
			set
			{
				if ((this._eDM_Hint != value))
				{
					this._eDM_Hint = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
