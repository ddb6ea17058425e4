/*
 * Pairs a nullable VarChar(21) SalesID with a SmallInt Unapproved value for each result row.
 */
#pragma warning disable 1591

namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	
	public class eDM_sp_SubmitApprovalsSelectionSalesTestResult
	{
		
		private string _SalesID;
		
		/// <summary>
		/// Unapproved is a non-null short, so a new instance reads 0 until it is filled, and values
		/// stay within -32768 to 32767.
		/// </summary>
		private short _Unapproved;
		
		public eDM_sp_SubmitApprovalsSelectionSalesTestResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesID", DbType="VarChar(21)")]
		public string SalesID
		{
			get
			{
				return this._SalesID;
			}
			set
			{
				if ((this._SalesID != value))
				{
					this._SalesID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Unapproved", DbType="SmallInt NOT NULL")]
		public short Unapproved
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
#pragma warning restore 1591
