/*
 * Maps one result row holding a budget identifier and a comment. Neither column is declared NOT
 * NULL, so either property may be null after loading.
 */
namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	public partial class eDM_sp_GetCompanyBudgetsResult
	{
		
		private string _BudgetID;
		
		private string _BudgetComment;
		
		public eDM_sp_GetCompanyBudgetsResult()
		{
		}
		
		/// <summary>
		/// A Char(15) value arrives blank-padded to 15 characters, so compare trimmed values when
		/// matching a budget id.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BudgetID", DbType="Char(15)")]
		public string BudgetID
		{
			get
			{
				return this._BudgetID;
			}
			set
			{
				if ((this._BudgetID != value))
				{
					this._BudgetID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BudgetComment", DbType="Char(31)")]
		public string BudgetComment
		{
			get
			{
				return this._BudgetComment;
			}
			set
			{
				if ((this._BudgetComment != value))
				{
					this._BudgetComment = value;
				}
			}
		}
		
	}
}
