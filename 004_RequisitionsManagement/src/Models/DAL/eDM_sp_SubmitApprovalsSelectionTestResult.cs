/*
 * Holds the single count that the approval submission test returns, Unapproved. It is an Int NOT
 * NULL column mapped to int, so it can never be null and a 0 means the column held 0.
 */
namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	public partial class eDM_sp_SubmitApprovalsSelectionTestResult
	{
		
		public eDM_sp_SubmitApprovalsSelectionTestResult()
		{
		}
		
		private int _Unapproved;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Unapproved", DbType="Int NOT NULL")]
		public int Unapproved
		{
			get
			{
				return this._Unapproved;
			}
			set
			{
				if ((this._Unapproved != value))
				{
					this._Unapproved = value;
				}
			}
		}
		
	}
}
