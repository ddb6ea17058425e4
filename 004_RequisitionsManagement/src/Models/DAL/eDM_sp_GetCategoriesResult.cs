/*
 * Row type of eDM_eConnect.eDM_sp_GetCategories, which takes a location code. Each row has five
 * NOT NULL columns: three plain ints and two strings, CategoryID of up to 15 characters and
 * eDM_Name of up to 31. CategoryID has the same width as the CategoryID parameter of
 * eDM_sp_GetCategoryTags, so a value read here can be passed there.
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
	
	public partial class eDM_sp_GetCategoriesResult
	{
		
		private int _eDM_TypeID;
		
		private string _CategoryID;
		
		private int _TypeId;
		
		private string _eDM_Name;
		
		private int _eDM_Hint;
		
		public eDM_sp_GetCategoriesResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_TypeID", DbType="Int NOT NULL")]
		public int eDM_TypeID
		{
			get
			{
				return this._eDM_TypeID;
			}
			set
			{
				if ((this._eDM_TypeID != value))
				{
					this._eDM_TypeID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CategoryID", DbType="VarChar(15) NOT NULL", CanBeNull=false)]
		public string CategoryID
		{
			get
			{
				return this._CategoryID;
			}
			set
			{
				if ((this._CategoryID != value))
				{
					this._CategoryID = value;
				}
			}
		}
		
		/// <summary>
		/// TypeId is a separate column from eDM_TypeID above, with its own field and mapping, so
		/// renaming one must not touch the other's Storage or column name.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TypeId", DbType="Int NOT NULL")]
		public int TypeId
		{
			get
			{
				return this._TypeId;
			}
			set
			{
				if ((this._TypeId != value))
				{
					this._TypeId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Name", DbType="VarChar(31) NOT NULL", CanBeNull=false)]
		public string eDM_Name
		{
			get
			{
				return this._eDM_Name;
			}
			set
			{
				if ((this._eDM_Name != value))
				{
					this._eDM_Name = value;
				}
			}
		}
		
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
